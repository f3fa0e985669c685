using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	public interface AuditListener
	{
		void  startCheck(ns8.Options o);
		void  fileProcessed(ns8.SourceFile sf);
		void  startSet(int i);
		void  block(ns8.Block b);
		void  endSet(string str);
		void  endCheck(ns8.CheckSummary cs);
	}
}
