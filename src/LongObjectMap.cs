/*
 * Hash map from long keys to objects, adding a values array parallel to the inherited keys and
 * states arrays. Get and Remove locate keys with FindKeyIndex. Put uses FindInsertIndex, whose
 * negative result marks a key that is already present. Resize and Rehash keep all three arrays the
 * same length. GetKeys, GetValues and ContainsValue walk the slots from the highest index down and
 * consider only used slots.
 */
using System;
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal sealed class LongObjectMap : ns8.LongHashBase
	{
		[global::System.NonSerialized]
		protected internal    global::System.Object[] values;
		
		public LongObjectMap()
		{
		}
		
		public global::System.Object Get(long key)
		{
			int index = this.FindKeyIndex(key);
			// Returns null both for a missing key and for a key stored with a null value.
			return index >= 0?this.values[index]:null;
		}
		
		public global::System.Object Put(long key, global::System.Object value)
		{
			global::System.Object previous = null;
			int index = this.FindInsertIndex(key);
			bool isNew = true;
			if (index < 0)
			{
				// Decodes the -index - 1 form; for example, -4 becomes slot 3, whose old value is
				// returned.
				index = - index - 1;
				previous = this.values[index];
				isNew = false;
			}
			
			int previousState = this.states[index];
			this.keys[index] = key;
			this.states[index] = 1;
			this.values[index] = value;
			if (isNew)
			{
				// Only new keys are counted; the flag tells the base whether an empty slot, rather
				// than a removed one, was taken.
				this.CountInsert(previousState == 0);
			}
			
			return previous;
		}
		
		public ns8.LongMapCursor GetCursor()
		{
			return new ns8.LongMapCursor(this);
		}
		
		public override void  Clear()
		{
			base.Clear();
			long[] keys = this.keys;
			global::System.Object[] values = this.values;
			byte[] states = this.states;
			int index = keys.Length;
			// Counts down from keys.Length - 1 to 0 and resets every slot, whatever its state.
			while (true)
			{
				int current = index;
				index -= 1;
				if (current <= 0)
					break;
				
				keys[index] = 0L;
				values[index] = null;
				states[index] = 0;
			}
		}
		
		protected internal override void  RemoveAt(int index)
		{
			base.RemoveAt(index);
			this.values[index] = null;
		}
		
		protected internal override int Resize(int capacity)
		{
			int size = base.Resize(capacity);
			this.values = new global::System.Object[size];
			return size;
		}
		
		protected internal override void  Rehash(int capacity)
		{
			int oldLength = this.keys.Length;
			long[] oldKeys = this.keys;
			global::System.Object[] oldValues = this.values;
			byte[] oldStates = this.states;
			this.keys = new long[capacity];
			this.values = new global::System.Object[capacity];
			// The fresh arrays hold no used slots, so FindInsertIndex returns a free, non-negative
			// slot for each copied key; removed entries are not carried across.
			this.states = new byte[capacity];
			int index = oldLength;
			while (true)
			{
				int current = index;
				index -= 1;
				if (current <= 0)
					break;
				
				if (oldStates[index] == 1)
				{
					long key = oldKeys[index];
					int slot = this.FindInsertIndex(key);
					this.keys[slot] = key;
					this.values[slot] = oldValues[index];
					this.states[slot] = 1;
				}
			}
		}
		
		public global::System.Object Remove(long key)
		{
			global::System.Object previous = null;
			int index = this.FindKeyIndex(key);
			if (index >= 0)
			{
				previous = this.values[index];
				this.RemoveAt(index);
			}
			
			return previous;
		}
		
		public global::System.Object[] GetValues()
		{
			// Sized by Size(); values are placed in descending slot order, not in insertion order.
			global::System.Object[] result = new global::System.Object[this.Size()];
			global::System.Object[] values = this.values;
			byte[] states = this.states;
			int index = values.Length;
			int count = 0;
			while (true)
			{
				int current = index;
				index -= 1;
				if (current <= 0)
					break;
				
				if (states[index] == 1)
				{
					result[count++] = values[index];
				}
			}
			
			return result;
		}
		
		public long[] GetKeys()
		{
			long[] result = new long[this.Size()];
			long[] keys = this.keys;
			byte[] states = this.states;
			int index = keys.Length;
			int count = 0;
			while (true)
			{
				int current = index;
				index -= 1;
				if (current <= 0)
					break;
				
				if (states[index] == 1)
				{
					result[count++] = keys[index];
				}
			}
			
			return result;
		}
		
		public bool ContainsValue(global::System.Object value)
		{
			byte[] states = this.states;
			global::System.Object[] values = this.values;
			int index;
			// A null value is matched by reference only, so equals is never called on null; other
			// values match by reference or by equals.
			if (null == value)
			{
				index = values.Length;
				while (true)
				{
					int current = index;
					index -= 1;
					if (current > 0)
					{
						if (states[index] != 1 || value != values[index])
							continue;
						
						return true;
					}
					
					break;
				}
			}
			else
			{
				index = values.Length;
				while (true)
				{
					int current = index;
					index -= 1;
					if (current > 0)
					{
						if (states[index] != 1 || value != values[index] && !java.lang.Object.instancehelper_equals(value, values[index]))
							continue;
						
						return true;
					}
					
					break;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Gives the same result as ContainsKey.
		/// </summary>
		public bool HasKey(long key)
		{
			return this.ContainsKey(key);
		}
	}
}
