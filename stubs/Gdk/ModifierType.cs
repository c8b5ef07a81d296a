// Stand-in for the Gdk binding package (Gdk lives in libgtk-4): GdkModifierType.
namespace Gdk
{
    [System.Flags]
    public enum ModifierType : uint
    {
        ShiftMask = 1,
        LockMask = 2,
        ControlMask = 4,
        AltMask = 8,
        Button1Mask = 256,
        Button2Mask = 512,
        Button3Mask = 1024,
        Button4Mask = 2048,
        Button5Mask = 4096,
        SuperMask = 67108864,
        HyperMask = 134217728,
        MetaMask = 268435456
    }
}
