/*
 * Declares an empty class, flagged for platform analyzers as unsupported on macOS and Windows.
 */
namespace WebKit.Internal {
	using System.Runtime.Versioning;
	using static GLib.AbiStructExtension;

	[UnsupportedOSPlatform("OSX")]
	[UnsupportedOSPlatform("Windows")]
	public class URIRequestClass
	{
	}
}
