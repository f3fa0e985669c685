/*
 * Read-only iterator over a RecyclePool's items, stepping from the pool's first index with
 * NextIndex until it reaches the pool's end index.
 */
using System;
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal sealed class RecyclePoolIterator : global::java.lang.Object, global::java.util.Iterator
	{
		internal ns8.RecyclePool owner;
		private int nextIndex;
		private int currentIndex;
		/// <summary>
		/// Set when the pool is full at construction. It makes hasNext report true before the first
		/// next(), even if the next index already equals the end; the first next() clears it.
		/// </summary>
		private bool atStart;
		
		public bool hasNext()
		{
			return this.atStart || this.nextIndex != ns8.RecyclePool.GetEnd(this.owner);
		}
		
		internal RecyclePoolIterator(ns8.RecyclePool owner)
		{
			this.owner = owner;
			this.nextIndex = ns8.RecyclePool.GetFirst(this.owner);
			this.currentIndex = -1;
			this.atStart = ns8.RecyclePool.IsFull(this.owner);
		}
		
		public global::System.Object next()
		{
			if (!this.hasNext())
			{
				throw new java.util.NoSuchElementException();
			}
			
			this.atStart = false;
			this.currentIndex = this.nextIndex;
			this.nextIndex = ns8.RecyclePool.NextIndex(this.owner, this.nextIndex);
			return ns8.RecyclePool.GetItems(this.owner)[this.currentIndex];
		}
		
		public void  remove()
		{
			throw new java.lang.UnsupportedOperationException();
		}
	}
}
