/*
 * Each check throws its own exception type: NullPointerException for a null value,
 * ArgumentException for a false condition, and InvalidOperationException for Fail and for a
 * rethrown IOException, which is kept as the inner exception.
 */
using System.Runtime.CompilerServices;

namespace com.obnovan.simian
{
	/// <summary> Checks of arguments and states: each throws when what it checks doesn't hold.</summary>
	internal sealed class Guard : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Guard()
		{
			Fail("Constructor should not be called");
		}

		public static void NotNull(object value, string name)
		{
			if (value == null)
			{
				throw new java.lang.NullPointerException(name);
			}
		}

		public static void IsTrue(bool condition, string message)
		{
			if (!condition)
			{
				// Program.Run catches this type, prints the message and exits with status 2.
				throw new System.ArgumentException(message);
			}
		}

		public static void Fail(string message)
		{
			throw new System.InvalidOperationException(message);
		}

		public static void Rethrow(java.io.IOException exception)
		{
			throw new System.InvalidOperationException(exception.Message, exception);
		}
	}
}
