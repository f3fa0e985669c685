namespace com.obnovan.simian.Tests
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary> Files written for a test, and checks run on them as the program joins its parts.</summary>
	internal sealed class Workspace
	{
		/// <summary>
		/// Each Workspace gets a random folder, so tests running together don't share files.
		/// </summary>
		public readonly string Directory = Path.Combine(Path.GetTempPath(), "simian-tests", Path.GetRandomFileName());

		public Workspace()
		{
			System.IO.Directory.CreateDirectory(Directory);
		}

		public string Write(string name, string text)
		{
			string path = Path.Combine(Directory, name);
			// Makes the folders for names such as "sub/b.java".
			System.IO.Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		/// <summary> Runs a check of the files through Checker, StreamLoader and FileLoader, and returns the plain report.</summary>
		public string Check(Options options, params string[] names)
		{
			Capture output = new Capture();
			Checker checker = new Checker(AuditListenerFactory.Create(AuditListenerFactory.PlainType, output, false), options);
			FileLoader loader = new FileLoader(new StreamLoader(checker));
			foreach (string name in names)
				loader.load(Path.Combine(Directory, name));
			checker.check();
			return output.Text;
		}

		public static Options With(params Option[] flags)
		{
			Options options = new Options();
			foreach (Option flag in flags)
				options.setOption(flag, true);
			return options;
		}

		/// <summary> The sets of a plain report, as "lines: file start-end, file start-end; ...", in order of file and line.</summary>
		public static string Sets(string report)
		{
			List<string> sets = new List<string>();
			List<string> blocks = null;
			string lineCount = null;
			foreach (string line in report.Split('\n'))
			{
				Match set = Regex.Match(line, "^Found (\\d+) duplicate lines in the following files:");
				// \r? keeps a carriage return out of the file name when the output has CRLF
				// endings.
				Match block = Regex.Match(line, "^ Between lines (\\d+) and (\\d+) in (.*?)\\r?$");
				if (set.Success)
				{
					Close(sets, lineCount, blocks);
					lineCount = set.Groups[1].Value;
					blocks = new List<string>();
				}
				else if (block.Success)
					blocks.Add(Path.GetFileName(block.Groups[3].Value) + " " + block.Groups[1].Value + "-" + block.Groups[2].Value);
			}
			// Closes the last set, since no further "Found" line follows to close it.
			Close(sets, lineCount, blocks);
			// Sets and their blocks are both sorted ordinally, so the result doesn't depend on
			// report order.
			sets.Sort(System.StringComparer.Ordinal);
			return string.Join("; ", sets);
		}

		private static void Close(List<string> sets, string lineCount, List<string> blocks)
		{
			if (blocks != null)
				sets.Add(lineCount + ": " + string.Join(", ", blocks.OrderBy(b => b, System.StringComparer.Ordinal)));
		}
	}

	/// <summary> An OutputStream that keeps what is written to it.</summary>
	internal sealed class Capture : java.io.OutputStream
	{
		private readonly MemoryStream bytes = new MemoryStream();

		public string Text { get { return Encoding.UTF8.GetString(bytes.ToArray()); } }

		public override void write(int b)
		{
			// Keeps the low eight bits, as Java's write(int) requires.
			bytes.WriteByte((byte) b);
		}
	}
}
