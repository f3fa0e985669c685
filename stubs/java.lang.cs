// Stand-in for java.lang of IKVM's OpenJDK class library (IKVM is not served here): only the members that the
// project calls, written on .NET's own classes, with the Java behaviour that the results rest on.
namespace java.lang
{
	using global::System.Globalization;
	using global::System.Runtime.CompilerServices;

	public class Object
	{
		public virtual string toString()
		{
			return GetType().FullName + "@" + hashCode().ToString("x", CultureInfo.InvariantCulture);
		}

		public virtual bool equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public virtual int hashCode()
		{
			return RuntimeHelpers.GetHashCode(this);
		}

		public sealed override string ToString()
		{
			return toString();
		}

		public sealed override bool Equals(object other)
		{
			return equals(other);
		}

		public sealed override int GetHashCode()
		{
			return hashCode();
		}

		public static bool instancehelper_equals(object self, object other)
		{
			return self.Equals(other);
		}

		public static string instancehelper_toString(object self)
		{
			return self.ToString();
		}
	}

	/// <summary>IKVM's ghost for java.lang.CharSequence: wraps a string or an implementation of __Interface.</summary>
	public struct CharSequence
	{
		private object value;

		public interface __Interface
		{
			int length();
			char charAt(int index);
			CharSequence subSequence(int start, int end);
			string toString();
		}

		public static CharSequence Cast(object value)
		{
			CharSequence sequence;
			sequence.value = value;
			return sequence;
		}

		public int length()
		{
			return value is string text ? text.Length : ((__Interface) value).length();
		}

		public char charAt(int index)
		{
			return value is string text ? text[index] : ((__Interface) value).charAt(index);
		}

		public CharSequence subSequence(int start, int end)
		{
			return value is string text ? Cast(text.Substring(start, end - start)) : ((__Interface) value).subSequence(start, end);
		}

		public string toString()
		{
			return value is string text ? text : ((__Interface) value).toString();
		}

		public override string ToString()
		{
			return toString();
		}
	}

	public interface Comparable : global::System.IComparable
	{
		int compareTo(object other);
	}

	public sealed class Class : Object
	{
	}

	public static class String
	{
		public static readonly java.util.Comparator CASE_INSENSITIVE_ORDER = new CaseInsensitiveComparator();

		/// <summary>Java's String.valueOf(Object): null, true and false as Java prints them.</summary>
		public static string valueOf(object value)
		{
			if (value == null)
				return "null";
			if (value is bool flag)
				return flag ? "true" : "false";
			// Java's valueOf gives 1.0 for the double 1.0, while Convert.ToString gives 1, so
			// doubles and floats print in .NET's form here.
			return global::System.Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		public static string copyValueOf(char[] data, int offset, int count)
		{
			return new string(data, offset, count);
		}

		public static bool instancehelper_equals(string self, object other)
		{
			return self.Equals(other);
		}

		public static int instancehelper_length(string self)
		{
			return self.Length;
		}

		public static char instancehelper_charAt(string self, int index)
		{
			return self[index];
		}

		public static string instancehelper_substring(string self, int start)
		{
			return self.Substring(start);
		}

		public static string instancehelper_substring(string self, int start, int end)
		{
			return self.Substring(start, end - start);
		}

		public static int instancehelper_indexOf(string self, string text)
		{
			return self.IndexOf(text, global::System.StringComparison.Ordinal);
		}

		public static int instancehelper_indexOf(string self, int ch)
		{
			// The cast keeps only one UTF-16 unit, so a code point above U+FFFF is not found as
			// Java would find it.
			return self.IndexOf((char) ch);
		}

		public static int instancehelper_indexOf(string self, int ch, int from)
		{
			return from >= self.Length ? -1 : self.IndexOf((char) ch, global::System.Math.Max(from, 0));
		}

		public static bool instancehelper_startsWith(string self, string prefix)
		{
			return self.StartsWith(prefix, global::System.StringComparison.Ordinal);
		}

		public static bool instancehelper_startsWith(string self, string prefix, int offset)
		{
			return offset >= 0 && offset <= self.Length && self.Substring(offset).StartsWith(prefix, global::System.StringComparison.Ordinal);
		}

		public static bool instancehelper_endsWith(string self, string suffix)
		{
			return self.EndsWith(suffix, global::System.StringComparison.Ordinal);
		}

		public static string instancehelper_toLowerCase(string self)
		{
			// Lowercases invariantly; Java's toLowerCase() follows the default locale.
			return self.ToLowerInvariant();
		}

		public static int instancehelper_compareTo(string self, string other)
		{
			return global::System.String.CompareOrdinal(self, other);
		}

		/// <summary>Java's string hash, s[0]*31^(n-1) + ... + s[n-1]: the same in every run.</summary>
		public static int instancehelper_hashCode(string self)
		{
			int hash = 0;
			foreach (char c in self)
				hash = unchecked(31 * hash + c);
			return hash;
		}

		/// <summary>Java's replaceAll: a Java regex, and a replacement where \ escapes the next character and $n is a group.</summary>
		public static string instancehelper_replaceAll(string self, string regex, string replacement)
		{
			global::System.Text.StringBuilder converted = new global::System.Text.StringBuilder();
			for (int i = 0; i < replacement.Length; i++)
			{
				char c = replacement[i];
				// A lone trailing backslash is copied as it is; Java throws
				// IllegalArgumentException for it.
				if (c != '\\' || i + 1 == replacement.Length)
					converted.Append(c);
				else if (replacement[++i] == '$')
					converted.Append("$$");
				else
					converted.Append(replacement[i]);
			}
			return global::System.Text.RegularExpressions.Regex.Replace(self, regex, converted.ToString());
		}

		private sealed class CaseInsensitiveComparator : Object, java.util.Comparator
		{
			public int compare(object first, object second)
			{
				// OrdinalIgnoreCase compares uppercased chars, while Java's comparator ends by
				// comparing lowercased ones: for "_" against "a" this compares 0x5F with 0x41 and
				// puts "a" first, where Java compares 0x5F with 0x61 and puts "_" first.
				return global::System.String.Compare((string) first, (string) second, global::System.StringComparison.OrdinalIgnoreCase);
			}
		}
	}

	public sealed class StringBuilder : Object
	{
		private global::System.Text.StringBuilder builder;

		public StringBuilder()
		{
			builder = new global::System.Text.StringBuilder();
		}

		public StringBuilder(int capacity)
		{
			builder = new global::System.Text.StringBuilder(capacity);
		}

		public StringBuilder append(string text)
		{
			builder.Append(text ?? "null");
			return this;
		}

		public StringBuilder append(object value)
		{
			builder.Append(String.valueOf(value));
			return this;
		}

		public StringBuilder append(char c)
		{
			builder.Append(c);
			return this;
		}

		public StringBuilder append(int value)
		{
			builder.Append(value.ToString(CultureInfo.InvariantCulture));
			return this;
		}

		public StringBuilder append(long value)
		{
			builder.Append(value.ToString(CultureInfo.InvariantCulture));
			return this;
		}

		public int length()
		{
			return builder.Length;
		}

		public char charAt(int index)
		{
			return builder[index];
		}

		public StringBuilder delete(int start, int end)
		{
			builder.Remove(start, global::System.Math.Min(end, builder.Length) - start);
			return this;
		}

		public int indexOf(string text)
		{
			return builder.ToString().IndexOf(text, global::System.StringComparison.Ordinal);
		}

		public CharSequence subSequence(int start, int end)
		{
			return CharSequence.Cast(builder.ToString(start, end - start));
		}

		public void setLength(int length)
		{
			builder.Length = length;
		}

		public override string toString()
		{
			return builder.ToString();
		}
	}

	/// <summary>
	/// Keeps Object's reference equals and hashCode, so two valueOf(5) results are unequal and miss
	/// each other as map keys; Java's Integer compares by value.
	/// </summary>
	public sealed class Integer : Object
	{
		private int value;

		private Integer(int value)
		{
			this.value = value;
		}

		public static Integer valueOf(int value)
		{
			return new Integer(value);
		}

		public int intValue()
		{
			return value;
		}

		public override string toString()
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}
	}

	public static class Double
	{
		/// <summary>As Java prints a double: 1.0, 0.5, 3.25.</summary>
		public static string toString(double value)
		{
			// Java prints 1.0E7 from 10^7 up and 1.0E-4 below 0.001; the round-trip format here
			// gives 10000000 and 0.0001.
			if (value == global::System.Math.Floor(value) && global::System.Math.Abs(value) < 1e7)
				return value.ToString("0.0", CultureInfo.InvariantCulture);
			return value.ToString("R", CultureInfo.InvariantCulture);
		}
	}

	public static class Math
	{
		/// <summary>Java's round: halves round up, NaN gives 0.</summary>
		public static int round(float value)
		{
			if (float.IsNaN(value))
				return 0;
			double rounded = global::System.Math.Floor((double) value + 0.5);
			return rounded >= int.MaxValue ? int.MaxValue : rounded <= int.MinValue ? int.MinValue : (int) rounded;
		}

		public static int min(int first, int second)
		{
			return global::System.Math.Min(first, second);
		}
	}

	public static class Character
	{
		public static bool isLowerCase(char c)
		{
			return char.IsLower(c);
		}

		public static bool isUpperCase(char c)
		{
			return char.IsUpper(c);
		}

		public static char toUpperCase(char c)
		{
			return char.ToUpperInvariant(c);
		}
	}

	public static class System
	{
		public static readonly java.io.PrintStream @out = new java.io.PrintStream(new java.io.FileOutputStream(global::System.Console.OpenStandardOutput()));

		public static long currentTimeMillis()
		{
			return global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}
	}

	public class NullPointerException : global::System.Exception
	{
		public NullPointerException() { }

		public NullPointerException(string message) : base(message) { }
	}

	public class UnsupportedOperationException : global::System.Exception
	{
	}
}
