/*
 * Reports each duplicate block as one line holding its file name and positions, and writes nothing
 * when a file has been processed.
 */
namespace com.obnovan.simian {
    using System.Runtime.CompilerServices;

internal sealed partial class EmacsListener : TextReport
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmacsListener(java.io.OutputStream output, bool includeHeader) : base(output, includeHeader) { }

		public override void fileProcessed(SourceFile sourceFile) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void block(Block block)
		{
			Guard.NotNull(block, "block");
			this.WriteLine(new java.lang.StringBuilder().append(@" ").append(block.getSourceFile().getFilename()).append(@":").append(block.getStartLineNumber()).append(@":1").append(@":").append(block.getEndLineNumber() + 1).append(@":1:").toString());
		}
	}
}
