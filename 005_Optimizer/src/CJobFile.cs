/*
 * Declares a class with one method, ReadJob, whose body is empty.
 */
namespace Optimizer
{
    class CJobFile
    {
        public void ReadJob()
        {
        }
    }
}
