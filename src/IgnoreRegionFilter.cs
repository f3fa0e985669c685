using java.lang;

namespace com.obnovan.simian
{
	internal sealed class IgnoreRegionFilter : FilteringDecorator
	{
        private BlockNestingTracker tracker;

		public IgnoreRegionFilter(ILineHandler enumerator, BlockMarkers markers) : base(enumerator)
		{
			this.tracker = new BlockNestingTracker(markers);
		}

        public override void Handle(int num, HashingStringBuilder line)
		{
			if (!this.tracker.TrackLine(CharSequence.Cast(line)))
			{
				base.Handle(num, line);
			}
		}
	}
}
