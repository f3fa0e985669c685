/*
 * Builds this language's parser: the line writer from the handler and options is wrapped in a
 * CommentHandler, and that feeds the Asm390Parser that Tokenize returns.
 */
namespace com.obnovan.simian {
    using System.Runtime.CompilerServices;

internal sealed class Asm390Processor : ParserFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal Asm390Processor() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override IParser Tokenize(ILineHandler handler, Options options)
		{
			ISourceWriter writer = this.CreateWriter(handler, options);
			CommentHandler commentHandler = new CommentHandler(writer);
			return new Asm390Parser(commentHandler);
		}
	}
}
