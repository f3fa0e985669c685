using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	/// <summary>
	/// Creates a parser that passes lines to the given handler, configured by the options.
	/// </summary>
	public interface IParserFactory
	{
		ns8.IParser Tokenize(ns8.ILineHandler handler, ns8.Options options);
	}
}
