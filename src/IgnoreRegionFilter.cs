/*
 * Feeds every line to a nesting tracker built from the given start and end markers, and passes a
 * line on only when the tracker returns false for it.
 */
using java.lang;

namespace com.obnovan.simian
{
	internal sealed class IgnoreRegionFilter : FilteringDecorator
	{
        private BlockNestingTracker tracker;

		public IgnoreRegionFilter(ILineHandler handler, BlockMarkers markers) : base(handler)
		{
			this.tracker = new BlockNestingTracker(markers);
		}

        public override void Handle(int lineNumber, HashingStringBuilder line)
		{
			if (!this.tracker.TrackLine(CharSequence.Cast(line)))
			{
				base.Handle(lineNumber, line);
			}
		}
	}
}
