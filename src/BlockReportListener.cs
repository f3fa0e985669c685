/*
 * A text report that writes one line per reported block, giving its line range and file, and
 * writes nothing when a file finishes.
 */
using java.lang;

namespace com.obnovan.simian
{
    internal sealed class BlockReportListener : TextReport
    {
        public BlockReportListener(java.io.OutputStream output, bool includeHeader) : base(output, includeHeader)
        {
        }

        /// <summary>
        /// Left empty so that no per-file output is written.
        /// </summary>
        public override void fileProcessed(SourceFile sourceFile)
        {
        }

        public override void block(Block block)
        {
            Guard.NotNull(block, "block");
            WriteLine(new StringBuilder().append(" Between lines ").append(block.getStartLineNumber()).append(" and ").append(block.getEndLineNumber()).append(" in ").append(block.getSourceFile().getFilename()).toString());
        }
    }
}
