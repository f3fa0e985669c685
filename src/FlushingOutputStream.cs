/*
 * Wraps an output stream so that close only flushes it and leaves the underlying stream open.
 */
namespace com.obnovan.simian
{
	using global::java.io;

	internal sealed class FlushingOutputStream : global::java.io.FilterOutputStream
	{
		public FlushingOutputStream(OutputStream output)
			: base(output)
		{
		}

		public override void close()
		{
			base.flush();
		}
	}
}
