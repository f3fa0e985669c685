using java.util;

namespace com.obnovan.simian
{
	internal sealed class OverlappingBlockFilter : DecoratorAuditListener
	{
		private int set;

		private Set pendingBlocks;

		private Set candidateBlocks;

        public OverlappingBlockFilter(AuditListener al) : base(al)
        {
        }

		public override void startSet(int i)
		{
			set = i;
			pendingBlocks = new HashSet();
			candidateBlocks = new HashSet();
		}

        public override void block(Block block_0)
		{
			Guard.NotNull(block_0, "block");
			for (Iterator it = pendingBlocks.iterator(); it.hasNext(); )
			{
				Block anotherBlock = (Block) it.next();
				if (!block_0.isOverlapping(anotherBlock))
				{
					candidateBlocks.add(block_0);
					candidateBlocks.add(anotherBlock);
					it.remove();
				}
			}
			if (!candidateBlocks.contains(block_0))
			{
				for (Iterator it = candidateBlocks.iterator(); it.hasNext(); )
				{
					if (block_0.isOverlapping((Block) it.next()))
						continue;
					candidateBlocks.add(block_0);
					return ;
				}
				pendingBlocks.add(block_0);
			}
		}

        public override void endSet(string str)
		{
			if (!candidateBlocks.isEmpty())
			{
				base.startSet(set);
				for (Iterator it = candidateBlocks.iterator(); it.hasNext(); )
					base.block((Block) it.next());
				base.endSet(str);
			}
			candidateBlocks = null;
			pendingBlocks = null;
		}
	}
}
