/*
 * Builds the Java parser: the shared writer gets declaration and directive keywords, an
 * IdentifierClassifier adds primitive type names and keywords, and a CStyleParser drives the
 * chain. All sets are static and shared.
 */
using java.util;

namespace com.obnovan.simian
{
    internal class JavaProcessor : LanguageProcessorBase
    {
        private static Set DeclarationKeywords;
        private static Set DirectiveKeywords;
        private static Set TypeNames;
        private static Set Keywords;

        internal JavaProcessor()
        {
        }

        public override IParser Tokenize(ILineHandler handler, Options options)
        {
            // Declaration and directive words go to the writer. The classifier then sees every
            // identifier before the writer does.
            ISourceWriter writer = CreateWriter(handler, options, DeclarationKeywords, DirectiveKeywords);
            IdentifierClassifier classifier = new IdentifierClassifier(writer, TypeNames, Keywords);
            return new CStyleParser(classifier);
        }

        static JavaProcessor()
        {
            TypeNames = new HashSet(Arrays.asList(new string[]
            {
                "boolean", "byte", "char", "double", "float", "int", "long", "short", "void"
            }));
            DeclarationKeywords = new HashSet(Arrays.asList(new string[]
            {
                "abstract", "class", "extends", "final", "implements", "interface", "native", "private",
                "protected", "public", "static", "synchronized", "throws", "transient", "volatile"
            }));
            DirectiveKeywords = new HashSet(Arrays.asList(new string[]
            {
                "assert", "import", "package"
            }));
            // Control-flow and exception words form the base of the keyword set.
            Keywords = new HashSet(Arrays.asList(new string[]
            {
                "for", "do", "while", "if", "else", "goto", "break", "continue", "switch", "return",
                "case", "new", "try", "catch", "finally", "throw", "instanceof"
            }));
            // Runs after DeclarationKeywords and DirectiveKeywords are built. TypeNames is not
            // merged in, unlike in the C processor.
            Keywords.addAll(DeclarationKeywords);
            Keywords.addAll(DirectiveKeywords);
        }
    }
}
