/*
 * Callbacks for a duplicate check; DuplicateFinder sends each set as startSet, its blocks, then
 * endSet(null).
 */
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	public interface AuditListener
	{
		void  startCheck(ns8.Options options);
		void  fileProcessed(ns8.SourceFile sourceFile);
		void  startSet(int lineCount);
		void  block(ns8.Block block);
		void  endSet(string text);
		void  endCheck(ns8.CheckSummary summary);
	}
}
