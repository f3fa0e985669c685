/*
 * Forwards every audit event unchanged to the listener given at construction, which must not be
 * null. Subclasses override single events to observe, alter or withhold them, and call the base
 * method to pass an event on. An override that skips the base call drops that event for the rest
 * of the chain.
 */
using java.lang;

namespace com.obnovan.simian
{
    /// <summary> An implementation of an AuditListener that decorates
    /// another AuditListener.
    /// </summary>
    public class DecoratorAuditListener : Object, AuditListener
    {
        private AuditListener listener;

        public DecoratorAuditListener(AuditListener listener)
        {
            Guard.NotNull(listener, "listener");
            this.listener = listener;
        }

        public virtual void startCheck(Options options)
        {
            this.listener.startCheck(options);
        }

        public virtual void fileProcessed(SourceFile sourceFile)
        {
            this.listener.fileProcessed(sourceFile);
        }

        public virtual void startSet(int lineCount)
        {
            this.listener.startSet(lineCount);
        }

        public virtual void block(Block block)
        {
            this.listener.block(block);
        }

        public virtual void endSet(string text)
        {
            this.listener.endSet(text);
        }

        public virtual void endCheck(CheckSummary summary)
        {
            this.listener.endCheck(summary);
        }
    }
}
