using java.lang;

namespace com.obnovan.simian
{
    internal class FilteringDecorator : Object, ILineHandler
    {
        private ILineHandler enumerator;

        public FilteringDecorator(ILineHandler decorated)
		{
			Guard.NotNull(decorated, "decorated");
			enumerator = decorated;
		}

        public virtual void Handle(int num, HashingStringBuilder line)
		{
			enumerator.Handle(num, line);
		}
    }
}
