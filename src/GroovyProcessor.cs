/*
 * Uses the Java tokenizing unchanged and adds no Groovy-specific keyword sets.
 */
namespace com.obnovan.simian
{
    internal sealed class GroovyProcessor : JavaProcessor
    {
        internal GroovyProcessor()
        {
        }
    }
}
