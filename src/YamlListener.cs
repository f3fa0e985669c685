/*
 * Writes a check's results as one YAML document, nested in the order the checker calls in. The
 * constructor opens the document and the checks list. startCheck adds a list item holding the
 * options and a sets key. Each startSet, block and endSet adds a set with its blocks and optional
 * text. endCheck closes the item with a summary mapping, then hands the summary to the base
 * endCheck. Indentation is fixed inside each string, so the nesting only holds when the calls come
 * in that order.
 */
namespace com.obnovan.simian {
    using System.Runtime.CompilerServices;

internal sealed class YamlListener : TextAuditListener
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public YamlListener(java.io.OutputStream output, bool includeHeader) : 
			base(output)
		{
			this.WriteLine(@"---");
			// Each line break in the header becomes a newline plus "# ", so every header line is a
			// YAML comment line.
			if (includeHeader)
			{
				this.Write(@"# ");
				this.WriteLine(java.lang.String.instancehelper_replaceAll("Similarity Analyser 2.3.34 - http://www.vendor.example/simian\nCopyright (c) 2003-2013 Jane Doe.  All rights reserved.\nSimian is not free unless used solely for non-commercial or evaluation purposes.", "\\n", "\n# "));
			}

			this.WriteLine(@"simian:");
			this.WriteLine("  version: \"2.3.34\"");
			this.WriteLine(@"  checks:");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void startCheck(Options options)
		{
			Guard.NotNull(options, "options");
			// The first option opens the list item with "- ". Later entries get two spaces
			// instead, so they stay keys of that same item.
			string prefix = @"- ";
			java.util.Iterator iterator = options.getOptions().entrySet().iterator();
			while (iterator.hasNext())
			{
				java.util.Map.Entry entry = (java.util.Map.Entry) iterator.next();
				this.WriteLine(new java.lang.StringBuilder().append(@"    ").append(prefix).append(entry.getKey()).append(@": ").append(entry.getValue()).toString());
				prefix = @"  ";
			}

			this.WriteLine(@"      sets:");
		}

		public override void fileProcessed(SourceFile sourceFile) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void startSet(int lineCount)
		{
			this.WriteLine(new java.lang.StringBuilder().append(@"        - lineCount: ").append(lineCount).toString());
			this.WriteLine(@"          blocks:");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public override void block(Block block)
		{
			Guard.NotNull(block, "block");
			// Backslashes are doubled before quotes become \", so the backslash added for a quote
			// is not doubled again. A name q"\d comes out as q\"\\d between the quotes.
			this.WriteLine(new java.lang.StringBuilder().append("            - sourceFile: \"").append(java.lang.String.instancehelper_replaceAll(java.lang.String.instancehelper_replaceAll(block.getSourceFile().getFilename(), "\\\\", "\\\\\\\\"), "\"", "\\\\\"")).append("\"").toString());
			this.WriteLine(new java.lang.StringBuilder().append(@"              startLineNumber: ").append(block.getStartLineNumber()).toString());
			this.WriteLine(new java.lang.StringBuilder().append(@"              endLineNumber: ").append(block.getEndLineNumber()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endSet(string text)
		{
			// For null text no text key is written for the set.
			if (text != null)
			{
				this.Write("          text: \"");
				// After the same two escapes, each newline becomes the two characters \n. This
				// keeps a multi-line run inside one double-quoted scalar.
				this.Write(java.lang.String.instancehelper_replaceAll(java.lang.String.instancehelper_replaceAll(java.lang.String.instancehelper_replaceAll(text, "\\\\", "\\\\\\\\"), "\"", "\\\\\""), "\n", "\\\\n"));
				this.WriteLine("\"");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endCheck(CheckSummary summary)
		{
			this.WriteLine(@"      summary:");
			this.WriteLine(new java.lang.StringBuilder().append(@"        duplicateFileCount: ").append(summary.getDuplicateFileCount()).toString());
			this.WriteLine(new java.lang.StringBuilder().append(@"        duplicateLineCount: ").append(summary.getDuplicateLineCount()).toString());
			this.WriteLine(new java.lang.StringBuilder().append(@"        duplicateBlockCount: ").append(summary.getDuplicateBlockCount()).toString());
			this.WriteLine(new java.lang.StringBuilder().append(@"        totalFileCount: ").append(summary.getTotalFileCount()).toString());
			this.WriteLine(new java.lang.StringBuilder().append(@"        totalRawLineCount: ").append(summary.getTotalRawLineCount()).toString());
			this.WriteLine(new java.lang.StringBuilder().append(@"        totalSignificantLineCount: ").append(summary.getTotalSignificantLineCount()).toString());
			this.WriteLine(new java.lang.StringBuilder().append(@"        processingTime: ").append(summary.getProcessingTime()).toString());
			base.endCheck(summary);
		}
	}
}
