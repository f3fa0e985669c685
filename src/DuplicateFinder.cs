/*
 * Finds repeated code by grouping CodeBlocks of one size under their hash and reporting each group
 * level by level. Callers add blocks with AddBlock and then call Report once. Report drops lists
 * for which BlockList reports no blocks. It then repeats three steps until a level's map is empty:
 * build the next level, with a block size one larger, by joining chains of adjacent blocks through
 * MergedBlock.Merge; report the current level's sets to the listener; and clear the current level.
 */
using System;
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal sealed class DuplicateFinder : global::java.lang.Object
	{
		/// <summary>
		/// Hash of each CodeBlock, mapped to the BlockList of the blocks that share it.
		/// </summary>
		private ns8.LongObjectMap blocksByHash;
		private int blockSize;
		
		private void RemoveEmptyEntries()
		{
			ns8.LongMapCursor cursor = this.blocksByHash.GetCursor();
			while (true)
			{
				if (!cursor.HasNext())
				{
					break;
				}
				
				cursor.Advance();
				ns8.BlockList blocks = (ns8.BlockList) cursor.GetValue();
				if (!blocks.HasBlocks())
				{
					blocks.Clear();
					cursor.Remove();
				}
			}
		}
		
		/// <summary>
		/// Walks each chain backwards from its last block, joining every block with its
		/// predecessor. For example, the chain c1, c2, c3 gives Merge(null, c3, c2) and then
		/// Merge(that result, c2, c1), so the new blocks form a chain of their own. Returns null
		/// once this level is empty, which ends Report's loop.
		/// </summary>
		private ns8.DuplicateFinder MergeAdjacent()
		{
			if (this.blocksByHash.IsEmpty())
				return null;
			
			ns8.DuplicateFinder next = new ns8.DuplicateFinder(this.GetBlockSize() + 1);
			ns8.LongMapCursor cursor = this.blocksByHash.GetCursor();
			while (true)
			{
				if (!cursor.HasNext())
				{
					break;
				}
				
				cursor.Advance();
				ns8.BlockList blocks = (ns8.BlockList) cursor.GetValue();
				java.util.Iterator iterator = blocks.GetIterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					
					ns8.CodeBlock block = (ns8.CodeBlock) iterator.next();
					if (block.IsLast())
					{
						ns8.CodeBlock merged = null;
						while (true)
						{
							if (!block.HasPrevious())
							{
								break;
							}
							
							ns8.CodeBlock previous = block.GetPrevious();
							merged = ns8.MergedBlock.Merge(merged, block, previous);
							next.AddBlock(merged);
							block = previous;
						}
					}
				}
			}
			next.RemoveEmptyEntries();
			return next;
		}
		
		/// <summary>
		/// Each list with at least one unsubsumed block is reported as one set: startSet with this
		/// level's block size, then every block in the list, then endSet with null.
		/// </summary>
		private void ReportSets(ns8.AuditListener listener)
		{
			ns8.LongMapCursor cursor = this.blocksByHash.GetCursor();
			while (true)
			{
				if (!cursor.HasNext())
				{
					break;
				}
				
				cursor.Advance();
				ns8.BlockList blocks = (ns8.BlockList) cursor.GetValue();
				if (blocks.HasUnsubsumedBlock())
				{
					listener.startSet(this.blockSize);
					java.util.Iterator iterator = blocks.GetIterator();
					while (true)
					{
						if (!iterator.hasNext())
						{
							break;
						}
						
						ns8.Block block = (ns8.Block) iterator.next();
						listener.block(block);
					}
					listener.endSet(null);
				}
			}
		}
		
		private void ClearAll()
		{
			ns8.LongMapCursor cursor = this.blocksByHash.GetCursor();
			while (true)
			{
				if (!cursor.HasNext())
				{
					break;
				}
				
				cursor.Advance();
				((ns8.BlockList) cursor.GetValue()).Clear();
			}
			this.blocksByHash.Clear();
		}
		
		public int GetBlockSize()
		{
			return this.blockSize;
		}
		
		public DuplicateFinder(int blockSize)
		{
			this.blocksByHash = new ns8.LongObjectMap();
			this.blockSize = blockSize;
		}
		
		public void AddBlock(ns8.CodeBlock block)
		{
			ns8.Guard.NotNull(block, "block");
			long hash = block.GetHash();
			ns8.BlockList blocks = (ns8.BlockList) this.blocksByHash.Get(hash);
			if (blocks == null)
			{
				blocks = new ns8.BlockList();
				this.blocksByHash.Put(hash, blocks);
			}
			
			blocks.Add(block);
		}
		
		public void Report(ns8.AuditListener listener)
		{
			ns8.Guard.NotNull(listener, "listener");
			this.RemoveEmptyEntries();
			ns8.DuplicateFinder current = this;
			do 
			{
				// Merging runs before ReportSets, so this level's blocks already have their merged
				// parents attached when HasUnsubsumedBlock is asked.
				ns8.DuplicateFinder next = current.MergeAdjacent();
				current.ReportSets(listener);
				current.ClearAll();
				current = next;
			}
			while (current != null);
		}
	}
}
