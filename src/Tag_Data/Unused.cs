/*
 * Records the size of a reserved gap in a tag layout.
 */
namespace Halo2Guerilla.Tag_Data
{
    public class Unused
    {
        public int Size;
        public Unused( int size)
        {
            Size = size;
        }
    }
}
