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

        public virtual void startCheck(Options o)
        {
            this.listener.startCheck(o);
        }

        public virtual void fileProcessed(SourceFile sf)
        {
            this.listener.fileProcessed(sf);
        }

        public virtual void startSet(int i)
        {
            this.listener.startSet(i);
        }

        public virtual void block(Block b)
        {
            this.listener.block(b);
        }

        public virtual void endSet(string str)
        {
            this.listener.endSet(str);
        }

        public virtual void endCheck(CheckSummary cs)
        {
            this.listener.endCheck(cs);
        }
    }
}
