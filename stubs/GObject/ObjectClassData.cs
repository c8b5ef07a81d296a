// Stand-in for the GObject binding package: the layout of GObjectClass.
using System;
using System.Runtime.InteropServices;

namespace GObject.Internal
{
    [StructLayout(LayoutKind.Sequential)]
    public struct ObjectClassData
    {
        public nuint GType;
        public IntPtr ConstructProperties;
        public IntPtr Constructor;
        public IntPtr SetProperty;
        public IntPtr GetProperty;
        public IntPtr Dispose;
        public IntPtr Finalize;
        public IntPtr DispatchPropertiesChanged;
        public IntPtr Notify;
        public IntPtr Constructed;
        public nuint Flags;
        public nuint NConstructProperties;
        public IntPtr Pspecs;
        public nuint NPspecs;
        public IntPtr Pdummy0;
        public IntPtr Pdummy1;
        public IntPtr Pdummy2;
    }
}
