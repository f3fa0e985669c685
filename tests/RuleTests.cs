/*
 * Checks the matching rules on small generated files: run length against the threshold, repeats in
 * one file, lines that do not count, and line endings. It also covers the options that make more
 * lines equal or leave lines out, and the summary totals.
 */
namespace com.obnovan.simian.Tests
{
	using System.Linq;
	using Xunit;

	/// <summary> The rules that duplicate finding rests on, through Checker and StreamLoader.</summary>
	public class RuleTests
	{
		/// <summary>
		/// Lines(2, 4) gives "call(2);\ncall(3);\ncall(4);\n": one formatted line per number from
		/// first to last, each ending in a newline.
		/// </summary>
		private static string Lines(int first, int last, string format = "call({0});")
		{
			return string.Join("\n", Enumerable.Range(first, last - first + 1).Select(i => string.Format(format, i))) + "\n";
		}

		private static string CheckPair(Options options, string nameA, string textA, string nameB, string textB)
		{
			Workspace files = new Workspace();
			files.Write(nameA, textA);
			files.Write(nameB, textB);
			return Workspace.Sets(files.Check(options, nameA, nameB));
		}

		[Fact]
		public void ARunLongerThanTheThresholdIsReportedOnceAtFullLength()
		{
			// b's extra first line shifts its block to 2-11. The 10-line run is reported as one
			// set rather than as several six-line runs.
			Assert.Equal("10: a.java 1-10, b.java 2-11", CheckPair(new Options(), "a.java", Lines(1, 10), "b.java", "other();\n" + Lines(1, 10)));
		}

		[Fact]
		public void ARunShorterThanTheThresholdIsNotReported()
		{
			Assert.Equal("", CheckPair(new Options(), "a.java", Lines(1, 5) + "a();\n", "b.java", Lines(1, 5) + "b();\n"));
		}

		[Fact]
		public void ARunTwiceInOneFileIsOneSetOfTwoBlocks()
		{
			Workspace files = new Workspace();
			// The same six calls sit at 1-6 and 8-13 with between() at 7, giving one set of two
			// blocks in one file.
			files.Write("a.java", Lines(1, 6) + "between();\n" + Lines(1, 6));
			Assert.Equal("6: a.java 1-6, a.java 8-13", Workspace.Sets(files.Check(new Options(), "a.java")));
		}

		[Fact]
		public void ManyLinesGrowTheHashAndMergeIntoOneSet()
		{
			Assert.Equal("300: a.java 1-300, b.java 1-300", CheckPair(new Options(), "a.java", Lines(1, 300), "b.java", Lines(1, 300)));
		}

		[Theory]
		[InlineData("java", "import java.util.List;")]
		[InlineData("cs", "using System;")]
		[InlineData("c", "#include <stdio.h>")]
		[InlineData("rb", "require 'json'")]
		public void ADirectiveLineIsNotSignificant(string extension, string directive)
		{
			string sets = CheckPair(new Options(), "a." + extension, Lines(1, 3) + directive + "\n" + Lines(4, 6), "b." + extension, Lines(1, 6));
			Assert.Equal("6: a." + extension + " 1-7, b." + extension + " 1-6", sets);
		}

		[Theory]
		[InlineData("\r\n")]
		[InlineData("\r")]
		public void LineEndingsDoNotMoveLineNumbers(string ending)
		{
			string java = "first();\n/* a\ncomment */\n" + Lines(1, 6);
			string asm = "* COMMENT\n" + Lines(1, 6, "         L     {0},=F'10'");
			Assert.Equal("7: a.java 1-9, b.java 1-9", CheckPair(new Options(), "a.java", java, "b.java", java.Replace("\n", ending)));
			Assert.Equal("6: a.asm390 2-7, b.asm390 2-7", CheckPair(new Options(), "a.asm390", asm, "b.asm390", asm.Replace("\n", ending)));
		}

		[Fact]
		public void IgnoreModifiersMatchesLinesThatDifferInModifiersOnly()
		{
			string a = Lines(1, 6, "public static int f{0}() {{ return {0}; }}");
			string b = Lines(1, 6, "private int f{0}() {{ return {0}; }}");
			Assert.Equal("", CheckPair(new Options(), "a.java", a, "b.java", b));
			Assert.Equal("6: a.java 1-6, b.java 1-6", CheckPair(Workspace.With(Option.IGNORE_MODIFIERS), "a.java", a, "b.java", b));
		}

		[Fact]
		public void IgnoreCurlyBracesMatchesLinesThatDifferInBracesOnly()
		{
			string a = "if (a) {\n  one();\n}\nif (b) {\n  two();\n}\nif (c) {\n  three();\n}\n";
			string b = "if (a)\n{\n  one();\n}\nif (b)\n{\n  two();\n}\nif (c)\n{\n  three();\n}\n";
			Assert.Equal("", CheckPair(new Options(), "a.java", a, "b.java", b));
			Assert.Equal("6: a.java 1-8, b.java 1-11", CheckPair(Workspace.With(Option.IGNORE_CURLY_BRACES), "a.java", a, "b.java", b));
		}

		[Theory]
		[InlineData("cs", "#region Copied", "#endregion")]
		[InlineData("vb", "#Region \"Copied\"", "#End Region")]
		public void IgnoreRegionsLeavesOutTheLinesOfRegions(string extension, string start, string end)
		{
			string a = "first();\n" + start + "\n" + Lines(1, 6) + end + "\n";
			// Region markers alone are not significant, so by default a's calls at 3-8 match b.
			// With the option, the lines inside the region go too, and only first() remains.
			Assert.Equal("6: a." + extension + " 3-8, b." + extension + " 1-6", CheckPair(new Options(), "a." + extension, a, "b." + extension, Lines(1, 6)));
			Assert.Equal("", CheckPair(Workspace.With(Option.IGNORE_REGIONS), "a." + extension, a, "b." + extension, Lines(1, 6)));
		}

		[Theory]
		[InlineData("cs", "#if DEBUG", "#endif", "#if", "#endif")]
		[InlineData("xml", "<ignore>", "</ignore>", "<ignore>", "</ignore>")]
		public void IgnoreBlocksLeavesOutTheLinesBetweenItsMarkers(string extension, string open, string close, string start, string end)
		{
			// a is calls 1-3, a marker, 4-6, a marker, then 7-9, while b orders them 4-6, 1-3,
			// 7-9, so no shared run reaches six. Leaving out the marked lines leaves 1-3 and 7-9,
			// six lines matching b's 4-9.
			string a = Lines(1, 3) + open + "\n" + Lines(4, 6) + close + "\n" + Lines(7, 9);
			string b = Lines(4, 6) + Lines(1, 3) + Lines(7, 9);
			Assert.Equal("", CheckPair(new Options(), "a." + extension, a, "b." + extension, b));
			Options options = new Options();
			java.util.Set blocks = new java.util.HashSet();
			blocks.add(new BlockMarkers(start, end));
			options.setOption(Option.IGNORE_BLOCKS, blocks);
			Assert.Equal("6: a." + extension + " 1-11, b." + extension + " 4-9", CheckPair(options, "a." + extension, a, "b." + extension, b));
		}

		[Fact]
		public void TheSummaryCountsDuplicatesAndLines()
		{
			Workspace files = new Workspace();
			files.Write("a.java", "// header\n\n" + Lines(1, 7));
			files.Write("b.java", Lines(1, 7) + "\nlast();\n");
			files.Write("c.java", "alone();\n");
			// a.java is named twice yet counted once. Raw lines are 9 + 9 + 1 = 19 and significant
			// ones are 7 + 8 + 1 = 16, since the comment and blank lines do not count.
			string report = files.Check(new Options(), "a.java", "b.java", "c.java", "a.java");
			Assert.Contains("Found 14 duplicate lines in 2 blocks in 2 files", report);
			Assert.Contains("Processed a total of 16 significant (19 raw) lines in 3 files", report);
		}
	}
}
