/*
 * Passes each line from a CobolLineReader to the source writer as one statement, wrapped between
 * its line number and an end marker, and returns the reader's final line number.
 */
namespace com.obnovan.simian
{
	using global::java.io;

	public class CobolParser : java.lang.Object, IParser
	{
		private global::com.obnovan.simian.ISourceWriter writer;

		public virtual int parse(global::com.obnovan.simian.CobolLineReader reader)
		{
			while (true)
			{
				string text;
				if ((text = reader.readLine()) == null)
				{
					break;
				}
				writer.EmitInteger(reader.getLineNumber());
				writer.WriteStatement(text);
				writer.EmitEnd();
			}
			return reader.getLineNumber();
		}

		public CobolParser(global::com.obnovan.simian.ISourceWriter writer)
		{
			this.writer = writer;
		}

		public virtual int parse(global::java.io.Reader reader)
		{
			return parse(new global::com.obnovan.simian.CobolLineReader(reader));
		}
	}
}
