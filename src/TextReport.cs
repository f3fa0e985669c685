/*
 * Abstract plain-text report listener that writes each event through the inherited WriteLine and
 * Write. The constructor writes an optional fixed banner. The check start writes the options, each
 * duplicate set writes a header and its text, and the end writes three summary lines.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.obnovan.simian
{
	[SourceFile((string)null)]
	internal abstract class TextReport : TextAuditListener
	{
		private const int TimeScale = 3;

		private const string Separator = "=====================================================================";

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TextReport(java.io.OutputStream output, bool includeBanner) : base(output)
		{
			if (includeBanner)
			{
				this.WriteLine("Similarity Analyser 2.3.34 - http://www.vendor.example/simian\nCopyright (c) 2003-2013 Jordan Sample.  All rights reserved.\nSimian is not free unless used solely for non-commercial or evaluation purposes.");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public sealed override void startCheck(Options options)
		{
			Guard.NotNull(options, "options");
			this.WriteLine(options.toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void startSet(int lineCount)
		{
			this.WriteLine(new java.lang.StringBuilder().append("Found ").append(lineCount).append(" duplicate lines in the following files:").toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endSet(string text)
		{
			// A null text writes nothing, not even the separator line.
			if (text != null)
			{
				this.Write(text);
				this.WriteLine(Separator);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endCheck(CheckSummary summary)
		{
			this.WriteLine(new java.lang.StringBuilder()
				.append("Found ").append(summary.getDuplicateLineCount())
				.append(" duplicate lines in ").append(summary.getDuplicateBlockCount())
				.append(" blocks in ").append(summary.getDuplicateFileCount())
				.append(" files").toString());
			this.WriteLine(new java.lang.StringBuilder()
				.append("Processed a total of ").append(summary.getTotalSignificantLineCount())
				.append(" significant (").append(summary.getTotalRawLineCount())
				.append(" raw) lines in ").append(summary.getTotalFileCount())
				.append(" files").toString());
			// BigDecimal.valueOf with scale 3 treats the processing time as an unscaled value, so
			// 1234 prints as "1.234sec", with no space before the unit.
			this.WriteLine(new java.lang.StringBuilder()
				.append("Processing time: ").append(java.math.BigDecimal.valueOf(summary.getProcessingTime(), TimeScale))
				.append("sec").toString());
			// The base endCheck runs only after all three summary lines are written.
			base.endCheck(summary);
		}
	}
}
