/*
 * Forwards each audit event to a list of listeners, calling them in list order. The Collection
 * constructor copies the given listeners, while the empty constructor starts a list that add
 * extends. If one listener throws, the exception leaves the loop and later listeners do not see
 * that event.
 */
namespace com.obnovan.simian
{
	using global::java.lang;
	using global::java.util;

	public sealed class CompositeAuditListener : Object, AuditListener
	{
		private List listeners;

		public CompositeAuditListener(Collection components)
		{
			Guard.NotNull(components, "components");
			// Because the elements are copied into a new list, later changes to the caller's
			// collection do not reach this listener.
			listeners = new ArrayList(components);
		}

		public CompositeAuditListener()
		{
			listeners = new LinkedList();
		}

		public void add(com.obnovan.simian.AuditListener listener)
		{
			Guard.NotNull(listener, "listener");
			// A listener added here is called after every listener already in the list.
			listeners.add(listener);
		}

		public void startCheck(com.obnovan.simian.Options options)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((com.obnovan.simian.AuditListener) iterator.next()).startCheck(options);
			}
		}

		public void fileProcessed(global::com.obnovan.simian.SourceFile sourceFile)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((com.obnovan.simian.AuditListener) iterator.next()).fileProcessed(sourceFile);
			}
		}

		public void startSet(int lineCount)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((global::com.obnovan.simian.AuditListener) iterator.next()).startSet(lineCount);
			}
		}

		public void block(global::com.obnovan.simian.Block block)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((global::com.obnovan.simian.AuditListener) iterator.next()).block(block);
			}
		}

		public void endSet(string text)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((global::com.obnovan.simian.AuditListener) iterator.next()).endSet(text);
			}
		}

		public void endCheck(global::com.obnovan.simian.CheckSummary summary)
		{
			global::java.util.Iterator iterator = listeners.iterator();
			while (iterator.hasNext())
			{
				((global::com.obnovan.simian.AuditListener) iterator.next()).endCheck(summary);
			}
		}
	}
}
