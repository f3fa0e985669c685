/*
 * Intercepts statements ending in a single quote. A lone quote is emitted as a character token.
 * When the text after an optional leading '=' starts with 'C' or a quote, the part between the
 * first and the final quote is emitted as double-quoted text. Everything else passes to the
 * wrapped writer unchanged.
 */
using java.lang;

namespace com.obnovan.simian
{
	internal sealed class CommentHandler : TokenEmitter
	{
		private bool isComment(string line, int startFrom)
		{
			return isInlineComment(line, startFrom) || isFullLineComment(line, startFrom);
		}

		private bool isInlineComment(string line, int startFrom)
		{
			return String.instancehelper_startsWith(line, "C", startFrom);
		}

		private bool isFullLineComment(string line, int startFrom)
		{
			return String.instancehelper_startsWith(line, "'", startFrom);
		}

		public CommentHandler(ISourceWriter writer):base(writer)
		{
		}

		public override void WriteStatement(string name)
		{
			if (String.instancehelper_endsWith(name, "'"))
			{
				if (String.instancehelper_length(name) == 1)
				{
					base.EmitChar('\'');
					return ;
				}
				else
				{
					int startFrom = !String.instancehelper_startsWith(name, "=")?0:1;
					if (isComment(name, startFrom))
					{
						// For ='abc' the start is 1, the quote there qualifies, and the substring
						// from index 2 to 5 yields abc.
						base.EmitTextChar(String.instancehelper_substring(name, String.instancehelper_indexOf(name, "'") + 1, String.instancehelper_length(name) - 1), '"');
						return ;
					}
				}
			}
			base.WriteStatement(name);
		}
	}
}
