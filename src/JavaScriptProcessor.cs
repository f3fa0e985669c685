/*
 * Returns a CStyleParser fed by the line writer that CreateWriter builds from the handler and
 * options.
 */
namespace com.obnovan.simian
{
	/// <summary> The JavaScript processor: C-like source.</summary>
	internal sealed class JavaScriptProcessor : ParserFactory
	{
		internal JavaScriptProcessor()
		{
		}

		public override IParser Tokenize(ILineHandler handler, Options options)
		{
			return new CStyleParser(CreateWriter(handler, options));
		}
	}
}
