// Stand-in for java.util.regex of IKVM's OpenJDK class library (IKVM is not served here), on
// System.Text.RegularExpressions: compile with flags (2 is CASE_INSENSITIVE) and a whole-input match.
namespace java.util.regex
{
	using System.Text.RegularExpressions;

	public sealed class Pattern : java.lang.Object
	{
		public const int CASE_INSENSITIVE = 2;

		private Regex regex;

		private Pattern(Regex regex)
		{
			this.regex = regex;
		}

		public static Pattern compile(string regex, int flags)
		{
			RegexOptions options = (flags & CASE_INSENSITIVE) != 0 ? RegexOptions.IgnoreCase : RegexOptions.None;
			return new Pattern(new Regex("\\A(?:" + regex + ")\\z", options | RegexOptions.CultureInvariant));
		}

		public Matcher matcher(java.lang.CharSequence input)
		{
			return new Matcher(regex, input.toString());
		}
	}

	public sealed class Matcher : java.lang.Object
	{
		private Regex regex;
		private string input;

		internal Matcher(Regex regex, string input)
		{
			this.regex = regex;
			this.input = input;
		}

		public bool matches()
		{
			return regex.IsMatch(input);
		}
	}
}
