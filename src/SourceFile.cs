namespace com.obnovan.simian
{
	/// <summary> A file of a check: its name, its line counts once loaded, and whether it holds a duplicate.</summary>
	public sealed class SourceFile : java.lang.Object
	{
		private string filename;

		private int rawLineCount;

		private int significantLineCount;

		private bool loaded;

		private bool duplicate;

		public SourceFile(string filename)
		{
			Guard.NotNull(filename, "filename");
			this.filename = filename;
		}

		public string getFilename()
		{
			return filename;
		}

		public int getRawLineCount()
		{
			return rawLineCount;
		}

		public int getSignificantLineCount()
		{
			return significantLineCount;
		}

		/// <summary> The extension of the file's name, or an empty string.</summary>
		internal string GetExtension()
		{
			int dot = filename.LastIndexOf('.');
			// The text after the last dot: "a.tar.gz" gives "gz", and "a." gives an empty string.
			return dot < 0 ? "" : filename.Substring(dot + 1);
		}

		/// <summary> Records the line counts of the loaded file.</summary>
		internal void SetLineCounts(int rawLines, int significantLines)
		{
			rawLineCount = rawLines;
			significantLineCount = significantLines;
			// Until this runs, both counts read 0 and IsLoaded is false.
			loaded = true;
		}

		internal bool IsLoaded()
		{
			return loaded;
		}

		internal void MarkDuplicate()
		{
			// Only ever set, never cleared.
			duplicate = true;
		}

		internal bool HasDuplicate()
		{
			return duplicate;
		}
	}
}
