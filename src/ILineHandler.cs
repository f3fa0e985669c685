/*
 * Receives each line, with its number, as a HashingStringBuilder.
 */
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	public interface ILineHandler
	{
		void  Handle(int lineNumber, ns8.HashingStringBuilder line);
	}
}
