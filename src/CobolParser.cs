namespace com.obnovan.simian
{
	using global::java.io;

	public class CobolParser : java.lang.Object, IParser
	{
		private global::com.obnovan.simian.ISourceWriter writer;

		public virtual int parse(global::com.obnovan.simian.CobolLineReader clr)
		{
			while (true)
			{
				string text;
				if ((text = clr.readLine()) == null)
				{
					break;
				}
				writer.EmitInteger(clr.getLineNumber());
				writer.WriteStatement(text);
				writer.EmitEnd();
			}
			return clr.getLineNumber();
		}

		public CobolParser(global::com.obnovan.simian.ISourceWriter a)
		{
			writer = a;
		}

		public virtual int parse(global::java.io.Reader r)
		{
			return parse(new global::com.obnovan.simian.CobolLineReader(r));
		}
	}
}
