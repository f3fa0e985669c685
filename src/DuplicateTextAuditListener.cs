/*
 * Replaces the text given to endSet with the source lines of the last block seen in the set,
 * reread from that block's file. block remembers each block before forwarding it, and endSet
 * clears it afterwards, so a set must report at least one block before it ends.
 */
using java.io;
using java.lang;

namespace com.obnovan.simian
{
    /// <summary> DecoratorAuditListener that passes the text of the found
    /// duplicate to endSet.
    /// </summary>
    internal sealed class DuplicateTextAuditListener : DecoratorAuditListener
    {
        private Block lastBlock;

        internal DuplicateTextAuditListener(AuditListener al) : base(al)
        {
        }

        private string readBlockText()
        {
            LineNumberReader reader = new LineNumberReader(new FileReader(this.lastBlock.getSourceFile().getFilename()));
            try
            {
                string line = "";
                while (reader.getLineNumber() < this.lastBlock.getStartLineNumber())
                {
                    line = reader.readLine();
                }
                StringBuilder text = new StringBuilder();
                text.append(line).append("\n");
                while (reader.getLineNumber() < this.lastBlock.getEndLineNumber())
                {
                    text.append(reader.readLine()).append("\n");
                }
                return text.toString();
            }
            finally
            {
                reader.close();
            }
        }

        public override void block(Block block)
        {
            this.lastBlock = block;
            base.block(block);
        }

        public override void endSet(string name)
        {
            try
            {
                base.endSet(readBlockText());
            }
            catch (IOException ex)
            {
                Guard.Rethrow(ex);
            }
            finally
            {
                this.lastBlock = null;
            }
        }
    }
}
