/*
 * Turns a reader's text into hashed blocks, one source file at a time. load picks a parser by
 * language, and the parser feeds lines to LineSink. LineSink keeps a pool of BlockBuilders over
 * recent lines; once the pool is full, the oldest builder is committed as a block through the
 * checker and then reused. currentFile, currentBlock, sequence and the pool hold per-load state,
 * so one load must finish before the next begins.
 */
#pragma warning disable 1591

namespace com.obnovan.simian
{
	using global::java.io;
	using global::java.util;

	public sealed class StreamLoader : java.lang.Object
	{
		private Checker checker;

		private SourceFile currentFile;

		private Block currentBlock;

		private RecyclePool recyclePool;

		private int sequence;

		private global::com.obnovan.simian.StreamLoader.LineSink lineSink;

		private global::java.util.Map parsers;

		public void load(string filename, global::java.io.Reader reader)
		{
			currentFile = checker.CreateSourceFile(filename);
			// A file the checker reports as already loaded is skipped, with no parsing and no
			// fileProcessed event.
			if (currentFile.IsLoaded())
			{
				return;
			}
			sequence = 0;
			try
			{
				// sequence counts the lines handed to LineSink during this parse and is stored
				// next to the line count the parser returns.
				currentFile.SetLineCounts(GetParser(GetLanguage()).parse(reader), sequence);
				checker.getListener().fileProcessed(currentFile);
			}
			finally
			{
				// Clearing the pool drops builders that were never committed, and resetting
				// currentBlock means the next file's first block has no previous block.
				recyclePool.Clear();
				currentFile = null;
				currentBlock = null;
			}
		}

		public StreamLoader(global::com.obnovan.simian.Checker checker)
		{
			lineSink = new global::com.obnovan.simian.StreamLoader.LineSink(this, null);
			parsers = new global::java.util.HashMap();
			Guard.NotNull(checker, "checker");
			this.checker = checker;
			// With a threshold of 6 the pool holds 5 builders; Handle shows how this produces
			// 6-line blocks.
			recyclePool = new global::com.obnovan.simian.RecyclePool(checker.getOptions().getThreshold() - 1);
		}

		private global::com.obnovan.simian.Language GetLanguage()
		{
			com.obnovan.simian.Language language =
				(global::com.obnovan.simian.Language) checker.getOptions().getOption(global::com.obnovan.simian.Option.LANGUAGE);
			// The language comes from the LANGUAGE option; failing that, from the file extension
			// if it names a valid language; then from the DEFAULT_LANGUAGE option; and last from
			// Language.DEFAULT.
			return (language == null) ? LanguageFor(currentFile.GetExtension()) : language;
		}

		private global::com.obnovan.simian.IParser GetParser(global::com.obnovan.simian.Language language)
		{
			global::com.obnovan.simian.IParser parser = (global::com.obnovan.simian.IParser) parsers.get(language);
			if (parser == null)
			{
				// One parser is built per language around the shared lineSink and reused for later
				// files.
				parser = language.GetParserFactory().Tokenize(lineSink, checker.getOptions());
				parsers.put(language, parser);
			}
			return parser;
		}

		private global::com.obnovan.simian.Language LanguageFor(string name)
		{
			return (!global::com.obnovan.simian.Language.isValidLanguage(name)) ? GetDefaultLanguage() : global::com.obnovan.simian.Language.valueOf(name);
		}

		private global::com.obnovan.simian.Language GetDefaultLanguage()
		{
			com.obnovan.simian.Language language =
				(global::com.obnovan.simian.Language) checker.getOptions().getOption(global::com.obnovan.simian.Option.DEFAULT_LANGUAGE);
			return (language == null) ? global::com.obnovan.simian.Language.DEFAULT : language;
		}

		public void load(string filename, global::java.io.InputStream input)
		{
			load(filename, new InputStreamReader(input));
		}

		internal static int NextSequence(StreamLoader loader)
		{
			return ++loader.sequence;
		}

		internal static RecyclePool GetRecyclePool(StreamLoader loader)
		{
			return loader.recyclePool;
		}

		internal static Block SetBlock(StreamLoader loader, Block block)
		{
			loader.currentBlock = block;
			return block;
		}

		internal static global::com.obnovan.simian.SourceFile GetCurrentFile(StreamLoader loader)
		{
			return loader.currentFile;
		}

		internal static Block GetCurrentBlock(StreamLoader loader)
		{
			return loader.currentBlock;
		}

		internal static Checker GetChecker(StreamLoader loader)
		{
			return loader.checker;
		}

		internal sealed class ConstructorMarker : global::java.lang.Object
		{
			internal ConstructorMarker() { throw null; }
		}

		internal sealed class LineSink : java.lang.Object, ILineHandler
		{
			internal StreamLoader owner;

			internal LineSink(StreamLoader owner, com.obnovan.simian.StreamLoader.ConstructorMarker marker)
				: this(owner) {}

			private LineSink(StreamLoader owner)
			{
				this.owner = owner;
			}

			public void Handle(int lineNumber, HashingStringBuilder line)
			{
				global::com.obnovan.simian.StreamLoader.NextSequence(owner);
				global::java.util.Iterator iterator = global::com.obnovan.simian.StreamLoader.GetRecyclePool(owner).Iterator();
				while (iterator.hasNext())
				{
					((BlockBuilder) iterator.next()).Extend(lineNumber, line);
				}
				BlockBuilder builder;
				if (global::com.obnovan.simian.StreamLoader.GetRecyclePool(owner).Size() == global::com.obnovan.simian.StreamLoader.GetRecyclePool(owner).Capacity())
				{
					builder = (BlockBuilder) global::com.obnovan.simian.StreamLoader.GetRecyclePool(owner).RemoveOldest();
					builder.Commit();
				}
				else
				{
					builder = new BlockBuilder(owner, null);
				}
				builder.Begin(lineNumber, line);
				global::com.obnovan.simian.StreamLoader.GetRecyclePool(owner).Add(builder);
			}
		}

		internal sealed class BlockBuilder : java.lang.Object
		{
			internal StreamLoader loader;

			private int startLine;

			private int endLine;

			private long hash;

			public void Extend(int lineNumber, HashingStringBuilder line)
			{
				Guard.NotNull(line, "line");
				hash = com.obnovan.simian.HashCombiner.Combine(hash, line.GetHash());
				endLine = lineNumber;
			}

			public void Begin(int lineNumber, HashingStringBuilder line)
			{
				// Resetting the hash to 0 before folding in the first line means a reused builder
				// carries nothing over from its old window.
				endLine = (startLine = lineNumber);
				hash = 0L;
				Extend(lineNumber, line);
			}

			public void Commit()
			{
				// The block is created with the file's previously committed block and then becomes
				// the current one, so blocks chain in commit order.
				global::com.obnovan.simian.StreamLoader.SetBlock(loader, global::com.obnovan.simian.StreamLoader.GetChecker(loader).CreateBlock(global::com.obnovan.simian.StreamLoader.GetCurrentFile(loader), startLine, endLine, hash, global::com.obnovan.simian.StreamLoader.GetCurrentBlock(loader)));
			}

			private BlockBuilder(StreamLoader loader)
			{
				this.loader = loader;
			}

			internal BlockBuilder(StreamLoader loader, com.obnovan.simian.StreamLoader.ConstructorMarker marker)
				: this(loader) {}
		}
	}
}
