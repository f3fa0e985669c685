using java.io;
using java.lang;

namespace com.obnovan.simian
{
	internal abstract class GlobFileFilter : Object, FileFilter
	{
		public abstract bool accept(File p0);

        private GlobPattern glb;

        public GlobFileFilter(GlobPattern glob)
		{
			Guard.NotNull(glob, "glob");
			this.glb = glob;
		}

        public virtual File GetBaseDirectory()
		{
			return glb.GetBaseDirectory();
		}

        protected internal virtual bool MatchesPath(string path, bool dirIdx)
		{
			sbyte dirInd = !dirIdx?(sbyte) 0:(sbyte) 1;
			return glb.Matches(path, dirInd != (sbyte)0);
		}

		public override string toString()
		{
			return Object.instancehelper_toString(glb);
		}
	}
}
