/*
 * Plain data holder: column, row, grid type and a ball-info string.
 */
namespace DeviceDll
{
    public class BGABallInfo
    {
        public int Col = 0;
        public int Row = 0;
        public int GridType = 0;
        public string ballInfo = string.Empty;
    }
}
