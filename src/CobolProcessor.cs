/*
 * Builds a CobolParser over the plain writer from CreateWriter, with no keyword sets and no line
 * filters.
 */
namespace com.obnovan.simian
{
    internal sealed class CobolProcessor : ParserFactory
    {
        internal CobolProcessor()
        {
        }

        public override IParser Tokenize(ILineHandler handler, Options options)
        {
            ISourceWriter writer = CreateWriter(handler, options);
            return new CobolParser(writer);
        }
    }
}
