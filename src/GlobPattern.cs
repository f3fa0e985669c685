/*
 * Converts a glob into an anchored, case-insensitive regular expression and records the literal
 * directory prefix before the first wildcard as a base directory. A single '*' or '?' stays within
 * one path segment, and '**' crosses separators and makes the pattern recursive. Either slash
 * matches both separators, and regex metacharacters are escaped.
 */
using java.io;
using java.lang;
using java.text;
using java.util.regex;

namespace com.obnovan.simian
{
	internal sealed class GlobPattern : Object
	{
		public File GetBaseDirectory()
		{
			return this.file;
		}

		public bool Matches(string path, bool isDir)
		{
			Guard.NotNull(path, "path");
			// Recursive patterns accept every directory, whatever the expression says.
			return this.regex.matcher(CharSequence.Cast(path)).matches() || isDir && this.recursive;
		}

        public GlobPattern(string globPattern)
		{
			Guard.NotNull(globPattern, "glob");
			int recursiveIdx = 0;
			StringBuilder buf = new StringBuilder();
			bool tillSlash = true;
			int prefixIdx = - 1;
			buf.append('^');
			StringCharacterIterator i = new StringCharacterIterator(globPattern);
			for (char c = i.first(); c != CharacterIterator.DONE; c = i.next())
			{
				switch (c)
				{
					case '*': 
                        if (i.next() == '*')
						{
							recursiveIdx = 1;
							buf.append(".*");
						}
						else
						{
							i.previous();
							buf.append("[^\\\\/]*");
						}
						tillSlash = false;
						break;

					case '?': 
						buf.append("[^\\\\/]");
						tillSlash = false;
						break;

					case '/': 
					case '\\': 
                        if (tillSlash)
						{
							prefixIdx = i.getIndex();
						}
						buf.append(REL_PATH);
						break;

					case '$': 
					case '(': 
					case ')': 
					case '+': 
					case '.': 
					case '[': 
					case ']': 
					case '^': 
					case '{': 
					case '|': 
					case '}': 
						buf.append('\\');
						buf.append(c);
						break;

					default: 
						buf.append(c);
						break;
				}
			}
			buf.append('$');
			file = new File(String.instancehelper_substring(globPattern, 0, prefixIdx + 1));
			regex = Pattern.compile(buf.toString(), Pattern.CASE_INSENSITIVE);
			recursive = recursiveIdx != 0;
		}

        private bool recursive;

		private const string REL_PATH = "(\\\\|/)";

        private File file;

        private Pattern regex;
	}
}
