/*
 * Registry of supported languages, each with a display name and the parser factory used to
 * tokenize its files. Every constructor call adds its extensions to a shared case-insensitive map,
 * so the static constructor must create that map before any language is built. Lookups by
 * extension, validity checks and the sorted list of languages all read that map, and languages
 * order themselves by name.
 */
using java.lang;
using java.util;

namespace com.obnovan.simian
{
    public sealed class Language : Object, Comparable
    {
        private string name;
        private IParserFactory parserFactory;
        /// <summary>
        /// Keyed by extension and compared case-insensitively, so "CS" and "cs" find the same
        /// entry. Filled only by the constructor.
        /// </summary>
        private static Map languagesByExtension;
        public static Language JAVA;
        public static Language GROOVY;
        public static Language JAVA_SCRIPT;
        public static Language C_SHARP;
        public static Language CPP;
        public static Language C;
        public static Language COBOL_ABAP;
        public static Language RUBY;
        public static Language XML;
        public static Language HTML;
        public static Language JSP;
        public static Language ASP;
        public static Language VB;
        public static Language SQL;
        public static Language ASM390;
        public static Language TEXT;
        public static Language DEFAULT;

        /// <summary>
        /// Orders by name with case-sensitive String.compareTo. Sorting C, C#, C++ puts C first,
        /// since it is a prefix of the other two.
        /// </summary>
        public int compareTo(Language other)
        {
            Guard.NotNull(other, "other");
            return java.lang.String.instancehelper_compareTo(name, other.name);
        }

        /// <summary>
        /// Registers this instance under each extension while it is being constructed. A null
        /// extension or one already in the map fails the Guard, in any letter case.
        /// </summary>
        private Language(string name, string[] extensions, IParserFactory parserFactory)
        {
            Guard.NotNull(name, "name");
            Guard.NotNull(extensions, "extensions");
            Guard.NotNull(parserFactory, "parserFactory");
            this.name = name;
            this.parserFactory = parserFactory;
            for (int index = 0; index < extensions.Length; index++)
            {
                string extension = extensions[index];
                Guard.NotNull(extension, "extension");
                // put returns the previous value, so a non-null result means another language
                // already claimed this extension.
                Guard.IsTrue(languagesByExtension.put(extension, this) == null, new StringBuilder().append("Duplicate extension: ").append(extension).toString());
            }
        }

        /// <summary>
        /// The TreeSet drops repeats from languages with several extensions and sorts by name. For
        /// example, C# appears once even though it is mapped under three keys.
        /// </summary>
        public static SortedSet getValidLanguages()
        {
            return new TreeSet(languagesByExtension.values());
        }

        public static bool isValidLanguage(string extension)
        {
            // Matching ignores case, so "JAVA" is valid.
            return languagesByExtension.containsKey(extension);
        }

        public static Language valueOf(string extension)
        {
            Language language = (Language)languagesByExtension.get(extension);
            // Unknown extensions fail here instead of returning null.
            Guard.IsTrue(language != null, "invalid extension");
            return language;
        }

        public string getName()
        {
            return name;
        }

        internal IParserFactory GetParserFactory()
        {
            return parserFactory;
        }

        /// <summary>
        /// Non-generic Comparable bridge. Any object that is not a Language fails the cast.
        /// </summary>
        public int compareTo(object obj)
        {
            return compareTo((Language)obj);
        }

        public override string toString()
        {
            return name;
        }

        static Language()
        {
            // Must be assigned before the first constructor call below, since each constructor
            // writes into this map.
            languagesByExtension = new TreeMap(java.lang.String.CASE_INSENSITIVE_ORDER);
            string javaName = "Java";
            string[] javaExtensions = new string[]
            {
                "java"
            };
            JAVA = new Language(javaName, javaExtensions, new JavaProcessor());
            string groovyName = "Groovy";
            string[] groovyExtensions = new string[]
            {
                "groovy"
            };
            GROOVY = new Language(groovyName, groovyExtensions, new GroovyProcessor());
            string javaScriptName = "JavaScript";
            string[] javaScriptExtensions = new string[]
            {
                "javascript",
                "js"
            };
            JAVA_SCRIPT = new Language(javaScriptName, javaScriptExtensions, new JavaScriptProcessor());
            string cSharpName = "C#";
            string[] cSharpExtensions = new string[]
            {
                "c#",
                "cs",
                "csharp"
            };
            C_SHARP = new Language(cSharpName, cSharpExtensions, new CSharpProcessor());
            string cppName = "C++";
            string[] cppExtensions = new string[]
            {
                "c++",
                "h++",
                "cpp",
                "hpp",
                "cplusplus"
            };
            CPP = new Language(cppName, cppExtensions, new CppProcessor());
            string cName = "C";
            string[] cExtensions = new string[]
            {
                "c",
                "h",
                "m"
            };
            C = new Language(cName, cExtensions, new CProcessor());
            // XML, HTML, JSP, ASP and Text each get their own MarkupProcessor instance, and their
            // names differ, so all five stay distinct in getValidLanguages.
            COBOL_ABAP = new Language("COBOL/ABAP", new string[]
            {
                "cobol",
                "abap"
            }, new CobolProcessor());
            string rubyName = "Ruby";
            string[] rubyExtensions = new string[]
            {
                "rb",
                "ruby",
                "rjs",
                "rake",
                "gemspec"
            };
            RUBY = new Language(rubyName, rubyExtensions, new RubyProcessor());
            XML = new Language("XML", new string[]
            {
                "xml",
                "xsl",
                "xslt",
                "xsd",
                "jspx",
                "tagx",
                "tld"
            }, new MarkupProcessor());
            HTML = new Language("HTML", new string[]
            {
                "html",
                "htm",
                "shtml",
                "xhtml",
                "sht",
                "shtm"
            }, new MarkupProcessor());
            JSP = new Language("JSP", new string[]
            {
                "jsp",
                "jsf",
                "jspf",
                "tag",
                "tagf"
            }, new MarkupProcessor());
            ASP = new Language("ASP", new string[]
            {
                "asp"
            }, new MarkupProcessor());
            string vbName = "VB";
            string[] vbExtensions = new string[]
            {
                "vb",
                "frm",
                "bas",
                "cls"
            };
            VB = new Language(vbName, vbExtensions, new VisualBasicLanguage());
            // SQL uses SourceParserFactory, unlike the other languages, which use
            // language-specific processors.
            SQL = new Language("SQL", new string[]
            {
                "sql"
            }, new SourceParserFactory());
            ASM390 = new Language("ASM390", new string[]
            {
                "asm390"
            }, new Asm390Processor());
            TEXT = new Language("Text", new string[]
            {
                "txt",
                "text"
            }, new MarkupProcessor());
            // An alias for the same Text instance. It registers no extensions of its own.
            DEFAULT = TEXT;
        }

        /// <summary>
        /// Routes the .NET comparison through the same name-based ordering.
        /// </summary>
        int System.IComparable.CompareTo(object obj)
        {
            return compareTo(obj);
        }
    }
}
