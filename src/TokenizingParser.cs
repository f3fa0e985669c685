/*
 * Parser that configures a Tokenizer for a syntax with '#' comments and hands the token stream to
 * ParserBase.WriteTokens.
 */
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal sealed class TokenizingParser : ParserBase
	{
		public TokenizingParser(ns8.ISourceWriter writer) : base(writer)
		{
		}
		
		public override int parse(java.io.Reader reader)
		{
			ns8.Tokenizer tokenizer = new ns8.Tokenizer(reader);
			tokenizer.MarkNumericChars();
			// '_' and '=' count as word characters, C-style comments are turned off, '#' starts a
			// comment, ';' counts as whitespace, and '.' and '/' lose their character type.
			tokenizer.MarkWordChars(95, 95);
			tokenizer.MarkWordChars(61, 61);
			tokenizer.SetSlashSlashComments(false);
			tokenizer.SetSlashStarComments(false);
			tokenizer.MarkCommentChar(35);
			tokenizer.MarkWhitespaceRange(59, 59);
			tokenizer.ClearCharType(46);
			tokenizer.ClearCharType(47);
			return this.WriteTokens(tokenizer);
		}
	}
}
