namespace com.obnovan.simian
{
	using java.io;

	public sealed class FileLoader : global::java.lang.Object
	{
		private StreamLoader streamLoader;

		public void load(File f)
		{
			Guard.NotNull(f, "file");
			global::java.io.BufferedReader bufferedReader = new BufferedReader(new FileReader(f));
			try
			{
				streamLoader.load(f.getAbsolutePath(), bufferedReader);
			}
			finally
			{
				bufferedReader.close();
			}
		}

		public void load(string str)
		{
			Guard.NotNull(str, "filename");
			load(new File(str));
		}

		public FileLoader(global::com.obnovan.simian.StreamLoader sl)
		{
			Guard.NotNull(sl, "streamLoader");
			streamLoader = sl;
		}

		public void load(global::java.io.File[] farr)
		{
			Guard.NotNull(farr, "files");
			for (int i = 0; i < farr.Length; i++)
			{
				load(farr[i]);
			}
		}

		public void load(string[] strarr)
		{
			Guard.NotNull(strarr, "filenames");
			for (int i = 0; i < strarr.Length; i++)
			{
				load(strarr[i]);
			}
		}
	}
}
