/*
 * Holds a three-channel float colour with no alpha; decal uses it for its lower and upper colours.
 */
namespace Halo2Guerilla.Tag_Data
{
    public class _Color2
    {
        public float Red;
        public float Green;
        public float Blue;

        public _Color2(float red, float green, float blue)
        {

            Red = red;
            Green = green;
            Blue = blue;


        }

    }
}
