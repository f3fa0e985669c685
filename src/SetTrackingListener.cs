/*
 * Tracks the set being reported: its line count and its closing text. It also counts every
 * reported block. Other listener events do nothing. SimianCheckSentinel is an empty type whose
 * only use is to choose the second constructor, which does the same as the first.
 */
namespace com.obnovan.simian {
    using System.Runtime.CompilerServices;

	internal sealed class SimianCheckSentinel : java.lang.Object
	{
		internal SimianCheckSentinel() { }
	}

	internal sealed partial class SetTrackingListener : java.lang.Object, AuditListener
	{
		internal object check;
		private object messageDispatcher;
		private java.lang.Integer currentLineCount;
		private string currentText;
		private int count;
		private java.lang.Integer previousLineCount;

		public void fileProcessed(SourceFile sourceFile) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void startSet(int lineCount)
		{
			// The Integer is replaced only when the line count changes from the last set.
			if (this.currentLineCount == null || this.currentLineCount.intValue() != lineCount)
			{
				this.currentLineCount = java.lang.Integer.valueOf(lineCount);
			}

			// The text is cleared so that a text left over from an earlier set is never taken for
			// this one.
			this.currentText = null;
		}

		public void endCheck(CheckSummary summary) { }

		internal SetTrackingListener(object check)
		{
			this.check = check;
		}

		public void startCheck(Options options) { }

		public void block(Block block)
		{
			// Counts blocks across all sets; startSet does not reset the count.
			this.count++;
		}

		public void endSet(string text)
		{
			this.currentText = text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SetTrackingListener(object check, SimianCheckSentinel sentinel) : 
			this(check)
		{
		}
	}
}
