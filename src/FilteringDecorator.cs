/*
 * Base for line filters: passes each line and its number to the wrapped handler unless a subclass
 * override withholds it.
 */
using java.lang;

namespace com.obnovan.simian
{
    internal class FilteringDecorator : Object, ILineHandler
    {
        private ILineHandler decorated;

        public FilteringDecorator(ILineHandler decorated)
		{
			Guard.NotNull(decorated, "decorated");
			this.decorated = decorated;
		}

        public virtual void Handle(int lineNumber, HashingStringBuilder line)
		{
			decorated.Handle(lineNumber, line);
		}
    }
}
