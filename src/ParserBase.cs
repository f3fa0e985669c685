/*
 * Turns a tokenizer's stream into writer calls, one line at a time.
 */
namespace com.obnovan.simian
{
	/// <summary> A parser that reads a Tokenizer and writes its tokens, line by line, to an ISourceWriter.</summary>
	internal abstract class ParserBase : java.lang.Object, IParser
	{
		private ISourceWriter writer;

		protected ParserBase(ISourceWriter writer)
		{
			Guard.NotNull(writer, "writer");
			this.writer = writer;
		}

		public abstract int parse(java.io.Reader reader);

		/// <summary> Writes every token, and returns the number of raw lines.</summary>
		protected int WriteTokens(Tokenizer tokenizer)
		{
			tokenizer.SetEolSignificant(true);
			int lineNumber = 1;
			bool inLine = false;
			// The tokenizer reports line ends as tokens, so an empty line makes no writer calls at
			// all.
			for (int type = tokenizer.NextToken(); type != Tokenizer.TokenEof; type = tokenizer.NextToken())
			{
				if (type == Tokenizer.LineFeed)
				{
					if (inLine)
					{
						writer.EmitEnd();
					}
					inLine = false;
					// This takes the number of the line that follows, so the next line gets the
					// right number even after blank lines.
					lineNumber = tokenizer.GetLineNumber();
					continue;
				}
				if (!inLine)
				{
					// EmitInteger comes once per line, before its first token; DirectiveFilter
					// relies on this to tell where a line starts.
					writer.EmitInteger(lineNumber);
					inLine = true;
				}
				if (type == Tokenizer.TokenWord)
				{
					writer.EmitName(tokenizer.StringValue, ISourceWriter.KindNone);
				}
				else if (type == Tokenizer.TokenNumber)
				{
					writer.EmitDouble(tokenizer.NumberValue);
				}
				else if (type == Tokenizer.TokenNothing)
				{
					writer.EmitComment(tokenizer.StringValue);
				}
				else if (tokenizer.StringValue != null)
				{
					// A quoted string arrives with its quote character as the type and its text in
					// StringValue.
					writer.EmitTextChar(tokenizer.StringValue, (char) type);
				}
				else
				{
					writer.EmitChar((char) type);
				}
			}
			if (inLine)
			{
				writer.EmitEnd();
			}
			// For "a\nb", the last line is still open at end of file, so the result is 2. For
			// "a\n", the line number already points past the final line end, so 1 is subtracted.
			return inLine ? tokenizer.GetLineNumber() : tokenizer.GetLineNumber() - 1;
		}
	}
}
