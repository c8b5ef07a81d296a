/*
 * Class with no members other than a public parameterless constructor.
 */
namespace Gtk.Internal
{
    public class PasswordEntryClass 
    {
        public PasswordEntryClass() {}
    }
}
