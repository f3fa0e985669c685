namespace com.obnovan.simian
{
	/// <summary> Makes the parser of a language, which hands each significant line of a file to a line handler.</summary>
	internal abstract class ParserFactory : java.lang.Object, IParserFactory
	{
		public abstract IParser Tokenize(ILineHandler handler, Options options);

		/// <summary> The writer that turns tokens into lines for the handler.</summary>
		protected ISourceWriter CreateWriter(ILineHandler handler, Options options)
		{
			Guard.NotNull(options, "options");
			ISourceWriter writer = new LineWriter(handler);
			if (options.hasOption(Option.IGNORE_CURLY_BRACES))
			{
				// Subclasses wrap this writer further, so braces are removed last, just before the
				// line is built.
				writer = new BraceDelimiter(writer);
			}
			return writer;
		}
	}
}
