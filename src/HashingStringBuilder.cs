/*
 * Wraps a Java StringBuilder as a CharSequence and keeps a running hash of everything appended,
 * updated through HashCombiner on each append. Strings contribute their Java hashCode and chars
 * their code. Appending "ab" to an empty builder therefore gives 3105, and so does appending 'a'
 * then 'b'. The hash is never recomputed from the buffer.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.obnovan.simian
{
	[Implements(new string[] { "java.lang.CharSequence" })]
	[SourceFile((string)null)]
	public sealed class HashingStringBuilder : java.lang.Object, java.lang.CharSequence.__Interface
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private java.lang.StringBuilder builder;

		// Starts at zero and changes only in AppendString and AppendChar.
		private long hash;

		private const int InitialCapacity = 128;

		public long GetHash()
		{
			return this.hash;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HashingStringBuilder()
		{
			this.builder = new java.lang.StringBuilder(InitialCapacity);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HashingStringBuilder AppendDouble(double d)
		{
			// Hashes the text from Java's Double.toString, so 1.0 appends and hashes "1.0".
			return this.AppendString(java.lang.Double.toString(d));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HashingStringBuilder AppendString(string s)
		{
			Guard.NotNull(s, "s");
			this.builder.append(s);
			this.hash = HashCombiner.Combine(this.hash, java.lang.String.instancehelper_hashCode(s));
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HashingStringBuilder AppendChar(char c)
		{
			this.builder.append(c);
			this.hash = HashCombiner.Combine(this.hash, c);
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsEmpty()
		{
			return this.builder.length() == 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool MatchesFrom(string s, int fromIndex)
		{
			int index = fromIndex;
			while (index < java.lang.String.instancehelper_length(s))
			{
				if (java.lang.String.instancehelper_charAt(s, index) != this.builder.charAt(index))
				{
					return false;
				}
				index = index + 1;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HashingStringBuilder(string s)
		{
			this.builder = new java.lang.StringBuilder(InitialCapacity);
			this.AppendString(s);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HashingStringBuilder DeletePrefix(int count)
		{
			this.builder.delete(0, count);
			return this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Contains(string searchString)
		{
			return this.builder.indexOf(searchString) != -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool StartsWith(string s)
		{
			Guard.NotNull(s, "s");
			// The length check runs first, so MatchesFrom never reads past the end of the buffer.
			return java.lang.String.instancehelper_length(s) <= this.builder.length() && this.MatchesFrom(s, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool StartsWithChar(char c)
		{
			return this.builder.length() > 0 && this.builder.charAt(0) == c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int length()
		{
			return this.builder.length();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public char charAt(int index)
		{
			return this.builder.charAt(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.lang.CharSequence subSequence(int start, int end)
		{
			return this.builder.subSequence(start, end);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return this.builder.toString();
		}
	}
}
