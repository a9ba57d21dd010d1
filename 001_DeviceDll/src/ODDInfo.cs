/*
 * Holds one record of settings as plain public fields with no methods, so callers read and write
 * each value directly and nothing checks or links them. Most fields form four parallel blocks
 * under the prefixes L, R, T and B. Each block has a group count, four numbered groups of count,
 * length, width, pitch and foot, and three pitches between neighbouring groups. The remaining
 * fields are flags, timings, sizes, tolerances, speeds and names, each starting at the default its
 * initializer sets.
 */
namespace DeviceDll
{
    /// <summary>
    /// As a class, an instance is shared by reference, so a change made through one holder is seen
    /// by every other holder of the same instance.
    /// </summary>
    public class ODDInfo
    {
        public bool polarity = false;
        public int pickTime = 0;
        public int placeTime = 0;
        public int blowTime = 0;
        public float sizeX = 0.0f;
        public float sizeY = 0.0f;
        public float sizeZ = 0.0f;
        /// <summary>
        /// Each group count is a plain int. Nothing here keeps it between zero and four or matches
        /// it to which numbered groups below hold nonzero values.
        /// </summary>
        public int LGroupCount = 0;
        public int RGroupCount = 0;
        public int TGroupCount = 0;
        public int BGroupCount = 0;
        public int LCount1 = 0;
        public float LLength1 = 0.0f;
        public float LWidth1 = 0.0f;
        public float LPitch1 = 0.0f;
        public float LFoot1 = 0.0f;
        public int LCount2 = 0;
        public float LLength2 = 0.0f;
        public float LWidth2 = 0.0f;
        public float LPitch2 = 0.0f;
        public float LFoot2 = 0.0f;
        public int LCount3 = 0;
        public float LLength3 = 0.0f;
        public float LWidth3 = 0.0f;
        public float LPitch3 = 0.0f;
        public float LFoot3 = 0.0f;
        public int LCount4 = 0;
        public float LLength4 = 0.0f;
        public float LWidth4 = 0.0f;
        public float LPitch4 = 0.0f;
        public float LFoot4 = 0.0f;
        /// <summary>
        /// With four numbered groups there are three gaps between neighbours, so there are three of
        /// these values. The R, T and B blocks repeat this layout field for field.
        /// </summary>
        public float LPitch1_2 = 0.0f;
        public float LPitch2_3 = 0.0f;
        public float LPitch3_4 = 0.0f;
        public int RCount1 = 0;
        public float RLength1 = 0.0f;
        public float RWidth1 = 0.0f;
        public float RPitch1 = 0.0f;
        public float RFoot1 = 0.0f;
        public int RCount2 = 0;
        public float RLength2 = 0.0f;
        public float RWidth2 = 0.0f;
        public float RPitch2 = 0.0f;
        public float RFoot2 = 0.0f;
        public int RCount3 = 0;
        public float RLength3 = 0.0f;
        public float RWidth3 = 0.0f;
        public float RPitch3 = 0.0f;
        public float RFoot3 = 0.0f;
        public int RCount4 = 0;
        public float RLength4 = 0.0f;
        public float RWidth4 = 0.0f;
        public float RPitch4 = 0.0f;
        public float RFoot4 = 0.0f;
        public float RPitch1_2 = 0.0f;
        public float RPitch2_3 = 0.0f;
        public float RPitch3_4 = 0.0f;
        public int TCount1 = 0;
        public float TLength1 = 0.0f;
        public float TWidth1 = 0.0f;
        public float TPitch1 = 0.0f;
        public float TFoot1 = 0.0f;
        public int TCount2 = 0;
        public float TLength2 = 0.0f;
        public float TWidth2 = 0.0f;
        public float TPitch2 = 0.0f;
        public float TFoot2 = 0.0f;
        public int TCount3 = 0;
        public float TLength3 = 0.0f;
        public float TWidth3 = 0.0f;
        public float TPitch3 = 0.0f;
        public float TFoot3 = 0.0f;
        public int TCount4 = 0;
        public float TLength4 = 0.0f;
        public float TWidth4 = 0.0f;
        public float TPitch4 = 0.0f;
        public float TFoot4 = 0.0f;
        public float TPitch1_2 = 0.0f;
        public float TPitch2_3 = 0.0f;
        public float TPitch3_4 = 0.0f;
        public int BCount1 = 0;
        public float BLength1 = 0.0f;
        public float BWidth1 = 0.0f;
        public float BPitch1 = 0.0f;
        public float BFoot1 = 0.0f;
        public int BCount2 = 0;
        public float BLength2 = 0.0f;
        public float BWidth2 = 0.0f;
        public float BPitch2 = 0.0f;
        public float BFoot2 = 0.0f;
        public int BCount3 = 0;
        public float BLength3 = 0.0f;
        public float BWidth3 = 0.0f;
        public float BPitch3 = 0.0f;
        public float BFoot3 = 0.0f;
        public int BCount4 = 0;
        public float BLength4 = 0.0f;
        public float BWidth4 = 0.0f;
        public float BPitch4 = 0.0f;
        public float BFoot4 = 0.0f;
        public float BPitch1_2 = 0.0f;
        public float BPitch2_3 = 0.0f;
        public float BPitch3_4 = 0.0f;
        /// <summary>
        /// These are plain ints with no enum behind them, so any int value is accepted.
        /// </summary>
        public int light = 0;
        public int lightSide = 0;
        public int visionOption = 0;
        public int sizeTol = 0;
        public int lsTol = 0;
        /// <summary>
        /// Strings start empty rather than null, so a fresh instance can be compared or joined
        /// without null checks, though a caller may still assign null.
        /// </summary>
        public string packageName = string.Empty;
        public string grp = string.Empty;
        public string subgrp = string.Empty;
        public string nozzle = string.Empty;
        public string camera = "General";
        /// <summary>
        /// The offsets are stored whether or not autoTeach is set; nothing ties them to the flag.
        /// </summary>
        public bool autoTeach = false;
        public float autoTeachOffsetX = 0.0f;
        public float autoTeachOffsetY = 0.0f;
        /// <summary>
        /// Unlike most fields, these start at nonzero values of 2 and 10.
        /// </summary>
        public int inspect = 2;
        public int xySpeed = 10;
        public int zSpeed = 10;
        public int rSpeed = 10;
        public float holeSize = 0.0f;
        public string leadType = "Gull";
        /// <summary>
        /// This is text rather than a bool, so it is compared as a string.
        /// </summary>
        public string deleted = "010";
    }
}
