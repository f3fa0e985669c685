/*
 * Writes the check results as an XML document. The constructor emits the declaration, a stylesheet
 * instruction, an optional banner comment and the opening root element. The callbacks then add a
 * check element, one set element per duplicate set with its blocks and text, and a summary.
 * endCheck closes the check and root elements, so it has to be the last call, and fileProcessed
 * writes nothing.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.obnovan.simian
{
	[SourceFile((string)null)]
	internal sealed class XmlReportWriter : TextAuditListener
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string EscapeAmpersands(string text)
		{
			return java.lang.String.instancehelper_replaceAll(text, "&", "&amp;");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XmlReportWriter(java.io.OutputStream output, bool includeBanner) : base(output)
		{
			WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
			WriteLine("<?xml-stylesheet href=\"simian.xsl\" type=\"text/xsl\"?>");
			if (includeBanner)
			{
				WriteLine("<!--");
				WriteLine("Similarity Analyser 2.3.34 - http://www.vendor.example/simian\nCopyright (c) 2003-2013 Jordan Sample.  All rights reserved.\nSimian is not free unless used solely for non-commercial or evaluation purposes.");
				WriteLine("-->");
			}
			WriteLine("<simian version=\"2.3.34\">");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void startCheck(Options options)
		{
			Guard.NotNull(options, "options");
			java.lang.StringBuilder builder = new java.lang.StringBuilder();
			builder.append("    <check");
			// Each options entry becomes one key="value" attribute, in the map's iteration order.
			java.util.Iterator iterator = options.getOptions().entrySet().iterator();
			while (iterator.hasNext())
			{
				java.util.Map.Entry entry = (java.util.Map.Entry)iterator.next();
				builder.append(' ').append(entry.getKey()).append("=\"").append(entry.getValue()).append('"');
			}
			builder.append('>');
			WriteLine(builder.toString());
		}

		public override void fileProcessed(SourceFile sourceFile)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void startSet(int lineCount)
		{
			WriteLine(new java.lang.StringBuilder().append("        <set lineCount=\"").append(lineCount).append("\">").toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void block(Block block)
		{
			Guard.NotNull(block, "block");
			// Ampersands are escaped first so that the &quot; and &lt; added afterwards are not
			// escaped again; a&"b becomes a&amp;&quot;b.
			WriteLine(new java.lang.StringBuilder()
				.append("            <block sourceFile=\"").append(java.lang.String.instancehelper_replaceAll(java.lang.String.instancehelper_replaceAll(EscapeAmpersands(block.getSourceFile().getFilename()), "\"", "&quot;"), "<", "&lt;"))
				.append("\" startLineNumber=\"").append(block.getStartLineNumber())
				.append("\" endLineNumber=\"").append(block.getEndLineNumber())
				.append("\"/>").toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endSet(string text)
		{
			if (text != null)
			{
				WriteLine("            <text>");
				Write("<![CDATA[");
				// Splitting every "]]" across two CDATA sections stops a "]]>" in the text from
				// closing the section early: "a]]>b" is written as "a]]]]><![CDATA[>b".
				Write(text.Replace("]]", "]]]]><![CDATA["));
				WriteLine("]]>");
				WriteLine("            </text>");
			}
			// Unlike the text report, this closes the set element even when text is null.
			WriteLine("        </set>");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endCheck(CheckSummary summary)
		{
			// The processing time is written as its raw value, not scaled as in the text report.
			WriteLine(new java.lang.StringBuilder()
				.append("        <summary duplicateFileCount=\"").append(summary.getDuplicateFileCount())
				.append("\" duplicateLineCount=\"").append(summary.getDuplicateLineCount())
				.append("\" duplicateBlockCount=\"").append(summary.getDuplicateBlockCount())
				.append("\" totalFileCount=\"").append(summary.getTotalFileCount())
				.append("\" totalRawLineCount=\"").append(summary.getTotalRawLineCount())
				.append("\" totalSignificantLineCount=\"").append(summary.getTotalSignificantLineCount())
				.append("\" processingTime=\"").append(summary.getProcessingTime())
				.append("\"/>").toString());
			WriteLine("    </check>");
			WriteLine("</simian>");
			base.endCheck(summary);
		}
	}
}
