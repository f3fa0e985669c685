/*
 * Passes '{' and '}' with the given writer to the DelimiterFilter base and adds nothing else.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.obnovan.simian
{
	[SourceFile((string)null)]
	internal sealed class BraceDelimiter : DelimiterFilter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BraceDelimiter(ISourceWriter writer) : base('{', '}', writer)
		{
		}
	}
}
