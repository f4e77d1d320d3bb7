/*
 * Number fields: each box starts at 0 and, when left, keeps its text only if the row's type parses
 * it, otherwise going back to the last good value.
 */
namespace Halo2Guerilla.Controls
{
    public class Float : Field
    {
        public Float(string name) : base(name)
        {
            AddBox("0", 100, s => float.TryParse(s, out _));
        }
    }

    /// <summary>
    /// The from and to of a range.
    /// </summary>
    public class Float2 : Field
    {
        public Float2(string name) : base(name)
        {
            // Each box keeps its own last good value, so refused text in the from box does not
            // touch the to box.
            AddBox("0", 100, s => float.TryParse(s, out _));
            AddBox("0", 100, s => float.TryParse(s, out _));
        }
    }

    public class Uint : Field
    {
        public Uint(string name) : base(name)
        {
            AddBox("0", 100, s => uint.TryParse(s, out _));
        }
    }

    public class Byte : Field
    {
        public Byte(string name) : base(name)
        {
            AddBox("0", 100, s => byte.TryParse(s, out _));
        }
    }

    /// <summary>
    /// A signed (Int16) or unsigned (UInt16) 16-bit field.
    /// </summary>
    public class Short : Field
    {
        public Short(string name, bool signed) : base(name)
        {
            // Signed takes -32768 to 32767, unsigned 0 to 65535; so 32768 is refused as signed,
            // and -1 as unsigned.
            AddBox("0", 100, s => signed ? short.TryParse(s, out _) : ushort.TryParse(s, out _));
        }
    }
}
