// Stand-in for the GLib binding package: the class that generated structure code imports
// statically; it holds nothing that is called.
namespace GLib
{
    public static class AbiStructExtension
    {
    }
}
