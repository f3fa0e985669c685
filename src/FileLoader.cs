namespace com.obnovan.simian
{
	using java.io;

	public sealed class FileLoader : global::java.lang.Object
	{
		private StreamLoader streamLoader;

		public void load(File f)
		{
			Guard.A(f, "file");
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
			Guard.A(str, "filename");
			load(new File(str));
		}

		public FileLoader(global::com.obnovan.simian.StreamLoader sl)
		{
			Guard.A(sl, "streamLoader");
			streamLoader = sl;
		}

		public void load(global::java.io.File[] farr)
		{
			Guard.A(farr, "files");
			for (int i = 0; i < farr.Length; i++)
			{
				load(farr[i]);
			}
		}

		public void load(string[] strarr)
		{
			Guard.A(strarr, "filenames");
			for (int i = 0; i < strarr.Length; i++)
			{
				load(strarr[i]);
			}
		}
	}
}
