/*
 * Reads fixed-format COBOL source one line at a time. It skips lines whose column-7 indicator is
 * '*' or '/', and cuts each other line to columns 8–72, drops one trailing period, uppercases it
 * and trims it.
 */
namespace com.obnovan.simian
{
	using System;

	public class CobolLineReader : java.lang.Object
	{
		private global::java.io.LineNumberReader reader;

		private int lineNumber;

		public CobolLineReader(global::java.io.Reader reader)
		{
			this.reader = new global::java.io.LineNumberReader(reader);
		}

		public virtual string readLine()
		{
			string text = reader.readLine();
			if (text == null)
			{
				return null;
			}
			lineNumber = reader.getLineNumber();
			while (true)
			{
				// A line of six or fewer characters comes back as an empty string instead of being
				// skipped.
				if (text.Length <= 6)
				{
					text = "";
					break;
				}
				char indicator = text[6];
				if (indicator != '*' && indicator != '/')
				{
					if (text.Length >= 7)
					{
						text = text.Substring(7, Math.Min(72, text.Length) - 7);
					}
					if (text.EndsWith(".", StringComparison.Ordinal))
					{
						text = text.Substring(0, text.Length - 1);
					}
					text = text.ToUpper();
					text = text.Trim();
					break;
				}
				text = reader.readLine();
				lineNumber = reader.getLineNumber();
				if (text == null)
					break;
			}
			return text;
		}

		public virtual int getLineNumber()
		{
			return lineNumber;
		}
	}
}
