/*
 * Holds four mutable float coordinates, X, Y, R and Z, each starting at zero.
 */
namespace NorteVel
{
    class TeachingPosition
    {
        public float X = 0;
        public float Y = 0;
        public float R = 0;
        public float Z = 0;
    }
}
