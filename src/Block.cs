/*
 * A line range in one source file that can be asked about subsumption and overlap with another
 * block.
 */
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	public interface Block
	{
		ns8.SourceFile getSourceFile();
		int getStartLineNumber();
		int getEndLineNumber();
		bool isSubsumed();
		bool isOverlapping(ns8.Block other);
	}
}
