/*
 * Totals of a finished check: duplicate and overall counts of files, lines and blocks, plus the
 * processing time.
 */
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	public interface CheckSummary
	{
		int getDuplicateFileCount();
		int getDuplicateLineCount();
		int getDuplicateBlockCount();
		int getDuplicateLinePercentage();
		int getTotalFileCount();
		int getTotalRawLineCount();
		int getTotalSignificantLineCount();
		long getProcessingTime();
	}
}
