/*
 * Carries one package's settings as public mutable fields with defaults, so a caller can fill a
 * fresh instance field by field with no constructor or validation. Numbers start at zero, flags at
 * false and most strings empty, so a new instance holds no null string.
 */
namespace DeviceDll
{
    public class BGAInfo
    {
        public string packageName = string.Empty;
        public string group = string.Empty;
        public string subGroup = string.Empty;
        public int inspect = 0;
        public bool polarity = false;
        public int xySpeed = 0;
        public int zSpeed = 0;
        public int rSpeed = 0;
        public int pickTime = 0;
        public int placeTime = 0;
        public int blowTime = 0;
        public string nozzle = string.Empty;
        public float sizeX = 0;
        public float sizeY = 0;
        public float sizeZ = 0;
        public int xCount = 0;
        public int yCount = 0;
        public float xPitch = 0;
        public float yPitch = 0;
        public float ballHeight = 0;
        public float diameter = 0;
        public int xTol = 0;
        public int yTol = 0;
        public int gridType = 0;
        public float gridAngle = 0;
        public float gridAngleTol = 0;
        public float gridLocX = 0;
        public float gridLocXTol = 0;
        public float gridLocY = 0;
        public float gridLocYTol = 0;
        public int light = 0;
        public int lightSide = 0;
        /// <summary>
        /// Defaults to "General", not empty, unlike most strings here.
        /// </summary>
        public string camera = "General";
        public int visionOption = 0;
        public int sizeTol = 0;
        public int lsTol = 0;
        public bool missingBall = false;
        public bool autoTeach = false;
        public float autoTeachOffsetX = 0;
        public float autoTeachOffsetY = 0;
        /// <summary>
        /// Also non-empty by default: starts as "Bottom".
        /// </summary>
        public string leadType = "Bottom";
        public string ballInfo = string.Empty;
        /// <summary>
        /// Kept as text; a new instance holds "010", not an empty string.
        /// </summary>
        public string deleted = "010";
        public float holeSize = 0;
    }
}
