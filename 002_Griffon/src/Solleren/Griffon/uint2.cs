/*
 * Plain pair of unsigned x and y values, with Create filling both fields in a single call.
 */
namespace Solleren.Griffon
{
    public struct uint2
    {
        public uint x;
        public uint y;

        public static uint2 Create(uint x, uint y)
        {
            uint2 ret;
            ret.x= x;
            ret.y= y;

            return ret;
        }
    }
}
