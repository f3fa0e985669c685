namespace com.obnovan.simian
{
	/// <summary> A ring of at most a fixed number of items, taken out oldest first.</summary>
	internal sealed class RecyclePool : java.lang.Object
	{
		/// <summary>
		/// A ring buffer. first is the oldest slot and end is the next slot to write; size tells
		/// full from empty when the two are equal.
		/// </summary>
		private object[] items;

		private int first;

		private int end;

		private int size;

		public RecyclePool(int capacity)
		{
			items = new object[capacity];
		}

		public void Add(object item)
		{
			// A full pool throws rather than overwriting its oldest item.
			Guard.IsTrue(size < items.Length, "pool is full");
			items[end] = item;
			end = NextIndex(this, end);
			size++;
		}

		/// <summary> Takes out the oldest item.</summary>
		public object RemoveOldest()
		{
			Guard.IsTrue(size > 0, "pool is empty");
			object item = items[first];
			// Clears the slot so the pool stops holding the item it gave out.
			items[first] = null;
			first = NextIndex(this, first);
			size--;
			return item;
		}

		public int Size()
		{
			return size;
		}

		public int Capacity()
		{
			return items.Length;
		}

		public void Clear()
		{
			System.Array.Clear(items, 0, items.Length);
			first = end = size = 0;
		}

		/// <summary> An iterator over the items, oldest first.</summary>
		public java.util.Iterator Iterator()
		{
			return new RecyclePoolIterator(this);
		}

		internal static int GetFirst(RecyclePool pool)
		{
			return pool.first;
		}

		internal static int GetEnd(RecyclePool pool)
		{
			return pool.end;
		}

		internal static bool IsFull(RecyclePool pool)
		{
			return pool.size == pool.items.Length;
		}

		internal static int NextIndex(RecyclePool pool, int index)
		{
			// Wraps around: with capacity 4, index 3 goes to 0.
			return (index + 1) % pool.items.Length;
		}

		internal static object[] GetItems(RecyclePool pool)
		{
			return pool.items;
		}
	}
}
