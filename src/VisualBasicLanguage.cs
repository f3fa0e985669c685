/*
 * Builds the token pipeline for Visual Basic source and classifies names for it. The keyword sets
 * are filled once in the static constructor. Tokenize puts a string-literal handler, a name
 * classifier and a terminator filter in front of a writer created with the keyword and directive
 * sets, optionally filtering region blocks out first, and hands the chain to a parser. Names are
 * classed as type, keyword or variable by set membership.
 */
using java.util;

namespace com.obnovan.simian
{
	internal sealed class VisualBasicLanguage : LanguageProcessorBase
	{
		private static Set TYPE_NAMES;

		private static Set IGNORED_KEYWORDS;

		private static Set KEYWORDS_IGNORE_REGIONS;

		private static BlockMarkers REGION_MARKERS;

		private static Set KEYWORDS;

		private static Set ALL_KEYWORDS;

		private static Set BLOCK_TERMINATORS;

		private const string REGION_START = "#Region";

		private const string REGION_END = "#End";

		static VisualBasicLanguage()
		{
			REGION_MARKERS = new BlockMarkers(VisualBasicLanguage.REGION_START, VisualBasicLanguage.REGION_END);
			TYPE_NAMES = new java.util.HashSet(
				java.util.Arrays.asList(new string[]
				{
					"Boolean", "Byte", "Char", "Date", "Decimal",
					"Double", "Integer", "Long", "Object", "Short",
					"Single", "String"
				})
			);
			KEYWORDS = new java.util.HashSet(
				java.util.Arrays.asList(new string[]
				{
					"Ansi", "Alias", "Auto", "ByRef", "ByVal", "Class",
					"Const", "Delegate", "Default", "Dim", "Enum", "Event",
					"Friend", "Function", "Handles", "Inherits", "Interface",
					"Implements", "Let", "Lib", "Module", "MustInherit",
					"MustOverride", "NotInheritable", "NotOverridable",
					"Optional", "Overloads", "Overridable", "Overrides",
					"ParamArray", "Preserve", "Private", "Property",
					"Protected", "Public", "ReadOnly", "ReDim", "Shadows",
					"Shared", "Static", "Structure", "Sub", "SyncLock",
					"Unicode", "Variant", "WithEvents", "WriteOnly"
				})
			);
			ALL_KEYWORDS = new java.util.HashSet(
				java.util.Arrays.asList(new string[]
				{
					"AddHandler", "AddressOf", "And", "AndAlso", "As",
					"Call", "Case", "Catch", "DirectCast", "Do", "Each", "Else",
					"ElseIf", "Erase", "Error", "Exit", "Finally", "For",
					"Get", "GetType", "GoSub", "GoTo", "If", "In", "Is", "Like",
					"Loop", "Mod", "New", "Next", "Not", "Or", "OrElse",
					"RaiseEvent", "RemoveHandler", "Resume", "Return", "Select",
					"Set", "Step", "Stop", "Throw", "To", "Try", "TypeOf",
					"Until", "While", "When", "With", "Xor"
				})
			);
			BLOCK_TERMINATORS = new java.util.HashSet(
				java.util.Arrays.asList(new string[]
				{
					"End",
					"Then"
				})
			);
			KEYWORDS_IGNORE_REGIONS = new java.util.HashSet(
				java.util.Arrays.asList(new string[]
				{
					"Assembly", "Declare", "Imports", "Namespace", "On",
					"Option", "REM"
				})
			);
			// Directives are the always-ignored keywords plus both region markers. When regions
			// are filtered, Tokenize passes only KEYWORDS_IGNORE_REGIONS, so the markers are not
			// given as directives.
			IGNORED_KEYWORDS = new java.util.HashSet();
			IGNORED_KEYWORDS.addAll(KEYWORDS_IGNORE_REGIONS);
			IGNORED_KEYWORDS.add(REGION_START);
			IGNORED_KEYWORDS.add(REGION_END);
			// ALL_KEYWORDS ends as the union of every set except TYPE_NAMES, so the classifier's
			// keyword lookup also covers modifiers, terminators and directives.
			ALL_KEYWORDS.addAll(KEYWORDS);
			ALL_KEYWORDS.addAll(BLOCK_TERMINATORS);
			ALL_KEYWORDS.addAll(IGNORED_KEYWORDS);
		}

		internal VisualBasicLanguage()
		{
		}

		public override IParser Tokenize(ILineHandler handler, Options options)
		{
			Guard.NotNull(options, "options");
			ILineHandler lineHandler = handler;
			Set directives = IGNORED_KEYWORDS;
			// With region ignoring on, lines go through IgnoreRegionFilter before reaching the
			// caller's handler.
			if (options.hasOption(Option.IGNORE_REGIONS))
			{
				lineHandler = new IgnoreRegionFilter(handler, REGION_MARKERS);
				directives = KEYWORDS_IGNORE_REGIONS;
			}
			ISourceWriter writer = this.CreateWriter(lineHandler, options, KEYWORDS, directives);
			NameFilter terminatorWriter = new NameFilter(BLOCK_TERMINATORS, writer);
			KeywordClassifier classifier = new KeywordClassifier(this, terminatorWriter);
			StringLiteralHandler literalHandler = new StringLiteralHandler(classifier);
			// Each stage wraps the one built before it, so the parser's output reaches
			// literalHandler first and writer last.
			return new CStyleParser(literalHandler);
		}

		internal static Set GetTypeNames()
		{
			return TYPE_NAMES;
		}

		internal static Set GetAllKeywords()
		{
			return ALL_KEYWORDS;
		}

		/// <summary>
		/// Empty body; calling it only makes sure the static constructor has run.
		/// </summary>
		public static void EnsureInitialized()
		{
		}

		internal sealed class StringLiteralHandler : TokenEmitter
		{
			public StringLiteralHandler(ISourceWriter writer) : base(writer)
			{
			}

			/// <summary>
			/// Text in any quote other than a double quote is dropped, not forwarded.
			/// </summary>
			public override void EmitTextChar(string text, char quote)
			{
				if (quote == '"')
				{
					base.EmitTextChar(text, quote);
				}
			}
		}

		internal sealed class KeywordClassifier : TokenEmitter
		{
			internal VisualBasicLanguage language;

			public KeywordClassifier(VisualBasicLanguage language, ISourceWriter writer) : base(writer)
			{
				this.language = language;
			}

			public override void EmitName(string text, int kind)
			{
				Guard.NotNull(text, "name");
				// Type names are checked first, so a name in both sets counts as a type. The sets
				// are case-sensitive, so a differently cased keyword, like any unknown name,
				// becomes a variable.
				if (VisualBasicLanguage.GetTypeNames().contains(text))
				{
					base.EmitName(text, ISourceWriter.KindType);
				}
				else if (VisualBasicLanguage.GetAllKeywords().contains(text))
				{
					base.EmitName(text, ISourceWriter.KindKeyword);
				}
				else
				{
					base.EmitName(text, ISourceWriter.KindVariable);
				}
			}
		}
	}
}
