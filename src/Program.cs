/*
 * Parses the command line into options, file patterns, excludes and formatters. It then expands
 * the patterns into files, loads each file into a Checker and maps the result to an exit status.
 * Guard.IsTrue failures and IOExceptions become messages with status 2. Every output stream the
 * formatters open is closed in the finally block.
 */
namespace com.obnovan.simian
{
	using java.io;
	using java.util;

	/// <summary> The command-line start: simian [options] files...
	/// Exit status 0 when the check passes, 1 when failOnDuplication finds duplication, 2 for a bad argument
	/// or a file that can't be read.</summary>
	internal static class Program
	{
		public static int Main(string[] args)
		{
			// The output is flushed after Run has returned, so all report text is written before
			// the status goes back.
			int status = Run(args, java.lang.System.@out);
			java.lang.System.@out.flush();
			return status;
		}

		internal static int Run(string[] args, PrintStream output)
		{
			Options options = new Options();
			List patterns = new ArrayList();
			List excludes = new ArrayList();
			List formatters = new ArrayList();
			List streams = new ArrayList();
			try
			{
				foreach (string arg in args)
				{
					// Any argument without a leading dash is a file pattern, the same as
					// -includes.
					if (!arg.StartsWith("-"))
					{
						patterns.add(arg);
						continue;
					}
					int equals = arg.IndexOf('=');
					string name = equals < 0 ? arg.Substring(1) : arg.Substring(1, equals - 1);
					string value = equals < 0 ? "true" : arg.Substring(equals + 1);
					// "-threshold=4" gives name threshold and value 4; "-ignoreModifiers-" gives
					// name ignoreModifiers and value false; a bare "-ignoreRegions" gives value
					// true.
					if (equals < 0 && (name.EndsWith("+") || name.EndsWith("-")))
					{
						value = name.EndsWith("+") ? "true" : "false";
						name = name.Substring(0, name.Length - 1);
					}
					// Formatters, includes and excludes may be given several times and add up;
					// every other name is an option.
					List list = name == "formatter" ? formatters : name == "includes" ? patterns : name == "excludes" ? excludes : null;
					if (list != null)
					{
						list.add(value);
					}
					else
					{
						SetOption(options, name, value);
					}
				}
				if (patterns.isEmpty())
				{
					PrintUsage(output);
					// With no pattern at all, only the usage is printed, and the status is 0.
					return 0;
				}
				// All arguments are parsed before any file is found, so a bad option fails before
				// any file is read.
				List files = FindFiles(patterns, excludes);
				Checker checker = new Checker(CreateListener(formatters, streams, output), options);
				FileLoader loader = new FileLoader(new StreamLoader(checker));
				for (Iterator iterator = files.iterator(); iterator.hasNext(); )
				{
					loader.load((File) iterator.next());
				}
				return checker.check() ? 0 : 1;
			}
			catch (System.ArgumentException e)
			{
				output.println(e.Message);
				return 2;
			}
			catch (IOException e)
			{
				output.println(new java.lang.StringBuilder().append("Can't read ").append(e.Message).toString());
				return 2;
			}
			finally
			{
				// This runs after a return or a caught error as well, so file outputs opened by
				// CreateListener are closed on every path.
				for (Iterator iterator = streams.iterator(); iterator.hasNext(); )
				{
					((OutputStream) iterator.next()).close();
				}
			}
		}

		private static void SetOption(Options options, string name, string value)
		{
			Option option = Option.valueOf(name);
			// A null result from Option.valueOf counts as an unknown name.
			Guard.IsTrue(option != null, "Unknown option: -" + name);
			int number;
			bool isNumber = int.TryParse(value, out number);
			object setting;
			if (option == Option.THRESHOLD)
			{
				// A value that is not an integer, or is below 2, is rejected.
				Guard.IsTrue(isNumber && number >= 2, "The threshold must be an integer of at least 2: " + value);
				setting = java.lang.Integer.valueOf(number);
			}
			else if (option == Option.LANGUAGE || option == Option.DEFAULT_LANGUAGE)
			{
				Guard.IsTrue(Language.isValidLanguage(value), "Unknown language: " + value);
				setting = Language.valueOf(value);
			}
			else if (option == Option.IGNORE_BLOCKS)
			{
				int colon = value.IndexOf(':');
				Guard.IsTrue(colon > 0 && colon < value.Length - 1, "-ignoreBlocks takes START:END: " + value);
				// Repeated -ignoreBlocks arguments add up in one set. "BEGIN:END" splits at the
				// first colon, so the start marker can't hold a colon.
				Set blocks = (Set) options.getOption(option) ?? new HashSet();
				blocks.add(new BlockMarkers(value.Substring(0, colon), value.Substring(colon + 1)));
				setting = blocks;
			}
			else if (option == Option.FAIL_ON_DUPLICATION && isNumber)
			{
				setting = java.lang.Integer.valueOf(number);
			}
			else
			{
				// Only the exact strings true and false are accepted.
				Guard.IsTrue(value == "true" || value == "false", "-" + name + " is on (+) or off (-): " + value);
				setting = value == "true";
			}
			options.setOption(option, setting);
		}

		private static AuditListener CreateListener(List formatters, List streams, PrintStream output)
		{
			if (formatters.isEmpty())
			{
				// With no formatter given, a plain report goes to the output.
				formatters.add(AuditListenerFactory.PlainType);
			}
			CompositeAuditListener listener = new CompositeAuditListener();
			for (Iterator iterator = formatters.iterator(); iterator.hasNext(); )
			{
				string formatter = (string) iterator.next();
				int colon = formatter.IndexOf(':');
				string type = colon < 0 ? formatter : formatter.Substring(0, colon);
				Guard.IsTrue(AuditListenerFactory.IsKnownType(type), "Unknown formatter: " + type);
				// "xml" writes to the output; "xml:report.xml" writes to the file report.xml,
				// split at the first colon.
				OutputStream stream = colon < 0 ? new FlushingOutputStream(output) : new FileOutputStream(formatter.Substring(colon + 1));
				// The stream is recorded so that the finally block in Run closes it.
				streams.add(stream);
				listener.add(AuditListenerFactory.Create(type, stream, true));
			}
			return listener;
		}

		/// <summary> The files that each pattern matches from its base directory, less those that an exclude matches.</summary>
		private static List FindFiles(List patterns, List excludes)
		{
			List files = new ArrayList();
			for (Iterator iterator = patterns.iterator(); iterator.hasNext(); )
			{
				string pattern = (string) iterator.next();
				GlobPattern glob = new GlobPattern(pattern);
				FileFilter filter = new PathGlobFilter(glob);
				for (Iterator exclude = excludes.iterator(); exclude.hasNext(); )
				{
					// Each exclude wraps the filter so far, so every exclude applies to every
					// pattern.
					filter = new IncludeExcludeFilter(filter, new PathGlobFilter(new GlobPattern((string) exclude.next())));
				}
				bool found = Collect(glob.GetBaseDirectory().getPath(), glob, filter, files);
				// A pattern without * or ? must match at least one file; a wildcard pattern may
				// match none.
				Guard.IsTrue(found || pattern.IndexOfAny(new char[] { '*', '?' }) >= 0, "Can't read " + pattern + " (no such file)");
			}
			return files;
		}

		private static bool Collect(string path, GlobPattern glob, FileFilter filter, List files)
		{
			// An empty path lists the current directory. File.list returns null for a path that is
			// not a readable directory, and the loop allows for that.
			string[] names = new File(path.Length == 0 ? "." : path).list();
			// "src" gives the prefix "src/", and an empty path gives no prefix, so found paths
			// stay relative.
			string prefix = path.Length == 0 || path.EndsWith("/") ? path : path + "/";
			bool found = false;
			for (int i = 0; names != null && i < names.Length; i++)
			{
				File file = new File(prefix + names[i]);
				if (file.isDirectory())
				{
					// Descends only into directories that the glob accepts. A directory counts as
					// found only when something below it was added.
					found |= glob.Matches(file.getPath(), true) && Collect(file.getPath(), glob, filter, files);
				}
				else if (filter.accept(file))
				{
					files.add(file);
					found = true;
				}
			}
			return found;
		}

		private static void PrintUsage(PrintStream output)
		{
			output.println("Usage: simian [options] files...");
			output.println("Files are names or glob patterns: A.java, *.java, src/**/*.cs");
			output.println("Options: -threshold=N (at least 2, 6 when not given), -language=EXT, -defaultLanguage=EXT,");
			output.println("  -failOnDuplication[=PERCENT], -reportDuplicateText, -ignoreOverlappingBlocks, -ignoreRegions,");
			output.println("  -ignoreBlocks=START:END, -ignoreModifiers, -ignoreCurlyBraces, -includes=GLOB, -excludes=GLOB,");
			output.println("  -formatter=TYPE or -formatter=TYPE:FILE; -name+ turns an option on and -name- off");
			output.println("Formatters: plain, xml, emacs, vs, yaml");
			output.println("Languages: " + java.lang.Object.instancehelper_toString(Language.getValidLanguages()));
		}
	}
}
