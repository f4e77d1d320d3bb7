/*
 * Reads one reference entry from a tag file: a four-character class code at OffsetInTag, which can
 * set type, followed by a 32-bit ID.
 */
using System;
using System.Linq;
using System.IO;
namespace Halo2Guerilla.Tag_Data

{
    public class Reference : Tag
    {

        public int OffsetInTag;

        public int ID;

        public void ReadReference()
        {
            // The stream opens before the try, so a failed open throws straight to the caller with
            // nothing to close.
            FileStream fs = new FileStream("c:\\halo2\\tags\\" + path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
            BinaryReader r = new BinaryReader(fs);
            try
            {
                r.BaseStream.Position = OffsetInTag;
                char[] type1 = r.ReadChars(4);
                // Reversed so the characters match the codes below; any other code leaves type as
                // it was.
                Array.Reverse(type1);
                string t = new string(type1);
                switch (t)
                {
                    case "itmc":
                        type = Type.item_collection;
                        break;
                    case "colo":
                        type = Type.color_table;
                        break;
                }
                ID = r.ReadInt32();
            }
            finally
            {
                r.Close();
                fs.Close();
            }
        }
    }
}
