/*
 * Reads a character source and returns an int; Asm390Parser returns a line number.
 */
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	public interface IParser
	{
		int parse(java.io.Reader reader);
	}
}
