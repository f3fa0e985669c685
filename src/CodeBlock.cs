/*
 * Represents an inclusive line range of one source file with a hash. The block is linked to
 * neighbours in a doubly linked chain and to at most two parent blocks. Setting a next or previous
 * link also sets the partner's opposite link and clears the link of the block it replaces. Detach
 * unlinks both neighbours and asks each parent to reject the block, and a block with any parent
 * counts as subsumed.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.obnovan.simian
{
	[Implements(new string[] { "com.obnovan.simian.Block" })]
	[SourceFile((string)null)]
	internal class CodeBlock : java.lang.Object, Block
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private SourceFile sourceFile;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int startLineNumber;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int endLineNumber;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private long hash;

		private CodeBlock next;

		private CodeBlock previous;

		private CodeBlock firstParent;

		private CodeBlock secondParent;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetNext(CodeBlock block)
		{
			if (this.next == block)
			{
				return;
			}
			CodeBlock oldNext = this.next;
			this.next = block;
			if (oldNext != null)
			{
				oldNext.SetPrevious(null);
			}
			if (block != null)
			{
				block.SetPrevious(this);
			}
		}

		public CodeBlock GetPrevious()
		{
			return this.previous;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPrevious(CodeBlock block)
		{
			if (this.previous == block)
			{
				return;
			}
			CodeBlock oldPrevious = this.previous;
			this.previous = block;
			if (oldPrevious != null)
			{
				oldPrevious.SetNext(null);
			}
			if (block != null)
			{
				block.SetNext(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void RejectChild(Block child)
		{
			Guard.Fail("No children");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CodeBlock(SourceFile sourceFile, int startLineNumber, int endLineNumber, long hash, CodeBlock next)
		{
			Guard.NotNull(sourceFile, "sourceFile");
			this.sourceFile = sourceFile;
			this.startLineNumber = startLineNumber;
			this.endLineNumber = endLineNumber;
			this.hash = hash;
			// Links next back to this block; a block that was next's previous loses its own next
			// link.
			this.SetNext(next);
		}

		public SourceFile getSourceFile()
		{
			return this.sourceFile;
		}

		public int getStartLineNumber()
		{
			return this.startLineNumber;
		}

		public int getEndLineNumber()
		{
			return this.endLineNumber;
		}

		public long GetHash()
		{
			return this.hash;
		}

		public bool IsLast()
		{
			return this.next == null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasPrevious()
		{
			return this.GetPrevious() != null;
		}

		public bool isSubsumed()
		{
			return this.firstParent != null || this.secondParent != null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isOverlapping(Block other)
		{
			return java.lang.Object.instancehelper_equals(this.sourceFile, other.getSourceFile()) && this.startLineNumber <= other.getEndLineNumber() && this.endLineNumber >= other.getStartLineNumber();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Detach()
		{
			this.SetPrevious(null);
			this.SetNext(null);
			if (this.firstParent != null)
			{
				this.firstParent.RejectChild(this);
			}
			if (this.secondParent != null)
			{
				this.secondParent.RejectChild(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void AddParent(CodeBlock parent)
		{
			Guard.IsTrue(parent != null, "block can't be null");
			if (this.firstParent == null)
			{
				this.firstParent = parent;
				return;
			}
			if (this.secondParent != null)
			{
				Guard.Fail("Already two parents");
				return;
			}
			this.secondParent = parent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void RemoveParent(Block parent)
		{
			Guard.NotNull(parent, "block");
			if (this.firstParent == parent)
			{
				this.firstParent = null;
				return;
			}
			if (this.secondParent != parent)
			{
				Guard.Fail("Not a parent");
				return;
			}
			this.secondParent = null;
		}
	}
}
