/*
 * Turns assembler-style source into a token stream for an ISourceWriter. ParseLines pulls
 * continuation-joined, uppercased logical lines from a LogicalLineReader and, for each one, writes
 * the line number, the line's tokens and an end marker. A line starting with "*" or "//" becomes a
 * single comment. Any other line is split into blank-separated fields: the first (the label) is
 * dropped, the second is sent as a keyword name, the operands are broken at commas and
 * parentheses, and whatever follows is sent as a comment. The helper methods share one
 * CharacterIterator per line, and each starts where the previous one stopped.
 */
using System;
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal sealed class Asm390Parser : global::java.lang.Object, ns8.IParser
	{
		/// <summary>
		/// Destination for every token; set once by the constructor, which rejects null.
		/// </summary>
		private ns8.ISourceWriter writer;
		
		public int ParseLines(ns8.LogicalLineReader reader)
		{
			while (true)
			{
				string line = reader.ReadLogicalLine();
				if (line == null)
				{
					break;
				}
				
				this.writer.EmitInteger(reader.GetLineNumber());
				this.ParseLine(line);
				this.writer.EmitEnd();
			}
			// A null read leaves the count unchanged, so this returns the first physical line
			// number of the last logical line read, or 0 when the input had no lines.
			return reader.GetLineNumber();
		}
		
		private void ParseLine(string line)
		{
			// IsComment emits the comment text itself as a side effect, so the line must not be
			// processed any further.
			if (this.IsComment(line))
				return ;
			
			java.text.StringCharacterIterator iterator = new java.text.StringCharacterIterator(line);
			iterator.first();
			this.SkipLabel(iterator);
			this.EmitOperation(iterator);
			this.EmitOperands(iterator);
			// After EmitOperands the iterator stands on the first non-blank after the operands, so
			// everything from that index on is the remarks.
			this.EmitRemarks(line, iterator.getIndex());
		}
		
		private bool IsComment(string line)
		{
			return this.IsStarComment(line) || this.IsSlashComment(line);
		}
		
		private void SkipLabel(java.text.CharacterIterator iterator)
		{
			this.ReadField(iterator);
		}
		
		private void EmitOperation(java.text.CharacterIterator iterator)
		{
			string operation = this.ReadField(iterator);
			if (operation != null)
			{
				this.writer.EmitName(operation, ISourceWriter.KindKeyword);
			}
		}
		
		private void EmitOperands(java.text.CharacterIterator iterator)
		{
			java.lang.StringBuilder buffer = new java.lang.StringBuilder();
			bool quoted = false;
			int depth = 0;
			int ch = iterator.current();
			int last = 32;
			while (true)
			{
				if (ch == java.text.CharacterIterator.DONE)
				{
					break;
				}
				
				// An unquoted blank outside parentheses ends the operand field; inside parentheses
				// a blank only separates operands.
				if (!quoted && ch == 32 && depth == 0)
				{
					break;
				}
				
				bool separated = false;
				switch (ch)
				{
					case 32: 
					{
						if (!quoted)
						{
							this.FlushOperand(buffer, iterator);
							// FlushOperand has already skipped the blanks; stepping back one lets
							// the next() at the end of the loop land on the first non-blank
							// instead of passing over it.
							iterator.previous();
							separated = true;
						}
						break;
					}
					
					case 40: 
					{
						if (!quoted)
						{
							this.FlushOperand(buffer, iterator);
							this.writer.EmitChar((char) ch);
							depth++;
							separated = true;
						}
						break;
					}
					
					case 41: 
					{
						if (!quoted)
						{
							this.FlushOperand(buffer, iterator);
							this.writer.EmitChar((char) ch);
							depth--;
							// A stray closing parenthesis cannot drive the depth below zero.
							if (depth < 0)
							{
								depth = 0;
							}
							separated = true;
						}
						break;
					}
					
					case 39: 
					{
						// An apostrophe toggles quoting, except that one directly after 'L' does
						// not open a quote; in both cases it stays in the operand text.
						if (quoted || last != 76)
						{
							quoted = !quoted;
						}
						break;
					}
					
					case 44: 
					{
						if (!quoted)
						{
							this.FlushOperand(buffer, iterator);
							this.writer.EmitChar((char) ch);
							separated = true;
						}
						break;
					}
				}
				
				if (!separated)
				{
					buffer.append((char) ch);
				}
				last = ch;
				ch = iterator.next();
			}
			// Writes the operand still pending when the field ends or the line runs out.
			this.FlushOperand(buffer, iterator);
		}
		
		private void EmitRemarks(string line, int index)
		{
			if (index < java.lang.String.instancehelper_length(line))
			{
				this.writer.EmitComment(java.lang.String.instancehelper_substring(line, index));
			}
		}
		
		private string ReadField(java.text.CharacterIterator iterator)
		{
			java.lang.StringBuilder buffer = new java.lang.StringBuilder();
			int ch = iterator.current();
			while (true)
			{
				if (ch == java.text.CharacterIterator.DONE || ch == 32)
				{
					break;
				}
				
				buffer.append((char) ch);
				ch = iterator.next();
			}
			this.SkipSpaces(iterator);
			// Null for an empty field. For example, for a line starting with blanks such as "  LA
			// R1,X", the label read finds nothing, skips the blanks, and the next read returns
			// "LA".
			return buffer.length() > 0?buffer.toString():null;
		}
		
		private void FlushOperand(java.lang.StringBuilder buffer, java.text.CharacterIterator iterator)
		{
			if (buffer.length() > 0)
			{
				this.writer.WriteStatement(buffer.toString());
				buffer.setLength(0);
			}
			this.SkipSpaces(iterator);
		}
		
		private void SkipSpaces(java.text.CharacterIterator iterator)
		{
			int ch = iterator.current();
			while (true)
			{
				if (ch != 32)
				{
					break;
				}
				ch = iterator.next();
			}
		}
		
		private bool IsStarComment(string line)
		{
			if (java.lang.String.instancehelper_startsWith(line, "*"))
			{
				this.writer.EmitComment(java.lang.String.instancehelper_substring(line, 1));
				return true;
			}
			return false;
		}
		
		private bool IsSlashComment(string line)
		{
			if (java.lang.String.instancehelper_startsWith(line, "//"))
			{
				this.writer.EmitComment(java.lang.String.instancehelper_substring(line, 2));
				return true;
			}
			return false;
		}
		
		public Asm390Parser(ns8.ISourceWriter writer)
		{
			ns8.Guard.NotNull(writer, "writer");
			this.writer = writer;
		}
		
		public int parse(java.io.Reader reader)
		{
			return this.ParseLines(new ns8.LogicalLineReader(reader));
		}
	}
}
