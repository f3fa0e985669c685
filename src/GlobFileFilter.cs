/*
 * Abstract file filter that leaves accept to subclasses and gives them path matching and a base
 * directory from a shared glob pattern. Its text form is the pattern's text form.
 */
using java.io;
using java.lang;

namespace com.obnovan.simian
{
	internal abstract class GlobFileFilter : Object, FileFilter
	{
		public abstract bool accept(File file);

        private GlobPattern glob;

        public GlobFileFilter(GlobPattern glob)
		{
			Guard.NotNull(glob, "glob");
			this.glob = glob;
		}

        public virtual File GetBaseDirectory()
		{
			return glob.GetBaseDirectory();
		}

        protected internal virtual bool MatchesPath(string path, bool isDirectory)
		{
			return glob.Matches(path, isDirectory);
		}

		public override string toString()
		{
			return Object.instancehelper_toString(glob);
		}
	}
}
