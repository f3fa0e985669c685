// Stand-in for java.io of IKVM's OpenJDK class library (IKVM is not served here): readers, streams and files that
// the project and its start call, on System.IO. Text is read and written as UTF-8.
namespace java.io
{
	using System.IO;
	using System.Text;

	public class IOException : global::System.IO.IOException
	{
		public IOException(string message) : base(message) { }
	}

	public class FileNotFoundException : IOException
	{
		public FileNotFoundException(string message) : base(message) { }
	}

	public interface FileFilter
	{
		bool accept(File file);
	}

	public class File : java.lang.Object
	{
		private string path;

		public File(string path)
		{
			// Backslashes count as separators on every platform here, while Java on Unix-like
			// systems keeps them as plain characters; doubled separators inside the path are not
			// collapsed as Java's File does.
			while (path.Length > 1 && (path.EndsWith("/") || path.EndsWith("\\")))
				path = path.Substring(0, path.Length - 1);
			this.path = path;
		}

		public string getPath()
		{
			return path;
		}

		public string getAbsolutePath()
		{
			return Path.GetFullPath(path.Length == 0 ? "." : path);
		}

		public bool isDirectory()
		{
			return Directory.Exists(path);
		}

		/// <summary>The names in this directory, in order, or null when it is not one.</summary>
		public string[] list()
		{
			if (!isDirectory())
				return null;
			string[] names = Directory.GetFileSystemEntries(path);
			for (int i = 0; i < names.Length; i++)
				names[i] = Path.GetFileName(names[i]);
			// Sorted by ordinal name here; Java's File.list promises no order.
			global::System.Array.Sort(names, global::System.StringComparer.Ordinal);
			return names;
		}
	}

	public abstract class Reader : java.lang.Object
	{
		public abstract int read();

		public virtual void close()
		{
		}
	}

	public class InputStreamReader : Reader
	{
		private InputStream input;
		private Decoder decoder = Encoding.UTF8.GetDecoder();
		private char[] chars = new char[2];
		private int count;
		private int index;

		public InputStreamReader(InputStream input)
		{
			this.input = input;
		}

		public override int read()
		{
			while (index == count)
			{
				int b = input.read();
				if (b < 0)
					return -1;
				count = decoder.GetChars(new byte[] { (byte) b }, 0, 1, chars, 0);
				index = 0;
			}
			return chars[index++];
		}
	}

	public class FileReader : Reader
	{
		private TextReader reader;

		public FileReader(File file) : this(file.getPath())
		{
		}

		public FileReader(string name)
		{
			try
			{
				reader = new StreamReader(name, Encoding.UTF8);
			}
			catch (global::System.Exception e) when (e is global::System.IO.IOException || e is global::System.UnauthorizedAccessException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}

		public override int read()
		{
			return reader.Read();
		}

		public override void close()
		{
			reader.Dispose();
		}
	}

	/// <summary>Reads lines that end at \n, \r\n or \r.</summary>
	public class BufferedReader : Reader
	{
		private Reader input;
		private bool skipLineFeed;

		public BufferedReader(Reader input)
		{
			this.input = input;
		}

		public override int read()
		{
			int c = input.read();
			if (skipLineFeed && c == '\n')
				c = input.read();
			skipLineFeed = false;
			return c;
		}

		public virtual string readLine()
		{
			int c = read();
			if (c < 0)
				return null;
			StringBuilder line = new StringBuilder();
			for (; c >= 0 && c != '\n' && c != '\r'; c = input.read())
				line.Append((char) c);
			skipLineFeed = c == '\r';
			return line.ToString();
		}

		public override void close()
		{
			input.close();
		}
	}

	/// <summary>
	/// Only readLine counts lines here; Java's LineNumberReader also counts line ends taken through
	/// read().
	/// </summary>
	public class LineNumberReader : BufferedReader
	{
		private int lineNumber;

		public LineNumberReader(Reader input) : base(input)
		{
		}

		public override string readLine()
		{
			string line = base.readLine();
			if (line != null)
				lineNumber++;
			return line;
		}

		public int getLineNumber()
		{
			return lineNumber;
		}
	}

	public abstract class InputStream : java.lang.Object
	{
		public abstract int read();
	}

	public abstract class OutputStream : java.lang.Object
	{
		public abstract void write(int b);

		public virtual void write(byte[] bytes, int offset, int length)
		{
			for (int i = 0; i < length; i++)
				write(bytes[offset + i]);
		}

		public virtual void flush()
		{
		}

		public virtual void close()
		{
		}
	}

	public class FileOutputStream : OutputStream
	{
		private Stream stream;

		public FileOutputStream(string name)
		{
			try
			{
				stream = new FileStream(name, FileMode.Create, FileAccess.Write);
			}
			catch (global::System.Exception e) when (e is global::System.IO.IOException || e is global::System.UnauthorizedAccessException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
		}

		/// <summary>As Java's FileOutputStream over a file descriptor: standard output for System.out.</summary>
		internal FileOutputStream(Stream stream)
		{
			this.stream = stream;
		}

		public override void write(int b)
		{
			stream.WriteByte((byte) b);
		}

		public override void write(byte[] bytes, int offset, int length)
		{
			stream.Write(bytes, offset, length);
		}

		public override void flush()
		{
			stream.Flush();
		}

		public override void close()
		{
			stream.Dispose();
		}
	}

	public class FilterOutputStream : OutputStream
	{
		protected OutputStream @out;

		public FilterOutputStream(OutputStream output)
		{
			@out = output;
		}

		public override void write(int b)
		{
			@out.write(b);
		}

		public override void write(byte[] bytes, int offset, int length)
		{
			// Passes the whole array to the wrapped stream; Java's FilterOutputStream writes it
			// one byte at a time through write(int).
			@out.write(bytes, offset, length);
		}

		public override void flush()
		{
			@out.flush();
		}

		public override void close()
		{
			flush();
			@out.close();
		}
	}

	/// <summary>Prints text as UTF-8; println ends the line as the platform does; close() closes what it wraps.</summary>
	public class PrintStream : FilterOutputStream
	{
		public PrintStream(OutputStream output) : base(output)
		{
		}

		public void print(string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text ?? "null");
			// Write errors surface here as exceptions; Java's PrintStream never throws them and
			// only records them for checkError().
			write(bytes, 0, bytes.Length);
		}

		public void println(string text)
		{
			print(text + global::System.Environment.NewLine);
		}
	}
}
