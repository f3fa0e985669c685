/*
 * Builds a parser whose tokenizer differs from CStyleParser's in a few settings. It also takes --
 * comments, treats semicolons as whitespace and lowercases words, and @ is not a word character.
 */
namespace com.obnovan.simian {
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

internal sealed class SourceParserFactory : ParserFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal SourceParserFactory() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override IParser Tokenize(ILineHandler handler, Options options) { return new SourceParser(this.CreateWriter(handler, options)); }

		internal sealed class SourceParser : ParserBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public SourceParser(ISourceWriter writer) : 
				base(writer)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ThrowsAttribute(new string[] {
				@"java.io.IOException"})]
			public override int parse(java.io.Reader reader)
			{
				Tokenizer tokenizer = new Tokenizer(reader);
				tokenizer.MarkNumericChars();
				tokenizer.MarkWordChars(95, 95);
				tokenizer.MarkWordChars(35, 35);
				tokenizer.SetSlashSlashComments(true);
				tokenizer.SetSlashStarComments(true);
				tokenizer.SetDashDashComments(true);
				// Semicolons are whitespace, so two lines that differ only by a semicolon give the
				// same text.
				tokenizer.MarkWhitespaceRange(59, 59);
				// With '.' and '/' cleared, each becomes a plain character token, so "a.b" gives
				// a, '.', b.
				tokenizer.ClearCharType(46);
				tokenizer.ClearCharType(47);
				// Words are lowercased, so SELECT and select count as the same text.
				tokenizer.SetLowerCaseWords(true);
				return this.WriteTokens(tokenizer);
			}
		}
	}
}
