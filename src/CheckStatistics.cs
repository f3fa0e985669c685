/*
 * Counts files, raw and significant lines, duplicate blocks, duplicate lines and duplicate files
 * as audit events pass through. Each event is forwarded to the wrapped listener, and the totals
 * are then exposed as the check summary. startCheck and RecordEndTime bracket the processing time.
 * startSet records the set's line count so that each later block call in that set can add it to
 * the duplicate line total. endCheck ignores the summary it receives and passes this object on
 * instead, so downstream listeners see these statistics.
 */
namespace com.obnovan.simian
{
    /// <summary> AuditListener which is responsible for gathering
    /// information about a check.
    /// </summary>
    internal sealed class CheckStatistics : DecoratorAuditListener, CheckSummary
    {
        private int duplicateFileCount;

        private int duplicateLineCount;

        private int duplicateBlockCount;

        private int totalSignificantLineCount;

        private int totalFileCount;

        private int totalRawLineCount;

        private long endTime;

        private long startTime;

        /// <summary>
        /// Line count of the set currently being reported; block adds it to duplicateLineCount, so
        /// startSet must arrive before the set's blocks.
        /// </summary>
        private int setLineCount;

        public CheckStatistics(AuditListener auditlistener)
            : base(auditlistener)
        {
        }

        public int getDuplicateBlockCount()
        {
            return this.duplicateBlockCount;
        }

        public int getTotalFileCount()
        {
            return this.totalFileCount;
        }

        public int getTotalRawLineCount()
        {
            return this.totalRawLineCount;
        }

        public int getTotalSignificantLineCount()
        {
            return this.totalSignificantLineCount;
        }

        public long getProcessingTime()
        {
            // Milliseconds between startCheck and RecordEndTime; meaningful only after both have
            // run.
            return this.endTime - this.startTime;
        }

        public override void startCheck(Options options)
        {
            this.startTime = java.lang.System.currentTimeMillis();
            base.startCheck(options);
        }

        public override void fileProcessed(SourceFile sourceFile)
        {
            Guard.NotNull(sourceFile, "sourceFile");
            this.totalFileCount++;
            this.totalRawLineCount += sourceFile.getRawLineCount();
            this.totalSignificantLineCount += sourceFile.getSignificantLineCount();
            base.fileProcessed(sourceFile);
        }

        public override void startSet(int lineCount)
        {
            this.setLineCount = lineCount;
            base.startSet(lineCount);
        }

        public override void block(Block block)
        {
            Guard.NotNull(block, "block");
            SourceFile sourceFile = block.getSourceFile();
            // Subsumed blocks are forwarded but not counted: a set of three non-subsumed 10-line
            // blocks adds 3 to the block count and 30 to the duplicate line count.
            if (!block.isSubsumed())
            {
                this.duplicateBlockCount++;
                this.duplicateLineCount += this.setLineCount;
            }
            // Marking the source file makes each file count once as a duplicate file, however many
            // blocks it contributes.
            if (!sourceFile.HasDuplicate())
            {
                this.duplicateFileCount++;
                sourceFile.MarkDuplicate();
            }
            base.block(block);
        }

        public override void endSet(string text)
        {
            base.endSet(text);
        }

        public override void endCheck(CheckSummary checksummary)
        {
            // The incoming summary is dropped; RecordEndTime forwards this object as the summary
            // instead.
            this.RecordEndTime();
        }

        public int getDuplicateFileCount()
        {
            return this.duplicateFileCount;
        }

        public int getDuplicateLinePercentage()
        {
            // Float division then rounding: 45 duplicate lines out of 200 significant lines gives
            // 22.5, rounded to 23. A zero total raises no exception, because the division is done
            // in float.
            return java.lang.Math.round(this.duplicateLineCount * 100f / this.totalSignificantLineCount);
        }

        public int getDuplicateLineCount()
        {
            return this.duplicateLineCount;
        }

        public void RecordEndTime()
        {
            this.endTime = java.lang.System.currentTimeMillis();
            base.endCheck(this);
        }
    }
}
