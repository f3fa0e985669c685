/*
 * Maps a long to an int hash; LongHashBase uses it to choose slots.
 */
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	public interface IHashFunction
	{
		int ComputeHash(long value);
	}
}
