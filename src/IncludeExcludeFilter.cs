/*
 * Accepts a file only when the include filter accepts it and the exclude filter does not, so
 * exclusion wins when both match.
 */
namespace com.obnovan.simian
{
	using java.io;

	internal sealed class IncludeExcludeFilter : global::java.lang.Object, global::java.io.FileFilter
	{
		private FileFilter includes;

		private FileFilter excludes;

		public IncludeExcludeFilter(FileFilter includes, FileFilter excludes)
		{
			Guard.NotNull(includes, "includes");
			Guard.NotNull(excludes, "excludes");
			this.includes = includes;
			this.excludes = excludes;
		}

		public bool accept(File file)
		{
			return includes.accept(file) && !excludes.accept(file);
		}
	}
}
