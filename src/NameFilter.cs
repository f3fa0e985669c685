using java.util;

namespace com.obnovan.simian
{
	/// <summary> Leaves the names in its set out of the line.</summary>
	internal sealed class NameFilter : TokenEmitter
	{
		private Set names;

		public NameFilter(Set names, ISourceWriter writer) : base(writer)
		{
			Guard.NotNull(names, "names");
			this.names = names;
		}

		public override void EmitName(string text, int kind)
		{
			// Only names are checked, by exact text. Other tokens always pass.
			if (!names.contains(text))
			{
				base.EmitName(text, kind);
			}
		}
	}
}
