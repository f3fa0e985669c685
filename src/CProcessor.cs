/*
 * Builds the C parser as a chain: the shared writer gets C modifier and directive words, an
 * IdentifierClassifier wraps it with type names and keywords, and a CStyleParser drives the chain.
 * The keyword sets are static and shared by all instances.
 */
using java.util;

namespace com.obnovan.simian
{
    internal sealed class CProcessor : LanguageProcessorBase
    {
        private static Set ModifierKeywords;
        private static Set DirectiveKeywords;
        private static Set TypeNames;
        private static Set Keywords;

        internal CProcessor()
        {
        }

        public override IParser Tokenize(ILineHandler handler, Options options)
        {
            ISourceWriter writer = CreateWriter(handler, options, ModifierKeywords, DirectiveKeywords);
            // The classifier sits between parser and writer, so every identifier is checked
            // against TypeNames and Keywords before it reaches the writer.
            IdentifierClassifier classifier = new IdentifierClassifier(writer, TypeNames, Keywords);
            return new CStyleParser(classifier);
        }

        static CProcessor()
        {
            // Includes the Objective-C names BOOL and id alongside the C primitive types.
            TypeNames = new HashSet(Arrays.asList(new string[]
            {
                "boolean", "byte", "char", "double", "float", "int", "long", "short", "void", "BOOL", "id"
            }));
            // Includes Objective-C access and synchronisation words, which start with '@'.
            ModifierKeywords = new HashSet(Arrays.asList(new string[]
            {
                "auto", "const", "enum", "extern", "register", "static", "struct", "typedef", "union", "volatile",
                "@public", "@protected", "@private", "@synchronized"
            }));
            DirectiveKeywords = new HashSet(Arrays.asList(new string[]
            {
                "#include", "#import"
            }));
            Keywords = new HashSet(Arrays.asList(new string[]
            {
                "for", "do", "while", "if", "else", "goto", "break", "continue", "switch", "return", "case"
            }));
            // These merges must run after the three sets above are built, so that Keywords holds
            // control-flow words plus every modifier, type name and directive.
            Keywords.addAll(ModifierKeywords);
            Keywords.addAll(TypeNames);
            Keywords.addAll(DirectiveKeywords);
        }
    }
}
