/*
 * Buffers each set's blocks and forwards only those that have a non-overlapping partner, replaying
 * the set downstream in endSet. startSet is consumed here and reissued only when candidates exist.
 * A set whose blocks all overlap one another therefore reaches no downstream listener.
 */
using java.util;

namespace com.obnovan.simian
{
	internal sealed class OverlappingBlockFilter : DecoratorAuditListener
	{
		private int lineCount;

		private Set pendingBlocks;

		private Set candidateBlocks;

        public OverlappingBlockFilter(AuditListener al) : base(al)
        {
        }

		public override void startSet(int lineCount)
		{
			this.lineCount = lineCount;
			pendingBlocks = new HashSet();
			candidateBlocks = new HashSet();
		}

        public override void block(Block block)
		{
			Guard.NotNull(block, "block");
			for (Iterator it = pendingBlocks.iterator(); it.hasNext(); )
			{
				Block anotherBlock = (Block) it.next();
				if (!block.isOverlapping(anotherBlock))
				{
					candidateBlocks.add(block);
					candidateBlocks.add(anotherBlock);
					it.remove();
				}
			}
			// A block that overlaps every candidate, or arrives when there are none, waits in
			// pendingBlocks for a later block it does not overlap.
			if (!candidateBlocks.contains(block))
			{
				for (Iterator it = candidateBlocks.iterator(); it.hasNext(); )
				{
					if (block.isOverlapping((Block) it.next()))
						continue;
					candidateBlocks.add(block);
					return ;
				}
				pendingBlocks.add(block);
			}
		}

        public override void endSet(string text)
		{
			if (!candidateBlocks.isEmpty())
			{
				base.startSet(lineCount);
				for (Iterator it = candidateBlocks.iterator(); it.hasNext(); )
					base.block((Block) it.next());
				base.endSet(text);
			}
			candidateBlocks = null;
			pendingBlocks = null;
		}
	}
}
