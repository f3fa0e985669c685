/*
 * Keeps code blocks in a singly linked list of nodes that Add pushes at the front. BlockIterator
 * walks the nodes from the head, so blocks come out newest first. The iterator is read-only, and
 * Clear detaches every block before dropping the chain.
 */
namespace com.obnovan.simian {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java.lang;
    using java.util;
    using ClassType = java.lang.Class;

    internal sealed class BlockList : java.lang.Object
	{
		private BlockNode head;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.Iterator GetIterator() { return new BlockIterator(this.head); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BlockList() {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(CodeBlock block)
		{
			Guard.NotNull(block, "block");
			// Adds at the head: after adding A and then B, iteration gives B, then A.
			this.head = new BlockList.BlockNode(this.head, block);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasUnsubsumedBlock()
		{
			java.util.Iterator iterator = this.GetIterator();
			while (iterator.hasNext())
			{
				// Stops at the first block that is not subsumed; an empty list gives false.
				if (!((Block) iterator.next()).isSubsumed())
					return true;
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasBlocks() { return this.head != null && this.head.HasNext(); }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			java.util.Iterator iterator = this.GetIterator();
			while (iterator.hasNext())
				((CodeBlock) iterator.next()).Detach();
			this.head = null;
		}

		internal sealed class BlockNode : java.lang.Object
		{
            private BlockNode next;
            private CodeBlock block;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BlockNode(BlockNode next, CodeBlock block)
			{
				Guard.NotNull(block, "block");
				this.next = next;
				this.block = block;
			}

			public bool HasNext()
			{
				return this.next != null;
			}

			public BlockNode GetNext()
			{
				return this.next;
			}

			public CodeBlock GetBlock() { return this.block; }
		}

		internal sealed class BlockIterator : java.lang.Object, java.util.Iterator
		{
			private BlockNode current;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BlockIterator(BlockNode first) { this.current = first; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void remove()
			{
				// Removing through the iterator is not supported.
				throw new UnsupportedOperationException();
			}

			public bool hasNext()
			{
				return this.current != null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public object next()
			{
				if (this.current != null)
				{
					CodeBlock block = this.current.GetBlock();
					this.current = this.current.GetNext();
					return block;
				}

				// Calling next past the last node throws, as the Iterator contract expects.
				throw new NoSuchElementException();
			}
		}
	}
}
