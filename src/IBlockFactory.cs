/*
 * Runs a check and creates source files and blocks, each block linked to a preceding one.
 */
using ns8 = com.obnovan.simian;

namespace com.obnovan.simian
{
	public interface IBlockFactory
	{
		void  Run(ns8.AuditListener listener);
		ns8.SourceFile LoadSourceFile(string path);
		ns8.Block CreateBlock(ns8.SourceFile file, int startLineNumber, int endLineNumber, long hash, ns8.Block previous);
	}
}
