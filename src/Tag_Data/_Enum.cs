/*
 * Holds only an option count set at construction; callers allocate OptionName, and OptionValue if
 * they need it, to that size, because each Show loops up to OptionCount.
 */
using Halo2Guerilla.Controls;
namespace Halo2Guerilla.Tag_Data
{
    public class _Enum
    {
        public int OptionCount;
        public string[] OptionName;
        public int[] OptionValue;

        public _Enum(int optioncount)
        {
            OptionCount = optioncount;
        }





    }
}
