// Stand-in for the Graphene binding package: graphene_matrix_t, passed by its handle only.

namespace Graphene
{
    public class Matrix
    {
        public Internal.MatrixHandle Handle { get; }

        public Matrix(Internal.MatrixHandle handle)
        {
            Handle = handle;
        }
    }
}
