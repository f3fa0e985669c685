// Stand-in for IKVM.Attributes of IKVM's runtime: the inert markers that IKVM puts on the code it compiles.
// IKVM is not served here; these carry nothing and change nothing.
namespace IKVM.Attributes
{
	using System;

	[Flags]
	public enum Modifiers
	{
		Private = 0x0002,
		Final = 0x0010
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class SourceFileAttribute : Attribute
	{
		public SourceFileAttribute(string file) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class ModifiersAttribute : Attribute
	{
		public ModifiersAttribute(Modifiers modifiers) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class ThrowsAttribute : Attribute
	{
		public ThrowsAttribute(string[] classes) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class ImplementsAttribute : Attribute
	{
		public ImplementsAttribute(string[] interfaces) { }
	}
}
