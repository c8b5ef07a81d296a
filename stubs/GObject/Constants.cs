// Stand-in for the GObject binding package: the namespace's constants, which the Gtk files
// name with `using static GObject.Constants;` (none of them is read yet).
namespace GObject
{
    public static class Constants
    {
    }
}
