/*
 * Splits Ruby names that contain '=' into pieces before they reach the writer. =begin and =end are
 * kept whole as keywords, and any other name is cut at each '=', with each '=' emitted as its own
 * character.
 */
namespace com.obnovan.simian
{
    internal sealed class EqualsTokenizer : TokenEmitter
    {
        private void WriteEqualsToken(string token)
        {
            // These two comment markers pass through whole, as keywords, instead of being split.
            if (java.lang.String.instancehelper_equals("=begin", token) || java.lang.String.instancehelper_equals("=end", token))
                base.EmitName(token, ISourceWriter.KindKeyword);
            else
                SplitOnEquals(token);
        }

        /// <summary>
        /// Example "a=b==c": emits name a, '=', name b, '=', '=', then name c. The empty piece
        /// between the two '=' signs is skipped by WriteRange.
        /// </summary>
        private void SplitOnEquals(string token)
        {
            int start = 0;
            int index = java.lang.String.instancehelper_indexOf(token, 61);
            while (true)
            {
                if (index != -1)
                {
                    WriteRange(token, start, index);
                    base.EmitChar('=');
                    start = index + 1;
                    index = java.lang.String.instancehelper_indexOf(token, 61, index + 1);
                }
                else
                    break;
            }
            // Emits whatever follows the last '=', or the whole token if the loop found none.
            WriteRange(token, start, java.lang.String.instancehelper_length(token));
        }

        /// <summary>
        /// A start equal to end, from adjacent '=' signs or a leading or trailing '=', emits
        /// nothing.
        /// </summary>
        private void WriteRange(string token, int start, int end)
        {
            if (start < end)
                base.EmitName(java.lang.String.instancehelper_substring(token, start, end), ISourceWriter.KindNone);
        }

        public EqualsTokenizer(ISourceWriter writer) : base(writer)
        {
        }

        /// <summary>
        /// Names without '=' pass through unchanged with their original kind. Split pieces are
        /// emitted with KindNone.
        /// </summary>
        public override void EmitName(string token, int kind)
        {
            if (-1 != java.lang.String.instancehelper_indexOf(token, "="))
                WriteEqualsToken(token);
            else
                base.EmitName(token, kind);
        }
    }
}
