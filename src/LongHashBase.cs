/*
 * Base for hash tables keyed by long, using open addressing over the keys array and the states
 * array inherited from SlotStateTable. The probes treat the states this way: 0 ends a search, 1
 * holds a key, and 2 is passed over as a removed slot. Both lookups start at the hash modulo the
 * table length and step downwards by a second, key-derived stride, wrapping around. FindKeyIndex
 * serves reads; FindInsertIndex serves writes and can reuse removed slots. Subclasses add parallel
 * arrays and resize them together with keys.
 */
using System;
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal abstract class LongHashBase : ns8.SlotStateTable, ns8.IHashFunction
	{
		[global::System.NonSerialized]
		protected internal long[] keys;
		/// <summary>
		/// Defaults to this object, so keys are hashed with LongHasher unless a subclass assigns
		/// another function.
		/// </summary>
		protected internal ns8.IHashFunction hasher;
		
		protected internal virtual int FindKeyIndex(long key)
		{
			byte[] states = this.states;
			long[] set = this.keys;
			int length = states.Length;
			// The mask clears the sign bit, so the modulo is never negative.
			int hash = this.hasher.ComputeHash(key) & 0x7fffffff;
			int index = hash % length;
			if (states[index] != 0)
			{
				if (states[index] == 2 || set[index] != key)
				{
					// The stride lies between 1 and length - 2. For example, length 11 and hash 25
					// start at slot 3 with stride 8, so the next slot is 3 - 8 + 11 = 6.
					int probe = 1 + hash % (length - 2);
					do 
					{
						index -= probe;
						if (index < 0)
						{
							index += length;
						}
					}
					while (states[index] != 0 && (states[index] == 2 || set[index] != key));
				}
			}
			
			return (states[index] != 0?index:-1);
		}
		
		public LongHashBase()
		{
			this.hasher = this;
		}
		
		protected internal override int Resize(int capacity)
		{
			int size = base.Resize(capacity);
			this.keys = new long[size];
			return size;
		}
		
		public virtual bool ContainsKey(long key)
		{
			return this.FindKeyIndex(key) >= 0;
		}
		
		protected internal override void  RemoveAt(int index)
		{
			base.RemoveAt(index);
			this.keys[index] = 0L;
		}
		
		protected internal virtual int FindInsertIndex(long key)
		{
			byte[] states = this.states;
			long[] set = this.keys;
			int length = states.Length;
			int hash = this.hasher.ComputeHash(key) & 0x7fffffff;
			int index = hash % length;
			
			if (states[index] == 0)
			{
				return index;
			}
			
			if (states[index] == 1 && set[index] == key)
			{
				// An existing key is reported as -index - 1, which is always negative, so slot 0
				// can still be told apart from a free slot.
				return -index - 1;
			}
			
			int probe = 1 + hash % (length - 2);
			do 
			{
				index -= probe;
				if (index < 0)
				{
					index += length;
				}
			}
			while (states[index] == 1 && set[index] != key);
			
			if (states[index] == 2)
			{
				// A removed slot is reused only after probing on shows the key is not stored
				// further along the chain; otherwise the key could end up stored twice.
				int firstRemoved = index;
				while (true)
				{
					if (states[index] == 0 || states[index] != 2 && set[index] == key)
					{
						break;
					}
					index -= probe;
					if (index < 0)
					{
						index += length;
					}
				}
				
				return (states[index] != 1?firstRemoved:-index - 1);
			}
			
			return (states[index] != 1?index:-index - 1);
		}
		
		public int ComputeHash(long value)
		{
			return ns8.LongHasher.Hash(value);
		}
	}
}
