/*
 * Accepts a file when its path matches the glob, always treating it as a file, so the recursive
 * directory rule never applies.
 */
using java.io;

namespace com.obnovan.simian
{
    internal sealed class PathGlobFilter : GlobFileFilter
    {
        public PathGlobFilter(GlobPattern glob)
            : base(glob)
        {
        }

        public override bool accept(File file)
        {
            Guard.NotNull(file, "file");
            return base.MatchesPath(file.getPath(), false);
        }
    }
}
