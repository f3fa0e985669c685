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
			ns8.MergedBlock merged = new ns8.MergedBlock(((ns8.Block) top).getSourceFile(), ((ns8.Block) top).getStartLineNumber(), ((ns8.Block) bottom).getEndLineNumber(), ns8.HashCombiner.Combine(top.GetHash(), bottom.GetHash()), previous, top, bottom);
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
			if ((object) this.top != null)
			{
				this.top.RemoveParent((ns8.Block) this);
				this.top = null;
			}
			
			if ((object) this.bottom != null)
			{
				this.bottom.RemoveParent((ns8.Block) this);
				this.bottom = null;
			}
		}
		
		protected internal override void  RejectChild(ns8.Block block)
		{
			ns8.Guard.NotNull(block, "block");
			if ((object) this.top == (object) block)
			{
				this.top = null;
			}
			else if ((object) this.bottom == (object) block)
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
