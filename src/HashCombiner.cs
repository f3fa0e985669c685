/*
 * Static helper that folds a value into a running hash as hash times 31 plus value, so Combine(97,
 * 98) gives 3105.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.obnovan.simian
{
	[SourceFile((string)null)]
	internal sealed class HashCombiner : java.lang.Object
	{
		private const int Multiplier = 31;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private HashCombiner()
		{
			Guard.Fail("Constructor should not be called");
		}

		public static long Combine(long hash, long value)
		{
			return Multiplier * hash + value;
		}
	}
}
