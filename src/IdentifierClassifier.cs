/*
 * Sorts identifier names into kinds. Members of the two sets, all-uppercase names and capitalised
 * names are emitted at once. Any other name is held until the next token shows whether a '('
 * follows it (function) or not (variable).
 */
#pragma warning disable 1591

namespace com.obnovan.simian
{
	using java.util;
	using Character = java.lang.Character;

	internal sealed class IdentifierClassifier : TokenEmitter
	{
		private Set types;

		private Set keywords;

		private string pendingName;

		private void FlushPendingName()
		{
			if (pendingName != null)
			{
				base.EmitName(pendingName, ISourceWriter.KindVariable);
				pendingName = null;
			}
		}

		private bool IsAllUpperCase(string text)
		{
			// Only lowercase letters disqualify a name, so "MAX_1" and "_" count as uppercase, and
			// an empty string returns true.
			for (int index = text.Length - 1; index >= 0; index--)
			{
				if (Character.isLowerCase(text[index])) return false;
			}
			return true;
		}

		private bool IsTypeName(string text)
		{
			// This is reached only for names that contain a lowercase letter, so "List" becomes a
			// type, while a lone "X" has already become a constant.
			return Character.isUpperCase(text[0]) && text.Length > 1;
		}

		public IdentifierClassifier(ISourceWriter writer, Set types, Set keywords)
		  : base(writer)
		{
		  Guard.NotNull(types, "types");
		  Guard.NotNull(keywords, "keywords");
		  this.types = types;
		  this.keywords = keywords;
		}

		public override void EmitInteger(int num)
		{
			FlushPendingName();
			base.EmitInteger(num);
		}

		public override void EmitDouble(double num)
		{
			FlushPendingName();
			base.EmitDouble(num);
		}

		public override void EmitName(string text, int kind)
		{
			Guard.NotNull(text, "name");
			FlushPendingName();
			// Types are checked first, so a name found in both sets is emitted as a type.
			if (types.contains(text))
			{
				base.EmitName(text, ISourceWriter.KindType);
			}
			else if (keywords.contains(text))
			{
				base.EmitName(text, ISourceWriter.KindKeyword);
			}
			else if (IsAllUpperCase(text))
			{
				base.EmitName(text, ISourceWriter.KindConstant);
			}
			else if (IsTypeName(text))
			{
				base.EmitName(text, ISourceWriter.KindType);
			}
			else
			{
				pendingName = text;
			}
		}

		public override void EmitTextChar(string text, char c)
		{
			FlushPendingName();
			base.EmitTextChar(text, c);
		}

		public override void EmitChar(char c)
		{
			if (pendingName != null)
			{
				// Code 40 is '(', so "foo(" marks foo as a function and "foo;" marks it as a
				// variable.
				if (c == 40)
				{
					base.EmitName(pendingName, ISourceWriter.KindFunction);
				}
				else
				{
					base.EmitName(pendingName, ISourceWriter.KindVariable);
				}
				pendingName = null;
			}
			base.EmitChar(c);
		}

		public override void EmitEnd()
		{
			FlushPendingName();
			base.EmitEnd();
		}
	}
}
