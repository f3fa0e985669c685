namespace com.obnovan.simian
{
	using global::java.lang;
	using global::java.util;

	public sealed class CompositeAuditListener : Object, AuditListener
	{
		private List listeners;

		public CompositeAuditListener(Collection c)
		{
			Guard.NotNull(c, "components");
			listeners = new ArrayList(c);
		}

		public CompositeAuditListener()
		{
			listeners = new LinkedList();
		}

		public void add(com.obnovan.simian.AuditListener listener)
		{
			Guard.NotNull(listener, "listener");
			listeners.add(listener);
		}

		public void startCheck(com.obnovan.simian.Options o)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((com.obnovan.simian.AuditListener) iterator.next()).startCheck(o);
			}
		}

		public void fileProcessed(global::com.obnovan.simian.SourceFile sf)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((com.obnovan.simian.AuditListener) iterator.next()).fileProcessed(sf);
			}
		}

		public void startSet(int i)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((global::com.obnovan.simian.AuditListener) iterator.next()).startSet(i);
			}
		}

		public void block(global::com.obnovan.simian.Block b)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((global::com.obnovan.simian.AuditListener) iterator.next()).block(b);
			}
		}

		public void endSet(string str)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((global::com.obnovan.simian.AuditListener) iterator.next()).endSet(str);
			}
		}

		public void endCheck(global::com.obnovan.simian.CheckSummary cs)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((global::com.obnovan.simian.AuditListener) iterator.next()).endCheck(cs);
			}
		}
	}
}
