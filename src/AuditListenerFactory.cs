/*
 * Maps a formatter name to the report listener that writes to a given output stream. Create builds
 * a listener for each of the five exact, case-sensitive names and fails on any other name.
 * IsKnownType answers the same question without building anything, so a caller can reject a bad
 * name with its own message before Create would throw.
 */
namespace com.obnovan.simian {
    using System.Runtime.CompilerServices;

internal sealed class AuditListenerFactory : java.lang.Object
	{
		public const string PlainType = "plain";
		
		public const string XmlType = "xml";
		
		public const string EmacsType = "emacs";
		
		public const string VisualStudioType = "vs";
		
		public const string YamlType = "yaml";

		[MethodImpl(MethodImplOptions.NoInlining)]
		private AuditListenerFactory()
		{
			// The class holds only constants and static methods, so making an instance throws an
			// InvalidOperationException.
			Guard.Fail(@"Constructor should not be called");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AuditListener Create(string type, java.io.OutputStream output, bool includeHeader)
		{
			Guard.NotNull(type, "type");
			Guard.NotNull(output, "out");
			// The variable stays null only on the last branch, and Guard.Fail throws there, so a
			// returned listener is never null.
			AuditListener listener = null;
			if (java.lang.String.instancehelper_equals(type, AuditListenerFactory.PlainType))
			{
				listener = new BlockReportListener(output, includeHeader);
			}
			else if (java.lang.String.instancehelper_equals(type, AuditListenerFactory.XmlType))
			{
				listener = new XmlReportWriter(output, includeHeader);
			}
			else if (java.lang.String.instancehelper_equals(type, AuditListenerFactory.EmacsType))
			{
				listener = new EmacsListener(output, includeHeader);
			}
			else if (java.lang.String.instancehelper_equals(type, AuditListenerFactory.VisualStudioType))
			{
				listener = new VisualStudioListener(output, includeHeader);
			}
			else if (java.lang.String.instancehelper_equals(type, AuditListenerFactory.YamlType))
			{
				listener = new YamlListener(output, includeHeader);
			}
			else
			{
				Guard.Fail(new java.lang.StringBuilder().append(@"Invalid type: ").append(type).toString());
			}

			return listener;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsKnownType(string type)
		{
			Guard.NotNull(type, "type");
			// This chain must name the same five constants as Create's branches, or a name could
			// pass this check and then fail in Create.
			return java.lang.String.instancehelper_equals(type, AuditListenerFactory.PlainType) || java.lang.String.instancehelper_equals(type, AuditListenerFactory.XmlType) || java.lang.String.instancehelper_equals(type, AuditListenerFactory.EmacsType) || java.lang.String.instancehelper_equals(type, AuditListenerFactory.VisualStudioType) || java.lang.String.instancehelper_equals(type, AuditListenerFactory.YamlType);
		}
	}
}
