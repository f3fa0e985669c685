namespace com.obnovan.simian
{
	/// <summary> The line writer: builds each line from its tokens, comments left out, and hands every line
	/// that isn't empty to the line handler, with the line number that EmitInteger gave.</summary>
	internal sealed class LineWriter : java.lang.Object, ISourceWriter
	{
		private ILineHandler handler;

		private HashingStringBuilder line = new HashingStringBuilder();

		private int lineNumber;

		public LineWriter(ILineHandler handler)
		{
			Guard.NotNull(handler, "handler");
			this.handler = handler;
		}

		public void EmitInteger(int value)
		{
			lineNumber = value;
		}

		public void EmitDouble(double value)
		{
			line.AppendDouble(value);
		}

		public void EmitName(string text, int kind)
		{
			line.AppendString(text);
		}

		public void EmitTextChar(string text, char quote)
		{
			// Text keeps its quote character on both sides.
			line.AppendChar(quote).AppendString(text).AppendChar(quote);
		}

		/// <summary>
		/// Comments never reach the line.
		/// </summary>
		public void EmitComment(string text)
		{
		}

		public void EmitChar(char ch)
		{
			line.AppendChar(ch);
		}

		public void WriteStatement(string text)
		{
			line.AppendString(text);
		}

		public void EmitEnd()
		{
			// Empty lines are dropped. Their line number is kept only until the next EmitInteger.
			if (!line.IsEmpty())
			{
				handler.Handle(lineNumber, line);
				// The handler received this builder, so a new one is started rather than clearing
				// it.
				line = new HashingStringBuilder();
			}
		}
	}
}
