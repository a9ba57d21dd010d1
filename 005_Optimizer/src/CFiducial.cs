/*
 * Declares an empty class with no fields; its constructor does no work.
 */
namespace Optimizer
{
    class CFiducial
    {
        public CFiducial()
        {
        }
    }
}
