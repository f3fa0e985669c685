/*
 * Builds the C++ parser by giving the shared writer C++ modifier words and directive words, with a
 * CStyleParser on top and no identifier classifier between them, unlike the C and Java processors.
 */
using java.util;

namespace com.obnovan.simian
{
    internal sealed class CppProcessor : LanguageProcessorBase
    {
        private static Set ModifierKeywords;
        private static Set DirectiveKeywords;

        internal CppProcessor()
        {
        }

        public override IParser Tokenize(ILineHandler handler, Options options)
        {
            return new CStyleParser(CreateWriter(handler, options, ModifierKeywords, DirectiveKeywords));
        }

        static CppProcessor()
        {
            ModifierKeywords = new HashSet(Arrays.asList(new string[]
            {
                "auto", "class", "const", "enum", "explicit", "export", "extern", "friend", "inline", "mutable",
                "private", "protected", "public", "register", "static", "struct", "typedef", "union", "virtual", "volatile"
            }));
            // namespace and using sit in the directive set here together with #include.
            DirectiveKeywords = new HashSet(Arrays.asList(new string[]
            {
                "#include", "namespace", "using"
            }));
        }
    }
}
