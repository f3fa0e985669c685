namespace com.obnovan.simian
{
	/// <summary> An open-addressing hash with one state per slot: 0 free, 1 full, 2 removed.</summary>
	internal abstract class SlotStateTable : HashTableBase
	{
		protected internal byte[] states;

		protected internal override int Resize(int requested)
		{
			int capacity = base.Resize(requested);
			// A fresh array, so after a resize every slot reads free (0).
			states = new byte[capacity];
			return capacity;
		}

		protected internal override void RemoveAt(int index)
		{
			states[index] = 2;
			base.RemoveAt(index);
		}
	}
}
