/*
 * Opens files from disk as text and hands each one, under its absolute path, to a StreamLoader.
 * The string and array overloads all end up in load(File).
 */
namespace com.obnovan.simian
{
	using java.io;

	public sealed class FileLoader : global::java.lang.Object
	{
		private StreamLoader streamLoader;

		public void load(File file)
		{
			Guard.NotNull(file, "file");
			global::java.io.BufferedReader bufferedReader = new BufferedReader(new FileReader(file));
			// The finally closes the reader even when loading throws.
			try
			{
				streamLoader.load(file.getAbsolutePath(), bufferedReader);
			}
			finally
			{
				bufferedReader.close();
			}
		}

		public void load(string filename)
		{
			Guard.NotNull(filename, "filename");
			load(new File(filename));
		}

		public FileLoader(global::com.obnovan.simian.StreamLoader streamLoader)
		{
			Guard.NotNull(streamLoader, "streamLoader");
			this.streamLoader = streamLoader;
		}

		public void load(global::java.io.File[] files)
		{
			Guard.NotNull(files, "files");
			// Files load in array order, and an exception from one file ends the loop, so the
			// files after it are not loaded.
			for (int i = 0; i < files.Length; i++)
			{
				load(files[i]);
			}
		}

		public void load(string[] filenames)
		{
			Guard.NotNull(filenames, "filenames");
			for (int i = 0; i < filenames.Length; i++)
			{
				load(filenames[i]);
			}
		}
	}
}
