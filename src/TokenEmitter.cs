/*
 * A filter in the writer chain wraps the next writer and drops a token by not calling the base
 * method. NameFilter, DelimiterFilter and DirectiveFilter override only some Emit methods and let
 * the rest, EmitEnd among them, pass through.
 */
namespace com.obnovan.simian
{
	/// <summary> An ISourceWriter that passes every call on to the writer it wraps; subclasses change some.</summary>
	internal class TokenEmitter : java.lang.Object, ISourceWriter
	{
		private ISourceWriter writer;

		public TokenEmitter(ISourceWriter writer)
		{
			Guard.NotNull(writer, "writer");
			this.writer = writer;
		}

		public virtual void EmitInteger(int value)
		{
			writer.EmitInteger(value);
		}

		public virtual void EmitDouble(double value)
		{
			writer.EmitDouble(value);
		}

		public virtual void EmitName(string text, int kind)
		{
			writer.EmitName(text, kind);
		}

		public virtual void EmitTextChar(string text, char quote)
		{
			writer.EmitTextChar(text, quote);
		}

		public virtual void EmitComment(string text)
		{
			writer.EmitComment(text);
		}

		public virtual void EmitChar(char ch)
		{
			writer.EmitChar(ch);
		}

		public virtual void WriteStatement(string text)
		{
			writer.WriteStatement(text);
		}

		public virtual void EmitEnd()
		{
			// The line end always passes, so the LineWriter closes the line; if the filters
			// dropped every token, the line is empty and LineWriter discards it.
			writer.EmitEnd();
		}
	}
}
