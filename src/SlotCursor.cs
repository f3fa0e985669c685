namespace com.obnovan.simian
{
	/// <summary> A cursor over the full slots of a hash, from the last slot to the first; slot is the current one.</summary>
	internal abstract class SlotCursor : java.lang.Object
	{
		protected internal int slot;

		private SlotStateTable map;

		protected SlotCursor(SlotStateTable map)
		{
			this.map = map;
			// Starts one past the last slot, so the first MoveNext lands on the last full one.
			slot = map.states.Length;
		}

		/// <summary> Moves to the next full slot.</summary>
		public void MoveNext()
		{
			int next = NextIndex();
			if (next < 0)
			{
				throw new java.util.NoSuchElementException();
			}
			slot = next;
		}

		/// <summary> Whether a full slot is left.</summary>
		public bool HasNext()
		{
			return NextIndex() >= 0;
		}

		/// <summary> Removes the entry of the current slot.</summary>
		public void Remove()
		{
			map.RemoveAt(slot);
		}

		private int NextIndex()
		{
			int index = slot;
			// Skips free and removed slots; gives -1 once no full slot is left below.
			while (--index >= 0 && map.states[index] != 1)
			{
			}
			return index;
		}
	}
}
