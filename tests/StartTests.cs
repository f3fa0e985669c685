/*
 * Drives the command-line entry point with argument lists as users type them. The files each test
 * writes go into its own workspace directory. Run captures what Program.Run prints into output, so
 * each assertion reads the text of the latest Run call. Exit statuses are checked as well: 0
 * normally, 1 when the duplication limit fails, and 2 for bad arguments.
 */
namespace com.obnovan.simian.Tests
{
	using System.IO;
	using System.Linq;
	using Xunit;

	/// <summary> The command-line start, run as users run it, on files that each test writes.</summary>
	public class StartTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so every test gets its own directory.
		/// </summary>
		private readonly Workspace files = new Workspace();

		/// <summary>
		/// Seven lines, call(1); to call(7);, one more than the six-line default threshold.
		/// </summary>
		private readonly string run = string.Join("\n", Enumerable.Range(1, 7).Select(i => "call(" + i + ");")) + "\n";

		private string output;

		private int Run(params string[] args)
		{
			Capture capture = new Capture();
			// Empty arguments are dropped, so InlineData "" means no option at all. {dir} in any
			// argument becomes the workspace path.
			int status = Program.Run(args.Where(arg => arg.Length > 0).Select(arg => arg.Replace("{dir}", files.Directory)).ToArray(), new java.io.PrintStream(capture));
			output = capture.Text;
			return status;
		}

		private void WritePair(string extension, string textA, string textB)
		{
			files.Write("a." + extension, textA);
			files.Write("b." + extension, textB);
		}

		[Theory]
		[InlineData("", "Found 7 duplicate lines in the following files:\n Between lines 1 and 7 in {dir}/a.java\n")]
		[InlineData("-formatter=xml", "<set lineCount=\"7\">\n            <block sourceFile=\"{dir}/a.java\" startLineNumber=\"1\" endLineNumber=\"7\"/>\n")]
		[InlineData("-formatter=emacs", "\n {dir}/a.java:1:1:8:1:\n")]
		[InlineData("-formatter=vs", "\n{dir}/a.java(1): warning DUP0001: Between lines 1 and 7\n")]
		[InlineData("-formatter=yaml", "- sourceFile: \"{dir}/a.java\"\n              startLineNumber: 1\n              endLineNumber: 7\n")]
		public void EachFormatterReportsTheSet(string formatter, string expected)
		{
			WritePair("java", run, run);
			Assert.Equal(0, Run(formatter, "{dir}/*.java"));
			Assert.Contains(expected.Replace("{dir}", files.Directory), output);
			Assert.Contains("2.3.34", output);
		}

		[Fact]
		public void TwoFormattersAtOnceOneToAFile()
		{
			WritePair("java", run, run);
			// xml:path sends that formatter to a file, so the console shows only the plain report.
			Assert.Equal(0, Run("-formatter=plain", "-formatter=xml:{dir}/report.xml", "{dir}/*.java"));
			Assert.Contains("Found 7 duplicate lines in the following files:", output);
			Assert.DoesNotContain("<simian", output);
			Assert.Contains("<summary duplicateFileCount=\"2\" duplicateLineCount=\"14\"", File.ReadAllText(Path.Combine(files.Directory, "report.xml")));
		}

		[Fact]
		public void ThresholdSetsTheShortestRun()
		{
			WritePair("java", run, run);
			Run("-threshold=8", "{dir}/*.java");
			// At threshold 8 the seven-line run is not reported. The options line printed before
			// the summary shows the value taken.
			Assert.Contains("{threshold=8}\nFound 0 duplicate lines", output);
			Run("-threshold=7", "{dir}/*.java");
			Assert.Contains("Found 7 duplicate lines in the following files:", output);
		}

		[Fact]
		public void LanguageAndDefaultLanguageChooseTheParser()
		{
			string commentedA = run.Replace(";\n", "; // one\n"), commentedB = run.Replace(";\n", "; /* two */\n");
			WritePair("txt", commentedA, commentedB);
			WritePair("foo", commentedA, commentedB);
			Run("{dir}/*.txt");
			Assert.Contains("Found 0 duplicate lines", output);
			Run("-language=java", "{dir}/*.txt");
			Assert.Contains("Between lines 1 and 7 in " + files.Directory + "/b.txt", output);
			// defaultLanguage only applies to the unknown .foo extension. The .txt pair stays
			// plain text and is not reported.
			Run("-defaultLanguage=java", "{dir}/*.txt", "{dir}/*.foo");
			Assert.Contains("Between lines 1 and 7 in " + files.Directory + "/b.foo", output);
			Assert.DoesNotContain(".txt", output);
		}

		[Fact]
		public void FailOnDuplicationSetsTheExitStatus()
		{
			// Seven of eight lines in each file, and 14 of 16 overall, are duplicates: 87.5%. That
			// passes a limit of 90 and fails one of 85.
			WritePair("java", run + "a();\n", run + "b();\n");
			Assert.Equal(0, Run("{dir}/*.java"));
			Assert.Equal(1, Run("-failOnDuplication", "{dir}/*.java"));
			Assert.Equal(0, Run("-failOnDuplication-", "{dir}/*.java"));
			Assert.Equal(0, Run("-failOnDuplication=90", "{dir}/*.java"));
			Assert.Equal(1, Run("-failOnDuplication=85", "{dir}/*.java"));
		}

		[Fact]
		public void ReportDuplicateTextPrintsTheLinesOfEachSet()
		{
			WritePair("java", "first();\n" + run, run);
			Run("-reportDuplicateText+", "{dir}/*.java");
			Assert.Contains(run + "=====", output);
		}

		[Fact]
		public void YamlAndXmlEscapeBackslashesAndQuotesInNamesAndText()
		{
			// Each line holds quotes and a literal backslash-n, and one file sits in a directory
			// named q"\d. This exercises escaping in both names and text.
			string text = string.Concat(Enumerable.Range(1, 7).Select(i => "say(\"a\\n" + i + "\");\n"));
			files.Write("q\"\\d/a.java", text);
			files.Write("b.java", text);
			Run("-formatter=yaml", "-reportDuplicateText", "{dir}/q\"\\d/a.java", "{dir}/b.java");
			Assert.Contains("- sourceFile: \"" + files.Directory + "/q\\\"\\\\d/a.java\"", output);
			Assert.Contains("text: \"say(\\\"a\\\\n1\\\");\\nsay(", output);
			Run("-formatter=xml", "{dir}/q\"\\d/a.java", "{dir}/b.java");
			// XML turns the quote into &quot; and leaves the backslash as it is.
			Assert.Contains("<block sourceFile=\"" + files.Directory + "/q&quot;\\d/a.java\"", output);
		}

		[Fact]
		public void IgnoreOverlappingBlocksDropsBlocksThatOverlapInAFile()
		{
			// Nine equal lines in one file give a set whose blocks overlap within that file, and
			// the option drops it. Blocks of the same run in two separate files are kept.
			files.Write("a.java", string.Concat(Enumerable.Repeat("same();\n", 9)));
			Run("{dir}/a.java");
			Assert.Contains("Found 8 duplicate lines in the following files:", output);
			Run("-ignoreOverlappingBlocks", "{dir}/a.java");
			Assert.Contains("Found 0 duplicate lines", output);
			files.Write("b.java", run);
			files.Write("c.java", run);
			Run("-ignoreOverlappingBlocks", "{dir}/b.java", "{dir}/c.java");
			Assert.Contains("Found 14 duplicate lines in 2 blocks in 2 files", output);
		}

		[Fact]
		public void GlobsIncludesAndExcludesPickTheFiles()
		{
			files.Write("a.java", run);
			files.Write("sub/b.java", run);
			files.Write("skip/c.java", run);
			files.Write("d.txt", run);
			// The glob and the includes pattern together reach a.java, sub/b.java and skip/c.java.
			// The excludes pattern drops skip/c.java, and d.txt matches neither, leaving two
			// files.
			Run("{dir}/*.java", "-includes={dir}/**/*.java", "-excludes=**/skip/*.java");
			Assert.Contains("in 2 files", output);
			Assert.Contains(files.Directory + "/sub/b.java", output);
			Assert.DoesNotContain("c.java", output);
		}

		[Theory]
		[InlineData("-nonsense", "Unknown option: -nonsense")]
		[InlineData("-threshold=1", "The threshold must be an integer of at least 2: 1")]
		[InlineData("-formatter=html", "Unknown formatter: html")]
		[InlineData("-language=pascal", "Unknown language: pascal")]
		[InlineData("-ignoreModifiers=maybe", "-ignoreModifiers is on (+) or off (-): maybe")]
		[InlineData("{dir}/missing.java", "Can't read")]
		public void ABadArgumentGivesAMessageAndStatusTwo(string argument, string message)
		{
			// a.java exists, so the status 2 comes from the bad argument alone.
			files.Write("a.java", run);
			Assert.Equal(2, Run(argument, "{dir}/a.java"));
			Assert.Contains(message, output);
		}

		[Fact]
		public void NoFilesPrintsTheUsage()
		{
			// With no files the usage text is printed and the status is 0, not 2.
			Assert.Equal(0, Run());
			Assert.Contains("Usage: simian [options] files...", output);
			Assert.Contains("Formatters: plain, xml, emacs, vs, yaml", output);
			Assert.Contains("Java, JavaScript, Ruby", output);
		}
	}
}
