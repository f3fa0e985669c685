/*
 * Wires the listener chain for a duplication check, runs it through a block factory, and turns the
 * collected statistics into a pass or fail result. The constructor builds the chain innermost
 * first: the caller's listener, optionally wrapped to carry duplicate text, then the statistics
 * collector, optionally wrapped by the overlap filter. It announces startCheck at once, so check
 * is meant to be called after construction to finish that check.
 */
using java.lang;

namespace com.obnovan.simian
{
	/// <summary> Runs a duplication check and reports its findings to an AuditListener.
	/// 
	/// <p>Invoking the check method processes all the files and checks them for
	/// duplicates.</p>
	/// </summary>
	public sealed class Checker : Object
	{
		private Options options;

		/// <summary>
		/// Kept apart from auditListener because the overlap filter may wrap it, and check reads
		/// the totals from it directly.
		/// </summary>
		private CheckStatistics decorator;

		private AuditListener auditListener;

		private IBlockFactory sourceFactory;

		public Checker(AuditListener al, Options options)
		{
			Guard.NotNull(options, "options");
			AuditListener listener = al;
			if (options.hasOption(Option.REPORT_DUPLICATE_TEXT))
			{
				listener = new DuplicateTextAuditListener(listener);
			}
			decorator = new CheckStatistics(listener);
			DecoratorAuditListener decorated = decorator;
			if (options.hasOption(Option.IGNORE_OVERLAPPING_BLOCKS))
			{
				decorated = new OverlappingBlockFilter(decorated);
			}
			this.auditListener = decorated;
			sourceFactory = new SourceRegistry(options.getThreshold());
			this.options = options;
			this.auditListener.startCheck(this.options);
		}

        public Options getOptions()
		{
			return this.options;
		}

        public AuditListener getListener()
		{
			return this.auditListener;
		}

		public bool check()
		{
			sourceFactory.Run(auditListener);
			// Null is passed because CheckStatistics substitutes itself as the summary.
			auditListener.endCheck(null);
			if (this.options.hasOption(Option.FAIL_ON_DUPLICATION))
			{
                object failOnDuplication = options.getOption(Option.FAIL_ON_DUPLICATION);
				// An integer option is a percentage threshold: with 5, a 4% result passes and 5%
				// fails. Any other option value fails on any duplicate line.
				if (failOnDuplication is Integer)
				{
					return decorator.getDuplicateLinePercentage() < ((Integer)failOnDuplication).intValue();
				}
				return decorator.getDuplicateLineCount() == 0;
			}
			return true;
		}

		internal SourceFile CreateSourceFile(string name)
		{
			return sourceFactory.LoadSourceFile(name);
		}

		internal Block CreateBlock(SourceFile source, int startLineNumber, int endLineNumber, long hashCode, Block prevBlock)
		{
			return sourceFactory.CreateBlock(source, startLineNumber, endLineNumber, hashCode, prevBlock);
		}
	}
}
