/*
 * A CodeBlock covering two adjacent blocks, from the start line of top to the end line of bottom,
 * with their hashes combined by HashCombiner. Merge registers the new block as a parent of both
 * children. Detach and RejectChild undo those links from either side.
 */
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal sealed class MergedBlock : ns8.CodeBlock
	{
		private ns8.CodeBlock top;
		private ns8.CodeBlock bottom;
		
		public static ns8.CodeBlock Merge(ns8.CodeBlock previous, ns8.CodeBlock top, ns8.CodeBlock bottom)
		{
			ns8.Guard.NotNull(top, "top");
			ns8.Guard.NotNull(bottom, "bottom");
			// Previous links this block to the block merged just before it, so the new level forms
			// its own chain.
			ns8.MergedBlock merged = new ns8.MergedBlock(top.getSourceFile(), top.getStartLineNumber(), bottom.getEndLineNumber(), ns8.HashCombiner.Combine(top.GetHash(), bottom.GetHash()), previous, top, bottom);
			top.AddParent(merged);
			bottom.AddParent(merged);
			return merged;
		}
		
		private MergedBlock(ns8.SourceFile file, int startLineNumber, int endLineNumber, long hash, ns8.CodeBlock previous, ns8.CodeBlock top, ns8.CodeBlock bottom) : base(file, startLineNumber, endLineNumber, hash, previous)
		{
			this.top = top;
			this.bottom = bottom;
		}
		
		public override void  Detach()
		{
			base.Detach();
			// Each child is unlinked and its reference cleared, so a second Detach no longer
			// touches it.
			if (this.top != null)
			{
				this.top.RemoveParent(this);
				this.top = null;
			}
			
			if (this.bottom != null)
			{
				this.bottom.RemoveParent(this);
				this.bottom = null;
			}
		}
		
		protected internal override void  RejectChild(ns8.Block block)
		{
			ns8.Guard.NotNull(block, "block");
			// Top is checked first, so when top and bottom are the same block only top is cleared;
			// any other block is rejected through Guard.Fail.
			if (this.top == block)
			{
				this.top = null;
			}
			else if (this.bottom == block)
			{
				this.bottom = null;
			}
			else
			{
				ns8.Guard.Fail("Not a child");
			}
		}
	}
}
