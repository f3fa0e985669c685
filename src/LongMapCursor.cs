using System;
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	internal sealed class LongMapCursor : ns8.SlotCursor
	{
		private ns8.LongObjectMap map;
		
		public void  Advance()
		{
			this.A();
		}
		
		public bool B()
		{
			return this.HasNext();
		}
		
		public global::System.Object GetValue()
		{
			return this.map.values[ ((ns8.SlotCursor) this).az];
		}
		
		public LongMapCursor(ns8.LongObjectMap map) : base(map)
		{
			this.map = map;
		}
		
		public long GetKey()
		{
			return this.map.keys[ ((ns8.SlotCursor) this).az];
		}
		
		public global::System.Object SetValue(global::System.Object value)
		{
			global::System.Object previous = this.GetValue();
			this.map.values[ ((ns8.SlotCursor) this).az] = value;
			return previous;
		}
	}
}
