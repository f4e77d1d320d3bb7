/*
 * Holds an alpha, red, green and blue colour as floats; contrail scales each channel by 255 to
 * build a System.Drawing.Color.
 */
namespace Halo2Guerilla.Tag_Data
{
    public class _Color
    {
        public float Alpha;
        public float Red;
        public float Green;
        public float Blue;

        public _Color(float alpha, float red, float green, float blue)
        {
            Alpha = alpha;
            Red = red;
            Green = green;
            Blue = blue;


        }

    }
}
