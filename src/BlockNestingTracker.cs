/*
 * Tracks how deeply start and end marker lines nest, so a caller feeding lines in order can tell
 * whether each line falls inside a marked block.
 */
using java.lang;

namespace com.obnovan.simian
{
    internal sealed class BlockNestingTracker : Object
    {
        private BlockMarkers markers;
        private int depth;

        public BlockNestingTracker(BlockMarkers markers)
        {
            Guard.NotNull(markers, "markers");
            this.markers = markers;
        }

        public bool IsInsideBlock()
        {
            return depth > 0;
        }

        /// <summary>
        /// Start and end marker lines themselves return true; other lines return true only while
        /// depth is above zero. An unmatched end clamps depth at zero, so start, end, end leaves
        /// depth 0.
        /// </summary>
        public bool TrackLine(CharSequence line)
        {
            if (markers.isStart(line))
                depth++;
            else if (!markers.isEnd(line))
                return IsInsideBlock();
            else
            {
                depth--;
                if (depth < 1)
                    depth = 0;
            }
            return true;
        }
    }
}
