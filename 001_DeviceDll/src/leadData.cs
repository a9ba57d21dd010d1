/*
 * Holds one package's lead settings, almost all as strings that start null, so callers must check
 * for null and parse numbers themselves. Only Polarity and AutoTeach are bools, defaulting to
 * false. The trailing comments number the fields 0 to 45 in declaration order, so an added or
 * moved field needs that numbering kept in step.
 */
namespace DeviceDll
{
    public class leadData
    {
        public string PackageName = null; //0
        public string PackageType = null; //1
        public string Comment = null;     //2
        public string LeadType = null;    //3
        public string CLength = null;     //4
        public string Width = null;       //5
        public string Height = null;      //6
        public string NozzleID = null;    //7
        /// <summary>
        /// Lead counts per side, stored as text like every measurement below.
        /// </summary>
        public string NoLeftLead = null; //8
        public string NoRightLead = null;//9
        public string NoUpLead = null;   //10
        public string NoDownLead = null; //11
        /// <summary>
        /// Length, width, pitch and foot-length groups follow, each repeating the L, R, U, D prefix
        /// order used by the counts above.
        /// </summary>
        public string LLeadLeng = null;   //12
        public string RLeadLeng = null;   //13
        public string ULeadLeng = null;   //14
        public string DLeadLeng = null;   //15
        public string LLeadWid = null;    //16
        public string RLeadWid = null;    //17
        public string ULeadWid = null;    //18
        public string DLeadWid = null;    //19
        public string LLeadPitch = null;  //20
        public string RLeadPitch = null;  //21
        public string ULeadPitch = null;  //22
        public string DLeadPitch = null;  //23
        public string LLeadFootLeng = null;//24
        public string RLeadFootLeng = null;//25
        public string ULeadFootLeng = null;//26
        public string DLeadFootLeng = null;//27
        public bool Polarity = false;     //28
        public string LightDown = null;   //29
        public string LightSide = null;   //30
        public string XY_Speed = null;     //31
        public string Z_Speed = null;     //32
        public string R_Speed = null;    //33
        public string CameraType = null;  //34
        public string VisionOption = null;//35
        public string LSTolerance = null; //36
        public string Deleted = null;     //37
        public string BlowTime = null;    //38
        public string PickTime = null;    //39
        public string PlaceTime = null; //40
        public string SizeTolerance = null;//41
        /// <summary>
        /// A bool like Polarity, so it cannot be null; false when unset.
        /// </summary>
        public bool AutoTeach = false;     //42
        public string AutoTeachOffsetX = null;//43
        public string AutoTeachOffsetY = null; //44
        public string HoleSize = null;   //45
    }
}
