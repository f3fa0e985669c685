namespace com.obnovan.simian
{
	/// <summary> The start and end markers of a block of lines, matched at the start of a line as the line writer built it.</summary>
	internal sealed class BlockMarkers : java.lang.Object
	{
		private string start;

		private string end;

		public BlockMarkers(string start, string end)
		{
			Guard.NotNull(start, "start");
			Guard.NotNull(end, "end");
			this.start = start;
			this.end = end;
		}

		public bool isStart(java.lang.CharSequence line)
		{
			// A plain prefix match on the line's text.
			return java.lang.String.instancehelper_startsWith(line.toString(), start);
		}

		public bool isEnd(java.lang.CharSequence line)
		{
			return java.lang.String.instancehelper_startsWith(line.toString(), end);
		}

		public override string toString()
		{
			// Gives START:END, the same form that -ignoreBlocks takes. Equality is by identity, so
			// equal markers stay separate in a set.
			return start + ":" + end;
		}
	}
}
