namespace com.obnovan.simian
{
	/// <summary> A cursor over the full slots of a hash, from the last slot to the first; az is the current slot.</summary>
	internal abstract class SlotCursor : java.lang.Object
	{
		protected internal int az;

		private SlotStateTable map;

		protected SlotCursor(SlotStateTable map)
		{
			this.map = map;
			az = map.I.Length;
		}

		/// <summary> Moves to the next full slot.</summary>
		public void A()
		{
			int next = NextIndex();
			if (next < 0)
			{
				throw new java.util.NoSuchElementException();
			}
			az = next;
		}

		/// <summary> Whether a full slot is left.</summary>
		protected bool HasNext()
		{
			return NextIndex() >= 0;
		}

		/// <summary> Removes the entry of the current slot.</summary>
		public void C()
		{
			map.RemoveAt(az);
		}

		private int NextIndex()
		{
			int index = az;
			while (--index >= 0 && map.I[index] != 1)
			{
			}
			return index;
		}
	}
}
