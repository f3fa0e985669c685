/*
 * Reports each duplicate block as one compiler-style warning line, while TextReport, given the
 * stream and header flag, does the rest; per-file notifications print nothing.
 */
namespace com.obnovan.simian {
    using System.Runtime.CompilerServices;

internal sealed partial class VisualStudioListener : TextReport
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VisualStudioListener(java.io.OutputStream output, bool includeHeader) : base(output, includeHeader) { }

		public override void fileProcessed(SourceFile sourceFile) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void block(Block block)
		{
			Guard.NotNull(block, "block");
			int startLine = block.getStartLineNumber();
			this.WriteLine(new java.lang.StringBuilder().append(block.getSourceFile().getFilename()).append(@"(").append(startLine).append(@"): warning DUP0001: Between lines ").append(startLine).append(@" and ").append(block.getEndLineNumber()).toString());
		}
	}
}
