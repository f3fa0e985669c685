/*
 * Base class for listeners that print report text. It writes through a PrintStream, reusing one
 * that is passed in or wrapping any other stream, and closes it at endCheck. The other events are
 * left to subclasses.
 */
namespace com.obnovan.simian
{
	using System;

	using global::java.io;

	internal abstract class TextAuditListener : java.lang.Object, global::com.obnovan.simian.AuditListener
	{
		private PrintStream output;

		public abstract void startCheck(Options options);

		public abstract void fileProcessed(SourceFile sourceFile);

		public abstract void startSet(int lineCount);

		public abstract void block(Block block);

		public abstract void endSet(string text);

		protected internal TextAuditListener(global::java.io.OutputStream output)
		{
			Guard.NotNull(output, "out");
			this.output = (output is PrintStream) ? (PrintStream) output : new PrintStream(output);
		}

		public virtual void endCheck(com.obnovan.simian.CheckSummary summary)
		{
			// Closing the PrintStream also closes the stream that was passed to the constructor.
			output.close();
		}

		protected internal void WriteLine(String message)
		{
			Guard.NotNull(message, "message");
			output.println(message);
		}

		protected internal void Write(String message)
		{
			Guard.NotNull(message, "message");
			output.print(message);
		}
	}
}
