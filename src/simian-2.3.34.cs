namespace com.obnovan.simian {
    using System;
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;
    using java.lang;
    using java.util;
    using ClassType = java.lang.Class;

internal sealed class SourceParserFactory : ParserFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal SourceParserFactory() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override IParser Tokenize(ILineHandler handler, Options options) { return new SourceParser(this.CreateWriter(handler, options)); }

		internal sealed class SourceParser : ParserBase
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public SourceParser(ISourceWriter writer) : 
				base(writer)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[ThrowsAttribute(new string[] {
				@"java.io.IOException"})]
			public override int parse(java.io.Reader reader)
			{
				Tokenizer tokenizer = new Tokenizer(reader);
				tokenizer.MarkNumericChars();
				tokenizer.MarkWordChars(95, 95);
				tokenizer.MarkWordChars(35, 35);
				tokenizer.SetSlashSlashComments(true);
				tokenizer.SetSlashStarComments(true);
				tokenizer.SetDashDashComments(true);
				tokenizer.MarkWhitespaceRange(59, 59);
				tokenizer.ClearCharType(46);
				tokenizer.ClearCharType(47);
				tokenizer.SetLowerCaseWords(true);
				return this.WriteTokens(tokenizer);
			}
		}
	}

internal sealed class Asm390Processor : ParserFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal Asm390Processor() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override IParser Tokenize(ILineHandler handler, Options options)
		{
			ISourceWriter writer = this.CreateWriter(handler, options);
			CommentHandler commentHandler = new CommentHandler(writer);
			return new Asm390Parser(commentHandler);
		}
	}

    internal sealed class BlockList : java.lang.Object
	{
		private BlockNode head;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public java.util.Iterator GetIterator() { return new BlockIterator(this.head); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BlockList() {}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(CodeBlock block)
		{
			Guard.NotNull(block, "block");
			this.head = new BlockList.BlockNode(this.head, block);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasUnsubsumedBlock()
		{
			java.util.Iterator iterator = this.GetIterator();
			while (iterator.hasNext())
			{
				if (!((Block) iterator.next()).isSubsumed())
					return true;
			}

			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasBlocks() { return this.head != null && this.head.HasNext(); }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			java.util.Iterator iterator = this.GetIterator();
			while (iterator.hasNext())
				((CodeBlock) iterator.next()).Detach();
			this.head = null;
		}

		internal sealed class BlockNode : java.lang.Object
		{
            private BlockNode next;
            private CodeBlock block;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BlockNode(BlockNode next, CodeBlock block)
			{
				Guard.NotNull(block, "block");
				this.next = next;
				this.block = block;
			}

			public bool HasNext()
			{
				return this.next != null;
			}

			public BlockNode GetNext()
			{
				return this.next;
			}

			public CodeBlock GetBlock() { return this.block; }
		}

		internal sealed class BlockIterator : java.lang.Object, java.util.Iterator
		{
			private BlockNode current;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public BlockIterator(BlockNode first) { this.current = first; }

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void remove()
			{
				throw new UnsupportedOperationException();
			}

			public bool hasNext()
			{
				return this.current != null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public object next()
			{
				if (this.current != null)
				{
					CodeBlock block = this.current.GetBlock();
					this.current = this.current.GetNext();
					return block;
				}

				throw new NoSuchElementException();
			}
		}
	}

internal sealed class AuditListenerFactory : java.lang.Object
	{
		public const string PlainType = "plain";
		
		public const string XmlType = "xml";
		
		public const string EmacsType = "emacs";
		
		public const string VisualStudioType = "vs";
		
		public const string YamlType = "yaml";

		[MethodImpl(MethodImplOptions.NoInlining)]
		private AuditListenerFactory()
		{
			Guard.Fail(@"Constructor should not be called");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AuditListener Create(string type, java.io.OutputStream output, bool includeHeader)
		{
			Guard.NotNull(type, "type");
			Guard.NotNull(output, "out");
			AuditListener listener = null;
			if (java.lang.String.instancehelper_equals(type, AuditListenerFactory.PlainType))
			{
				listener = new BlockReportListener(output, includeHeader);
			}
			else if (java.lang.String.instancehelper_equals(type, AuditListenerFactory.XmlType))
			{
				listener = new XmlReportWriter(output, includeHeader);
			}
			else if (java.lang.String.instancehelper_equals(type, AuditListenerFactory.EmacsType))
			{
				listener = new EmacsListener(output, includeHeader);
			}
			else if (java.lang.String.instancehelper_equals(type, AuditListenerFactory.VisualStudioType))
			{
				listener = new VisualStudioListener(output, includeHeader);
			}
			else if (java.lang.String.instancehelper_equals(type, AuditListenerFactory.YamlType))
			{
				listener = new YamlListener(output, includeHeader);
			}
			else
			{
				Guard.Fail(new java.lang.StringBuilder().append(@"Invalid type: ").append(type).toString());
			}

			return listener;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsKnownType(string type)
		{
			Guard.NotNull(type, "type");
			return java.lang.String.instancehelper_equals(type, AuditListenerFactory.PlainType) || java.lang.String.instancehelper_equals(type, AuditListenerFactory.XmlType) || java.lang.String.instancehelper_equals(type, AuditListenerFactory.EmacsType) || java.lang.String.instancehelper_equals(type, AuditListenerFactory.VisualStudioType) || java.lang.String.instancehelper_equals(type, AuditListenerFactory.YamlType);
		}
	}

internal sealed partial class EmacsListener : TextReport
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EmacsListener(java.io.OutputStream output, bool includeHeader) : base(output, includeHeader) { }

		public override void fileProcessed(SourceFile sourceFile) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void block(Block block)
		{
			Guard.NotNull(block, "block");
			this.WriteLine(new java.lang.StringBuilder().append(@" ").append(block.getSourceFile().getFilename()).append(@":").append(block.getStartLineNumber()).append(@":1").append(@":").append(block.getEndLineNumber() + 1).append(@":1:").toString());
		}
	}

internal sealed partial class VisualStudioListener : TextReport
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public VisualStudioListener(java.io.OutputStream output, bool includeHeader) : base(output, includeHeader) { }

		public override void fileProcessed(SourceFile sourceFile) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void block(Block block)
		{
			Guard.NotNull(block, "block");
			int startLine = block.getStartLineNumber();
			this.WriteLine(new java.lang.StringBuilder().append(block.getSourceFile().getFilename()).append(@"(").append(startLine).append(@"): warning DUP0001: Between lines ").append(startLine).append(@" and ").append(block.getEndLineNumber()).toString());
		}
	}

internal sealed class YamlListener : TextAuditListener
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public YamlListener(java.io.OutputStream output, bool includeHeader) : 
			base(output)
		{
			this.WriteLine(@"---");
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
			this.WriteLine(new java.lang.StringBuilder().append("            - sourceFile: \"").append(java.lang.String.instancehelper_replaceAll(java.lang.String.instancehelper_replaceAll(block.getSourceFile().getFilename(), "\\\\", "\\\\\\\\"), "\"", "\\\\\"")).append("\"").toString());
			this.WriteLine(new java.lang.StringBuilder().append(@"              startLineNumber: ").append(block.getStartLineNumber()).toString());
			this.WriteLine(new java.lang.StringBuilder().append(@"              endLineNumber: ").append(block.getEndLineNumber()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void endSet(string text)
		{
			if (text != null)
			{
				this.Write("          text: \"");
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

	internal sealed class SimianCheckSentinel : java.lang.Object
	{
		internal SimianCheckSentinel() { }
	}

	internal sealed partial class SetTrackingListener : java.lang.Object, AuditListener
	{
		internal object check;
		private object messageDispatcher;
		private java.lang.Integer currentLineCount;
		private string currentText;
		private int count;
		private java.lang.Integer previousLineCount;

		public void fileProcessed(SourceFile sourceFile) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void startSet(int lineCount)
		{
			if (this.currentLineCount == null || this.currentLineCount.intValue() != lineCount)
			{
				this.currentLineCount = java.lang.Integer.valueOf(lineCount);
			}

			this.currentText = null;
		}

		public void endCheck(CheckSummary summary) { }

		internal SetTrackingListener(object check)
		{
			this.check = check;
		}

		public void startCheck(Options options) { }

		public void block(Block block)
		{
			this.count++;
		}

		public void endSet(string text)
		{
			this.currentText = text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SetTrackingListener(object check, SimianCheckSentinel sentinel) : 
			this(check)
		{
		}
	}
}
