/*
 * Builds the Ruby parser: lines pass first through a filter that always drops =begin/=end comment
 * blocks, then the writer gets block and require keywords, and an EqualsTokenizer splits names on
 * '=' before a TokenizingParser drives it all.
 */
using java.util;

namespace com.obnovan.simian
{
    internal sealed class RubyProcessor : LanguageProcessorBase
    {
        private static BlockMarkers CommentMarkers;
        private static Set BlockKeywords;
        private static Set RequireKeywords;

        internal RubyProcessor()
        {
        }

        public override IParser Tokenize(ILineHandler handler, Options options)
        {
            Guard.NotNull(options, "options");
            // The comment filter is applied regardless of options. No IGNORE_BLOCKS or region
            // options are read here.
            ISourceWriter writer = CreateWriter(new IgnoreRegionFilter(handler, CommentMarkers), options, BlockKeywords, RequireKeywords);
            EqualsTokenizer tokenizer = new EqualsTokenizer(writer);
            return new TokenizingParser(tokenizer);
        }

        static RubyProcessor()
        {
            CommentMarkers = new BlockMarkers("=begin", "=end");
            // Words that open or close Ruby blocks, together with visibility words.
            BlockKeywords = new HashSet(Arrays.asList(new string[]
            {
                "begin", "end", "class", "def", "module", "private", "protected", "public", "do"
            }));
            RequireKeywords = new HashSet(Arrays.asList(new string[]
            {
                "require", "require_gem"
            }));
        }
    }
}
