/*
 * Sink for parsed tokens, called line by line by parsers. The Kind constants classify the names
 * passed to EmitName, and Asm390Parser ends each logical line with EmitEnd.
 */
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	public interface ISourceWriter
	{
		public const int KindNone = 0;
		public const int KindFunction = 1;
		public const int KindVariable = 2;
		public const int KindConstant = 3;
		public const int KindType = 4;
		public const int KindKeyword = 5;
		
		void  EmitInteger(int value);
		void  EmitDouble(double value);
		void  EmitName(string text, int kind);
		void  EmitTextChar(string text, char quote);
		void  EmitComment(string text);
		void  EmitChar(char ch);
		void  WriteStatement(string text);
		void  EmitEnd();
	}
}
