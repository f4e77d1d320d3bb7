namespace Halo2Guerilla.Tag_Data
{
    /// <summary>
    /// A block of a record repeated ChunkCount times, each ChunkSize bytes, found at OffsetInTag.
    /// </summary>
    public class Reflexive
    {
        public int ChunkCount;
        public int ChunkSize;
        public int OffsetInTag;
    }
}
