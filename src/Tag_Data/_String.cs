/*
 * Stores a string and a separately given length; the constructor does not compare the two.
 */
namespace Halo2Guerilla.Tag_Data
{
    public class _String
    {
        public int Length;
        public string Value;

        public _String(string value, int lenght)
        {
            Length = lenght;
            Value = value;
        }
    }
}
