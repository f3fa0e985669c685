/*
 * Splits the characters of a Reader into numbers, words, quoted strings, comments and single
 * characters. A 256-entry table of flag bits classes each character. The constructor fills the
 * table with defaults, and the Mark and Clear methods change it, while the Set methods switch
 * end-of-line tokens, comment styles and lowercasing. All of this is meant to be done before
 * NextToken is called. NextToken keeps one character of lookahead in peekChar between calls, and
 * Read folds CR, LF and CR LF into one LF while counting lines.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.obnovan.simian
{
	[SourceFile((string)null)]
	internal sealed class Tokenizer : java.lang.Object
	{
		private char[] buffer;

		/// <summary>
		/// Holds the character read past the last token, or NeedChar when the next call must read a
		/// fresh one.
		/// </summary>
		private int peekChar;

		private int lineNumber;

		/// <summary>
		/// Indexed by character code 0–255, each entry combines the CharWhitespace, CharNumeric,
		/// CharAlpha, CharQuote and CharComment bits, and codes from 256 up count as word
		/// characters.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private byte[] charTypes;

		public int TokenType;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.io.Reader reader;

		private bool eolSignificant;

		private bool slashStarComments;

		private bool slashSlashComments;

		private bool dashDashComments;

		private bool lowerCaseWords;

		private bool pendingCarriageReturn;

		public string StringValue;

		public double NumberValue;

		private const int NeedChar = int.MaxValue;

		private const int SkipLineFeed = 2147483646;

		private const byte CharWhitespace = 1;

		private const byte CharNumeric = 2;

		private const byte CharAlpha = 4;

		private const byte CharQuote = 8;

		private const byte CharComment = 16;

		public const int TokenEof = -1;

		public const int LineFeed = 10;

		public const int TokenNumber = -2;

		public const int TokenWord = -3;

		public const int TokenNothing = -4;

		private const int TokenInitial = -4;

		public void MarkWordChars(int low, int high)
		{
			if (low < 0)
			{
				low = 0;
			}
			if (high >= charTypes.Length)
			{
				high = charTypes.Length - 1;
			}
			while (low <= high)
			{
				charTypes[low++] |= CharAlpha;
			}
		}

		public void MarkWhitespaceRange(int low, int high)
		{
			if (low < 0)
			{
				low = 0;
			}
			if (high >= charTypes.Length)
			{
				high = charTypes.Length - 1;
			}
			while (low <= high)
			{
				charTypes[low++] = CharWhitespace;
			}
		}

		public void MarkCommentChar(int ch)
		{
			if (ch >= 0 && ch < charTypes.Length)
			{
				charTypes[ch] = CharComment;
			}
		}

		public void MarkQuoteChar(int ch)
		{
			if (ch >= 0 && ch < charTypes.Length)
			{
				charTypes[ch] = CharQuote;
			}
		}

		public void MarkNumericChars()
		{
			for (int i = 48; i <= 57; i++)
			{
				charTypes[i] |= CharNumeric;
			}
			charTypes[46] |= CharNumeric;
			charTypes[45] |= CharNumeric;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		private int Read()
		{
			int c = this.reader.read();
			if (this.pendingCarriageReturn)
			{
				if (c == LineFeed)
				{
					c = this.reader.read();
				}
				this.pendingCarriageReturn = false;
			}
			if (c == 13)
			{
				this.pendingCarriageReturn = true;
			}
			else if (c != LineFeed)
			{
				return c;
			}
			this.lineNumber++;
			return LineFeed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		private int ReadToEndOfLine()
		{
			int length = 0;
			int c;
			while (true)
			{
				c = this.Read();
				if (c == LineFeed || c == 13 || c < 0)
				{
					break;
				}
				length = this.AppendToBuffer(c, length);
			}
			this.peekChar = c;
			this.StringValue = java.lang.String.copyValueOf(this.buffer, 0, length);
			this.TokenType = TokenNothing;
			return this.TokenType;
		}

		private int AppendToBuffer(int c, int length)
		{
			if (length >= this.buffer.Length)
			{
				char[] larger = new char[this.buffer.Length * 2];
				System.Array.Copy(this.buffer, larger, this.buffer.Length);
				this.buffer = larger;
			}
			this.buffer[length++] = (char)c;
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public int NextToken()
		{
			byte[] types = this.charTypes;
			this.StringValue = null;
			int c = this.peekChar;
			if (c < 0)
			{
				c = NeedChar;
			}
			if (c == SkipLineFeed)
			{
				c = this.Read();
				if (c < 0)
				{
					return this.TokenType = TokenEof;
				}
				if (c == LineFeed)
				{
					c = NeedChar;
				}
			}
			if (c == NeedChar)
			{
				c = this.Read();
				if (c < 0)
				{
					return this.TokenType = TokenEof;
				}
			}
			this.TokenType = c;
			this.peekChar = NeedChar;
			int ctype = c < 256 ? types[c] : CharAlpha;
			while ((ctype & CharWhitespace) != 0)
			{
				if (c == 13)
				{
					if (this.eolSignificant)
					{
						this.peekChar = SkipLineFeed;
						return this.TokenType = LineFeed;
					}
					c = this.Read();
					if (c == LineFeed)
					{
						c = this.Read();
					}
				}
				else
				{
					if (c == LineFeed && this.eolSignificant)
					{
						return this.TokenType = LineFeed;
					}
					c = this.Read();
				}
				if (c < 0)
				{
					return this.TokenType = TokenEof;
				}
				ctype = c < 256 ? types[c] : CharAlpha;
			}
			if ((ctype & CharNumeric) != 0)
			{
				bool negative = false;
				// A '-' not followed by a digit or '.' is returned as the '-' token; with
				// dashDashComments on, "--" starts a line comment instead.
				if (c == '-')
				{
					c = this.Read();
					if (c != '.' && (c < '0' || c > '9'))
					{
						if (c == '-' && this.dashDashComments)
						{
							return this.ReadToEndOfLine();
						}
						this.peekChar = c;
						return this.TokenType = '-';
					}
					negative = true;
				}
				double value = 0;
				int decimals = 0;
				int seenDot = 0;
				// Collects all digits into value and counts those after the first '.'; a second
				// '.' ends the number, so "1.2.3" gives 1.2 and leaves '.' in peekChar.
				while (true)
				{
					if (c == '.' && seenDot == 0)
					{
						seenDot = 1;
					}
					else if ('0' <= c && c <= '9')
					{
						value = value * 10 + (c - '0');
						decimals += seenDot;
					}
					else
					{
						break;
					}
					c = this.Read();
				}
				this.peekChar = c;
				// Divides by 10 to the power of the decimal count, so "3.14" collects 314 with two
				// decimals and ends as 3.14; a lone '.' yields 0.
				if (decimals != 0)
				{
					double denominator = 10;
					decimals--;
					while (decimals > 0)
					{
						denominator = denominator * 10;
						decimals--;
					}
					value = value / denominator;
				}
				this.NumberValue = negative ? -value : value;
				return this.TokenType = TokenNumber;
			}
			if ((ctype & CharAlpha) != 0)
			{
				int length = 0;
				// Digits, and by default '.' and '-', continue a word, so "x1-y" is one word; EOF
				// ends it as whitespace would.
				do
				{
					length = this.AppendToBuffer(c, length);
					c = this.Read();
					ctype = c < 0 ? CharWhitespace : (c < 256 ? types[c] : CharAlpha);
				}
				while ((ctype & (CharAlpha | CharNumeric)) != 0);
				// The character after the word is already read, so if it was LF the line number
				// has advanced before the word is returned.
				this.peekChar = c;
				this.StringValue = java.lang.String.copyValueOf(this.buffer, 0, length);
				if (this.lowerCaseWords)
				{
					this.StringValue = java.lang.String.instancehelper_toLowerCase(this.StringValue);
				}
				return this.TokenType = TokenWord;
			}
			if ((ctype & CharQuote) != 0)
			{
				this.TokenType = c;
				int length = 0;
				int next = this.Read();
				// Ends at the matching quote, a line end or EOF; the returned type is the quote
				// character itself, for example 34 for a double-quoted string.
				while (next >= 0 && next != this.TokenType && next != LineFeed && next != 13)
				{
					if (next == '\\')
					{
						c = this.Read();
						int first = c;
						// Takes up to three octal digits, the third only when the first is 0–3,
						// which keeps the value within 255, so \101 is 65 while \477 stops after
						// \47.
						if (c >= '0' && c <= '7')
						{
							c = c - '0';
							int digit = this.Read();
							if ('0' <= digit && digit <= '7')
							{
								c = (c << 3) + (digit - '0');
								digit = this.Read();
								if ('0' <= digit && digit <= '7' && first <= '3')
								{
									c = (c << 3) + (digit - '0');
									next = this.Read();
								}
								else
								{
									next = digit;
								}
							}
							else
							{
								next = digit;
							}
						}
						else
						{
							// Named escapes become their control codes; any other escaped
							// character, such as a quote or a backslash, is kept as itself.
							switch (c)
							{
								case 'a':
									c = 7;
									break;
								case 'b':
									c = 8;
									break;
								case 'f':
									c = 12;
									break;
								case 'n':
									c = LineFeed;
									break;
								case 'r':
									c = 13;
									break;
								case 't':
									c = 9;
									break;
								case 'v':
									c = 11;
									break;
							}
							next = this.Read();
						}
					}
					else
					{
						c = next;
						next = this.Read();
					}
					length = this.AppendToBuffer(c, length);
				}
				// A closing quote is consumed; a line end or EOF stays as lookahead for the next
				// call.
				this.peekChar = next != this.TokenType ? next : NeedChar;
				this.StringValue = java.lang.String.copyValueOf(this.buffer, 0, length);
				return this.TokenType;
			}
			if (c == '/')
			{
				// This branch applies only when a slash comment style is on; otherwise '/' falls
				// through to the comment-character check below.
				if (this.slashSlashComments || this.slashStarComments)
				{
					c = this.Read();
					if (c == '*' && this.slashStarComments)
					{
						int previous = 0;
						while ((c = this.Read()) != '/' || previous != '*')
						{
							if (c == 13)
							{
								c = this.Read();
								if (c == LineFeed)
								{
									c = this.Read();
								}
							}
							else if (c == LineFeed)
							{
								c = this.Read();
							}
							if (c < 0)
							{
								return this.TokenType = TokenEof;
							}
							previous = c;
						}
						// A block comment produces no token of its own; the recursion returns the
						// token that follows it.
						return this.NextToken();
					}
					if (c == '/' && this.slashSlashComments)
					{
						return this.ReadToEndOfLine();
					}
					// By default '/' is a comment character, so a lone '/' here still reads the
					// rest of the line as a comment.
					if ((types['/'] & CharComment) != 0)
					{
						return this.ReadToEndOfLine();
					}
					this.peekChar = c;
					return this.TokenType = '/';
				}
			}
			if ((ctype & CharComment) != 0)
			{
				return this.ReadToEndOfLine();
			}
			// Ordinary characters come back as their own code.
			return this.TokenType = c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Tokenizer(java.io.Reader reader)
		{
			this.buffer = new char[20];
			this.peekChar = NeedChar;
			this.lineNumber = 1;
			this.charTypes = new byte[256];
			this.TokenType = TokenInitial;
			if (reader == null)
			{
				throw new java.lang.NullPointerException();
			}
			this.reader = reader;
			// Defaults: ASCII letters and 160–255 are word characters, 0–32 whitespace, '/' a
			// comment character, and both quote marks quote characters, then digits, '.' and '-'
			// are made numeric.
			this.MarkWordChars(97, 122);
			this.MarkWordChars(65, 90);
			this.MarkWordChars(160, 255);
			this.MarkWhitespaceRange(0, 32);
			this.MarkCommentChar(47);
			this.MarkQuoteChar(34);
			this.MarkQuoteChar(39);
			this.MarkNumericChars();
		}

		public void ClearCharTypes()
		{
			int length = this.charTypes.Length;
			while (true)
			{
				length = length - 1;
				if (length < 0)
				{
					break;
				}
				this.charTypes[length] = 0;
			}
		}

		public void ClearCharRange(int low, int high)
		{
			if (low < 0)
			{
				low = 0;
			}
			if (high >= this.charTypes.Length)
			{
				high = this.charTypes.Length - 1;
			}
			while (low <= high)
			{
				this.charTypes[low++] = 0;
			}
		}

		public void ClearCharType(int ch)
		{
			if (ch >= 0 && ch < this.charTypes.Length)
			{
				this.charTypes[ch] = 0;
			}
		}

		public void SetEolSignificant(bool flag)
		{
			this.eolSignificant = flag;
		}

		public void SetSlashStarComments(bool flag)
		{
			this.slashStarComments = flag;
		}

		public void SetSlashSlashComments(bool flag)
		{
			this.slashSlashComments = flag;
		}

		public void SetDashDashComments(bool flag)
		{
			this.dashDashComments = flag;
		}

		public void SetLowerCaseWords(bool flag)
		{
			this.lowerCaseWords = flag;
		}

		public int GetLineNumber()
		{
			return this.lineNumber;
		}
	}
}
