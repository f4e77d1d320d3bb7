/*
 * Holds sixteen flag states, each with a display name that starts empty.
 */
namespace Halo2Guerilla.Tag_Data
{
    public class _Bitmask16
    {
        public bool[] Checked = new bool[16];
        public string[] BitName = new string[16]{"","","","","","","","","","","","","","","",""};
    }
}
