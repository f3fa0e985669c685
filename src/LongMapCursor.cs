/*
 * Cursor over LongObjectMap slots. SlotCursor moves it, this class reads the key and value at the
 * current slot from the map's arrays, and SetValue swaps the value in place and returns the old
 * one.
 */
using System;
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal sealed class LongMapCursor : ns8.SlotCursor
	{
		private ns8.LongObjectMap map;
		
		public void  Advance()
		{
			this.MoveNext();
		}
		
		public global::System.Object GetValue()
		{
			return this.map.values[ this.slot];
		}
		
		public LongMapCursor(ns8.LongObjectMap map) : base(map)
		{
			this.map = map;
		}
		
		public long GetKey()
		{
			return this.map.keys[ this.slot];
		}
		
		public global::System.Object SetValue(global::System.Object value)
		{
			global::System.Object previous = this.GetValue();
			this.map.values[ this.slot] = value;
			return previous;
		}
	}
}
