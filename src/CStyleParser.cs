namespace com.obnovan.simian
{
	/// <summary> The parser of C-like source: // and /* */ comments; _, # and @ in words; . and / plain characters.</summary>
	internal sealed class CStyleParser : ParserBase
	{
		public CStyleParser(ISourceWriter writer) : base(writer)
		{
		}

		public override int parse(java.io.Reader reader)
		{
			Tokenizer tokenizer = new Tokenizer(reader);
			tokenizer.MarkNumericChars();
			// 95, 35 and 64 are '_', '#' and '@', each marked as a one-character range.
			tokenizer.MarkWordChars(95, 95);
			tokenizer.MarkWordChars(35, 35);
			tokenizer.MarkWordChars(64, 64);
			tokenizer.SetSlashSlashComments(true);
			tokenizer.SetSlashStarComments(true);
			// 46 and 47 are '.' and '/'.
			tokenizer.ClearCharType(46);
			tokenizer.ClearCharType(47);
			return this.WriteTokens(tokenizer);
		}
	}
}
