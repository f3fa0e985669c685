/*
 * Tokenizes markup and plain text. Tokenize can stack IgnoreRegionFilter layers for user block
 * markers, then hands lines to a LineWriter. The nested reader configures a Tokenizer so that only
 * letters and digits form words, lowercased, while control characters, space and some punctuation
 * act as separators.
 */
using java.io;
using java.util;

namespace com.obnovan.simian
{
    internal sealed class MarkupProcessor : ParserFactory
    {
        internal MarkupProcessor()
        {
        }

        public override IParser Tokenize(ILineHandler handler, Options options)
        {
            ILineHandler lineHandler = handler;
            // Each configured marker wraps the previous handler, so the last one read is
            // outermost. Unlike C#, no ignored words change.
            if (options.hasOption(Option.IGNORE_BLOCKS))
            {
                Iterator iterator = ((Set)options.getOption(Option.IGNORE_BLOCKS)).iterator();
                while (iterator.hasNext())
                {
                    BlockMarkers blockMarkers = (BlockMarkers)iterator.next();
                    lineHandler = new IgnoreRegionFilter(lineHandler, blockMarkers);
                }
            }
            return new MarkupTokenReader(new LineWriter(lineHandler));
        }

        internal sealed class MarkupTokenReader : ParserBase
        {
            public MarkupTokenReader(ISourceWriter writer) : base(writer)
            {
            }

            public override int parse(Reader reader)
            {
                Tokenizer tokenizer = new Tokenizer(reader);
                // Clearing first means any character not marked below keeps no special type.
                tokenizer.ClearCharTypes();
                // The ASCII lowercase letter, uppercase letter and digit ranges become word
                // characters.
                tokenizer.MarkWordChars(97, 122);
                tokenizer.MarkWordChars(65, 90);
                tokenizer.MarkWordChars(48, 57);
                // Lowercasing makes words that differ only in case produce equal tokens.
                tokenizer.SetLowerCaseWords(true);
                // Codes 0 to 32 and the listed punctuation are separators, so they split words
                // instead of forming part of them.
                tokenizer.MarkWhitespaceRange(0, 32);
                tokenizer.MarkWhitespaceRange(33, 33);
                tokenizer.MarkWhitespaceRange(34, 34);
                tokenizer.MarkWhitespaceRange(39, 39);
                tokenizer.MarkWhitespaceRange(46, 46);
                tokenizer.MarkWhitespaceRange(58, 59);
                tokenizer.MarkWhitespaceRange(63, 63);
                tokenizer.MarkWhitespaceRange(44, 44);
                return WriteTokens(tokenizer);
            }
        }
    }
}
