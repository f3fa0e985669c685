/*
 * Adds two filters to the plain line writer. A DirectiveFilter is always added, and a NameFilter
 * for modifiers only when the option is set. DirectiveFilter drops the rest of a line once that
 * line's first token is a name in its set. It passes comments and line ends through unchanged.
 */
using java.util;

namespace com.obnovan.simian
{
	internal abstract class LanguageProcessorBase : ParserFactory
	{
		/// <summary> The line writer of CreateWriter(handler, options), which leaves out the modifiers when IGNORE_MODIFIERS is set,
		/// and every line whose first name is a directive.</summary>
		protected ISourceWriter CreateWriter(ILineHandler handler, Options options, Set modifiers, Set directives)
		{
			ISourceWriter writer = CreateWriter(handler, options);
			if (options.hasOption(Option.IGNORE_MODIFIERS))
			{
				// DirectiveFilter ends up outermost, so it sees a line's first name before
				// NameFilter can drop a modifier.
				writer = new NameFilter(modifiers, writer);
			}
			return new DirectiveFilter(directives, writer);
		}

		private sealed class DirectiveFilter : TokenEmitter
		{
			private Set directives;

			/// <summary>
			/// This is set by EmitInteger at each line start and cleared by the first token that
			/// goes through Keep.
			/// </summary>
			private bool lineStart;

			private bool skipping;

			public DirectiveFilter(Set directives, ISourceWriter writer) : base(writer)
			{
				Guard.NotNull(directives, "directives");
				this.directives = directives;
			}

			private bool Keep()
			{
				// Every filtered token marks the line as started, so only a line's first token can
				// trigger skipping.
				lineStart = false;
				return !skipping;
			}

			public override void EmitInteger(int value)
			{
				lineStart = true;
				// Skipping holds only within one line; the next line starts fresh.
				skipping = false;
				base.EmitInteger(value);
			}

			public override void EmitName(string text, int kind)
			{
				// With the set {import}, the line "import x;" is dropped whole, but "x import"
				// keeps every token, because lineStart is already false when "import" comes.
				skipping |= lineStart && directives.contains(text);
				if (Keep())
				{
					base.EmitName(text, kind);
				}
			}

			public override void EmitDouble(double value)
			{
				if (Keep())
				{
					base.EmitDouble(value);
				}
			}

			public override void EmitTextChar(string text, char quote)
			{
				if (Keep())
				{
					base.EmitTextChar(text, quote);
				}
			}

			public override void EmitChar(char ch)
			{
				if (Keep())
				{
					base.EmitChar(ch);
				}
			}

			public override void WriteStatement(string text)
			{
				if (Keep())
				{
					base.WriteStatement(text);
				}
			}
		}
	}
}
