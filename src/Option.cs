/*
 * Holds the fixed set of named check options and looks one up by name. Each constructor stores its
 * instance in a shared static map, so valueOf finds exactly the names built by the fields below;
 * any other name, including a differently cased one, gives null.
 */
namespace com.obnovan.simian
{
	using java.util;

	/// <summary> One option of a check, known by its command-line name.</summary>
	public sealed class Option : java.lang.Object
	{
		/// <summary>
		/// Must come before the option fields: static fields initialize in text order, and each
		/// constructor puts into this map.
		/// </summary>
		private static Map optionsByName = new HashMap();

		public static readonly Option THRESHOLD = new Option("threshold");

		public static readonly Option LANGUAGE = new Option("language");

		public static readonly Option DEFAULT_LANGUAGE = new Option("defaultLanguage");

		public static readonly Option FAIL_ON_DUPLICATION = new Option("failOnDuplication");

		public static readonly Option REPORT_DUPLICATE_TEXT = new Option("reportDuplicateText");

		public static readonly Option IGNORE_OVERLAPPING_BLOCKS = new Option("ignoreOverlappingBlocks");

		public static readonly Option IGNORE_REGIONS = new Option("ignoreRegions");

		public static readonly Option IGNORE_BLOCKS = new Option("ignoreBlocks");

		public static readonly Option IGNORE_MODIFIERS = new Option("ignoreModifiers");

		public static readonly Option IGNORE_CURLY_BRACES = new Option("ignoreCurlyBraces");

		private string name;

		private Option(string name)
		{
			this.name = name;
			optionsByName.put(name, this);
		}

		/// <summary> The option of that name, or null.</summary>
		public static Option valueOf(string name)
		{
			return (Option) optionsByName.get(name);
		}

		public override string toString()
		{
			return name;
		}
	}
}
