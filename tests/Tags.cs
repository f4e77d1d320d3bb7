/*
 * Tests that ReadReference reads a four-character type code and an ID from the tag's file at its
 * offset.
 */
using System.IO;
using Halo2Guerilla.Tag_Data;
using Xunit;

namespace Tests
{
    public class Tags
    {
        [Theory]
        [InlineData("cmti", Tag.Type.item_collection)]
        [InlineData("oloc", Tag.Type.color_table)]
        [InlineData("xxxx", Tag.Type.decal)]
        public void ReadReferenceReadsReversedTypeCodeAndId(string code, Tag.Type expected)
        {
            Directory.CreateDirectory(@"C:\halo2\tags");
            using (BinaryWriter w = new BinaryWriter(File.Create("c:\\halo2\\tags\\reference_test")))
            {
                // Six zero bytes come before the reference, to match OffsetInTag 6; then come four
                // code bytes and a little-endian ID.
                w.Write(new byte[6]);
                w.Write(code.ToCharArray());
                w.Write(0x12345678);
            }
            Reference reference = new Reference();
            reference.path = "reference_test";
            reference.OffsetInTag = 6;
            // Preset so that the unknown code can show the type is left as it was.
            reference.type = Tag.Type.decal;
            reference.ReadReference();
            Assert.Equal(expected, reference.type);
            Assert.Equal(0x12345678, reference.ID);
        }
    }
}
