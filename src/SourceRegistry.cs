/*
 * Keeps one SourceFile per filename and registers every block it creates with a DuplicateFinder
 * sized by the block size. Run later asks that finder to report to a listener.
 */
#pragma warning disable 1591

namespace com.obnovan.simian
{
	internal sealed class SourceRegistry : global::java.lang.Object, global::com.obnovan.simian.IBlockFactory
	{
		private global::java.util.Map sourceFiles;

		private global::com.obnovan.simian.DuplicateFinder duplicateFinder;

		public SourceRegistry(int blockSize)
		{
			sourceFiles = new global::java.util.HashMap();
			duplicateFinder = new global::com.obnovan.simian.DuplicateFinder(blockSize);
		}

		public global::com.obnovan.simian.SourceFile LoadSourceFile(string filename)
		{
			global::com.obnovan.simian.Guard.NotNull(filename, "filename");
			// A filename seen before returns the same SourceFile instance; only the first request
			// creates and stores one.
			global::com.obnovan.simian.SourceFile sourceFile = (global::com.obnovan.simian.SourceFile) sourceFiles.get(filename);
			if (sourceFile == null)
			{
				sourceFile = new global::com.obnovan.simian.SourceFile(filename);
				sourceFiles.put(filename, sourceFile);
			}
			return sourceFile;
		}

		public global::com.obnovan.simian.Block CreateBlock(
			global::com.obnovan.simian.SourceFile sourceFile,
			int startLine,
			int endLine,
			long hash,
			global::com.obnovan.simian.Block previous)
		{
			// previous is cast to CodeBlock, so it must be a CodeBlock or null before it is handed
			// to the new block.
			global::com.obnovan.simian.CodeBlock codeBlock = new global::com.obnovan.simian.CodeBlock(sourceFile, startLine, endLine, hash, (global::com.obnovan.simian.CodeBlock) previous);
			duplicateFinder.AddBlock(codeBlock);
			return codeBlock;
		}

		public void Run(global::com.obnovan.simian.AuditListener listener)
		{
			duplicateFinder.Report(listener);
		}
	}
}
