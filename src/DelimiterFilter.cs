namespace com.obnovan.simian
{
	/// <summary> Leaves its open and close characters out of the line.</summary>
	internal class DelimiterFilter : TokenEmitter
	{
		private char open;

		private char close;

		public DelimiterFilter(char open, char close, ISourceWriter writer) : base(writer)
		{
			this.open = open;
			this.close = close;
		}

		public override void EmitChar(char ch)
		{
			// Only single characters are dropped. The same character inside a name or text token
			// passes.
			if (ch != open && ch != close)
			{
				base.EmitChar(ch);
			}
		}
	}
}
