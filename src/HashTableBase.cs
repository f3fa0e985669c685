namespace com.obnovan.simian
{
	/// <summary> The bookkeeping of an open-addressing hash: its size, its free slots, and when it grows.
	/// Capacities are primes, so that probing with hash % length and 1 + hash % (length - 2) reaches every slot.</summary>
	internal abstract class HashTableBase : java.lang.Object
	{
		private const int DefaultCapacity = 17;

		private const float LoadFactor = 0.5f;

		private int size;

		private int free;

		private int capacity;

		protected HashTableBase()
		{
			Resize(DefaultCapacity);
		}

		public int Size()
		{
			return size;
		}

		public bool IsEmpty()
		{
			return size == 0;
		}

		/// <summary> Counts an insert, and rehashes when the table is too full or has no free slot left.</summary>
		protected internal void CountInsert(bool usedFreeSlot)
		{
			if (usedFreeSlot)
			{
				free--;
			}
			size++;
			// Grows once size passes half the capacity. With 17 slots, the 9th insert rehashes to
			// NextPrime(34) = 37. When no slot is free, it rehashes at the same capacity.
			if (size > capacity * LoadFactor || free == 0)
			{
				int newCapacity = size > capacity * LoadFactor ? NextPrime(capacity * 2) : capacity;
				Rehash(newCapacity);
				capacity = newCapacity;
				// After a rehash, every slot without an item counts as free again.
				free = capacity - size;
			}
		}

		/// <summary> Sets up an empty table of at least the capacity given, and returns its real capacity.</summary>
		protected internal virtual int Resize(int requested)
		{
			capacity = NextPrime(requested);
			free = capacity;
			size = 0;
			return capacity;
		}

		protected internal virtual void RemoveAt(int index)
		{
			// The slot is not counted as free again until the next rehash.
			size--;
		}

		public virtual void Clear()
		{
			size = 0;
			free = capacity;
		}

		protected internal abstract void Rehash(int newCapacity);

		private static int NextPrime(int value)
		{
			// Tries odd numbers upward. After a divisor hits, the +2 step restarts it at 3. For
			// example, 34 gives 35, then 37.
			int candidate = value | 1;
			for (int divisor = 3; divisor * divisor <= candidate; divisor += 2)
			{
				if (candidate % divisor == 0)
				{
					candidate += 2;
					divisor = 1;
				}
			}
			return candidate;
		}
	}
}
