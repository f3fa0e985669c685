/*
 * Builds the C# parser. Tokenize can wrap the line handler in IgnoreRegionFilter layers for user
 * block markers and for #region blocks, then passes modifier keywords and a set of ignored words
 * to the shared writer. The static sets are shared across instances.
 */
using java.util;

namespace com.obnovan.simian
{
    internal sealed class CSharpProcessor : LanguageProcessorBase
    {
        private static Set DirectivesAndRegions;
        private static Set Directives;
        private static BlockMarkers RegionMarkers;
        private static Set ModifierKeywords;
        private const string RegionStart = "#region";
        private const string RegionEnd = "#endregion";

        internal CSharpProcessor()
        {
        }

        public override IParser Tokenize(ILineHandler handler, Options options)
        {
            Guard.NotNull(options, "options");
            ILineHandler lineHandler = handler;
            Set ignoredWords = DirectivesAndRegions;
            // Each configured BlockMarkers wraps the previous handler, so the last marker read
            // from the set becomes the outermost filter.
            if (options.hasOption(Option.IGNORE_BLOCKS))
            {
                Iterator iterator = ((Set)options.getOption(Option.IGNORE_BLOCKS)).iterator();
                while (iterator.hasNext())
                {
                    BlockMarkers blockMarkers = (BlockMarkers)iterator.next();
                    lineHandler = new IgnoreRegionFilter(lineHandler, blockMarkers);
                }
                // Once block filtering is on, the ignored words shrink to namespace and using,
                // dropping #region and #endregion from that set.
                ignoredWords = Directives;
            }
            // Region filtering stacks on top of any block filters and also narrows the ignored
            // words to Directives.
            if (options.hasOption(Option.IGNORE_REGIONS))
            {
                lineHandler = new IgnoreRegionFilter(lineHandler, RegionMarkers);
                ignoredWords = Directives;
            }
            return new CStyleParser(CreateWriter(lineHandler, options, ModifierKeywords, ignoredWords));
        }

        static CSharpProcessor()
        {
            RegionMarkers = new BlockMarkers(RegionStart, RegionEnd);
            ModifierKeywords = new HashSet(Arrays.asList(new string[]
            {
                "abstract", "checked", "class", "const", "delegate", "enum", "explicit", "extern",
                "implicit", "interface", "internal", "override", "params", "private", "protected", "public",
                "readonly", "static", "ref", "sealed", "struct", "unchecked", "unsafe", "volatile"
            }));
            Directives = new HashSet(Arrays.asList(new string[]
            {
                "namespace", "using"
            }));
            // Without region filtering, the ignored set holds namespace, using, #region and
            // #endregion.
            DirectivesAndRegions = new HashSet();
            DirectivesAndRegions.addAll(Directives);
            DirectivesAndRegions.add(RegionStart);
            DirectivesAndRegions.add(RegionEnd);
        }
    }
}
