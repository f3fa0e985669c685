namespace com.obnovan.simian
{
	/// <summary> The JavaScript processor: C-like source.</summary>
	internal sealed class AA : ParserFactory
	{
		internal AA()
		{
		}

		public override IParser Tokenize(ILineHandler handler, Options options)
		{
			return new ResultAdapter(B(handler, options));
		}
	}
}
