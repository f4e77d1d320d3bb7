/*
 * Holds thirty-two flag states and their display names; each Show method skips any bit whose name
 * is still empty.
 */
namespace Halo2Guerilla.Tag_Data
{
    public class _Bitmask32
    {   
        public bool[] Checked = new bool[32];
        public string[] BitName = new string[32] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
    }
}
