/*
 * Reads fixed-column source as logical lines. A physical line whose column 72 is not blank
 * continues on the next line, and text past column 71 is dropped. Continuation lines lose their
 * first 15 columns, and each piece is right-trimmed and uppercased before being joined.
 * GetLineNumber reports the physical line on which the latest logical line began.
 */
using System;
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal sealed class LogicalLineReader : global::java.lang.Object
	{
		private java.io.LineNumberReader reader;
		private int lineNumber;
		
		public LogicalLineReader(java.io.Reader reader)
		{
			this.reader = new java.io.LineNumberReader(reader);
		}
		
		public string ReadLogicalLine()
		{
			java.lang.StringBuilder buffer = new java.lang.StringBuilder();
			
			string line = this.reader.readLine();
			if (line == null)
			{
				return null;
			}
			else
			{
				this.lineNumber = this.reader.getLineNumber();
				
				int continued = 0;
				while (true)
				{
					int continues = 0;
					if (java.lang.String.instancehelper_length(line) > 71)
					{
						// For example, an 80-character line with 'X' at index 71 keeps indexes 0
						// to 70 and asks for another line; a blank at index 71 ends the logical
						// line.
						continues = java.lang.String.instancehelper_charAt(line, 71) == ' '?0:1;
						line = java.lang.String.instancehelper_substring(line, 0, 71);
					}
					
					if (continued != 0)
					{
						// A continuation line shorter than 15 characters contributes nothing.
						line = java.lang.String.instancehelper_substring(line, java.lang.Math.min(15, java.lang.String.instancehelper_length(line)));
					}
					
					this.AppendUpperTrimmed(buffer, line);
					continued = continues;
					if (continued == 0)
					{
						break;
					}
					
					line = this.reader.readLine();
					if (line == null)
					{
						// If the input ends in the middle of a continuation, the reader returns
						// what it has gathered so far.
						break;
					}
				}
				
				return buffer.toString();
			}
		}
		
		public int GetLineNumber()
		{
			return this.lineNumber;
		}
		
		private void AppendUpperTrimmed(java.lang.StringBuilder buffer, string line)
		{
			java.text.StringCharacterIterator iterator = new java.text.StringCharacterIterator(line);
			int remaining = iterator.last();
			while (true)
			{
				// Steps back from the end over trailing blanks; only the space character counts as
				// a blank.
				if (remaining == java.text.CharacterIterator.DONE || remaining != 32)
				{
					break;
				}
				remaining = iterator.previous();
			}
			
			// For an empty string, last() already returns DONE, so nothing is appended.
			if (iterator.current() != java.text.CharacterIterator.DONE)
			{
				// Number of characters up to and including the last non-blank; they are copied
				// from the start, uppercased.
				remaining = iterator.getIndex() + 1;
				int ch = iterator.first();
				while (true)
				{
					if (remaining <= 0)
					{
						break;
					}
					
					buffer.append(java.lang.Character.toUpperCase((char) ch));
					ch = iterator.next();
					remaining -= 1;
				}
			}
		}
	}
}
