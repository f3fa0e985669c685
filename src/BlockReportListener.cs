using java.lang;

namespace com.obnovan.simian
{
    internal sealed class BlockReportListener : TextReport
    {
        public override void fileProcessed(SourceFile sourceFile)
        {
        }

        public override void block(Block block)
        {
            Guard.A(block, "block");
            A(new StringBuilder().append(" Between lines ").append(block.getStartLineNumber()).append(" and ").append(block.getEndLineNumber()).append(" in ").append(block.getSourceFile().getFilename()).toString());
        }
    }
}
