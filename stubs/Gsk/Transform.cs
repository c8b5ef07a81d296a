// Stand-in for the Gsk binding package (Gsk lives in libgtk-4): GskTransform, passed by its
// handle.
namespace Gsk
{
    public class Transform
    {
        public Internal.TransformHandle Handle { get; }

        public Transform(Internal.TransformHandle handle)
        {
            Handle = handle;
        }
    }
}
