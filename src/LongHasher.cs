/*
 * Folds a long into an int by XOR-ing its high 32 bits into its low 32 bits; for example, 2^32 + 2
 * gives 3.
 */
using System;
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal sealed class LongHasher : global::java.lang.Object
	{
		public static int Hash(long value)
		{
			return (int) (value ^ value >> 32);
		}
		
		internal LongHasher()
		{
		}
	}
}
