/*
 * Plain mutable record of holeNo, nzType and four integers x, y, w, h.
 */
namespace NorteVel
{
    public class AncNozzle
    {
        public int holeNo;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string nzType = string.Empty;
        public int x, y, w, h;
    }
}
