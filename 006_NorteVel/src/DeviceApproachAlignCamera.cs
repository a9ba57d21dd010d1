/*
 * Models rectangular objects drawn on a scaled view, such as components and the PCB board, and
 * converts between their real coordinates and screen positions; helpers for INI files and an
 * alarm-message library sit alongside. A CObjectPoint keeps a real center, size and angle.
 * TransPoint builds real corners around that center, scales them by Define.Ratio and rotates the
 * scaled copy, while PCBPoint builds an unrotated rectangle anchored at its corner. SearchXYValue
 * derives the bounding box of the rotated corners, which DeviceSearch uses for hit tests; the drag
 * methods use it to rebuild the object at a new pointer position and convert that back into real
 * coordinates relative to an origin. One of the two builders must run before any member that reads
 * the corner arrays, and the bounds must be searched before SetRealSizeCenterPosition reads them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Management;

namespace NorteVel
{
    #region ------------------;
    //--------------------------------
    // class CObjectPoint
    //--------------------------------
    //a = Component
    //b = PCB Board
    //--------------------------------
    public class CObjectPoint
    {
        /// <summary>
        /// Each corner array holds four points in the order: start corner, then +X, then +X+Y, then
        /// +Y. RealSizePolygon is in real units, RatioSizePolygon is scaled by Define.Ratio, and
        /// RotatePolygon holds the scaled corners turned by Angle.
        /// </summary>
        private PointF[] FRealSizePolygon;
        private PointF[] FRatioSizePolygon;
        private PointF[] FRotatePolygon;
        private PointF FRealCenterPoint;
        private PointF FRatioCenterPoint;
        private String FName;
        private float FWidth;
        private float FHeight;
        private float FAngle;
        /// <summary>
        /// Bounding box of RotatePolygon in scaled units. Only SearchXYValue refreshes it, so after
        /// any change to the corners it is stale until that method runs.
        /// </summary>
        private float XMax, XMin, YMax, YMin;

        private PointF FCtlMousePos;     //Mouse Pointer Position (컨트롤에서 값이 엎어지기 전)
        /// <summary>
        /// The drag methods subtract this value from the pointer position to find the new
        /// bounding-box corner, so it must be set in the same scaled units as the pointer before a
        /// drag.
        /// </summary>
        public PointF CtlMousePos
        {
            get { return FCtlMousePos; }
            set { FCtlMousePos = value; }
        }

        public PointF[] RealSizePolygon
        {
            get { return FRealSizePolygon; }
            set { FRealSizePolygon = value; }
        }

        public PointF[] RatioSizePolygon
        {
            get { return FRatioSizePolygon; }
            set { FRatioSizePolygon = value; }
        }

        //Use only Draw Point in Device Class
        public PointF[] RotatePolygon
        {
            get { return FRotatePolygon; }
            set { FRotatePolygon = value; }
        }

        //Real Object Center Position.
        public PointF RealCenterPoint
        {
            get { return FRealCenterPoint; }
            set { FRealCenterPoint = value; }
        }

        //Device Object Center Position.
        public PointF RatioCenterPoint
        {
            get { return FRatioCenterPoint; }
            set { FRatioCenterPoint = value; }
        }

        //Search X Max Value
        public float XMaxValue
        {
            get { return XMax; }
            set { XMax = value; }
        }

        //Search Y Max Value
        public float YMaxValue
        {
            get { return YMax; }
            set { YMax = value; }
        }

        //Search X Min Value
        public float XMinValue
        {
            get { return XMin; }
            set { XMin = value; }
        }

        //Search Y Min Value
        public float YMinValue
        {
            get { return YMin; }
            set { YMin = value; }
        }

        //Angle
        public float Angle
        {
            get { return FAngle; }
            set { FAngle = value; }
        }

        //Name
        public String Name
        {
            get { return FName; }
            set { FName = value; }
        }

        //Width
        public float Width
        {
            get { return FWidth; }
            set { FWidth = value; }
        }
        //Height
        public float Height
        {
            get { return FHeight; }
            set { FHeight = value; }
        }

        //Visible
        public bool Visible = true;

        //--------------------------------
        // constructor (생성자)
        //--------------------------------
        public CObjectPoint(String name, PointF p, float width, float height, float angle)
        {
            // Only the inputs are stored here. No corner array exists until TransPoint or PCBPoint
            // is called, and members that index the arrays throw on a null array before that.
            this.Name = name;
            this.RealCenterPoint = p;
            this.Width = width;
            this.Height = height;
            this.Angle = angle;
        }

        //--------------------------------
        // Transform of Points 
        //--------------------------------
        public void TransPoint()
        {
            //------------------
            //position point
            //------------------
            //memory temp
            PointF PartPos = RealCenterPoint;
            PointF[] xOffset = new PointF[4];

            //real size
            xOffset[0] = PartPos;
            // Corner 0 starts at RealCenterPoint, so the rectangle first spans from it to +Width
            // and +Height; the centring step below moves it so that RealCenterPoint ends up in the
            // middle.
            xOffset[1].X = PartPos.X + Width;
            xOffset[1].Y = PartPos.Y;
            xOffset[2].X = PartPos.X + Width;
            xOffset[2].Y = PartPos.Y + Height;
            xOffset[3].X = PartPos.X;
            xOffset[3].Y = PartPos.Y + Height;
            RealSizePolygon = xOffset;


            //Center 대비 device
            RealSizePolygon = DeviceCenterPosition;
            // This must follow the centring, since the scaled copy is made from the shifted
            // corners; the rotation on the next line in turn reads RatioSizePolygon.
            RatioSizePolygon = DevicePosition();
            RotatePolygon = DeviceRotatePositon;
        }

        public PointF CenterPosition()
        {
            float x, y;

            // Midpoint of the current bounding box, so SearchXYValue must already have run on the
            // latest RotatePolygon. Example: XMin 8 and XMax 12 give 10.
            x = (XMax - XMin) / 2 + XMin;
            y = (YMax - YMin) / 2 + YMin;

            return new PointF(x, y);
        }

        //Device Position for Draw by Center
        public PointF[] DeviceCenterPosition
        {
            //out point setting.S
            get
            {
                float CenterX, CenterY;
                // Half the width and half the height, read from the edge between corners 0 and 1
                // and the edge between corners 1 and 2; for corners built by TransPoint these
                // equal Width/2 and Height/2.
                CenterX = (RealSizePolygon[1].X - RealSizePolygon[0].X) / 2;
                CenterY = (RealSizePolygon[2].Y - RealSizePolygon[1].Y) / 2;

                // Each read moves the stored corners again, so reading this property twice shifts
                // the rectangle twice; TransPoint reads it once, right after rebuilding the
                // corners.
                for (int i = 0; i < RealSizePolygon.Length; i++)
                {
                    RealSizePolygon[i].X = RealSizePolygon[i].X - CenterX;
                    RealSizePolygon[i].Y = RealSizePolygon[i].Y - CenterY;
                }

                return RealSizePolygon;
            }
            set { RealSizePolygon = value; }
            //out point setting.E
        }

        //Device Position for Draw
        public PointF[] DevicePosition()
        {
            // Without real corners there is nothing to scale. The method itself then leaves
            // RatioSizePolygon unchanged, but a caller that assigns the result stores null.
            if (this.RealSizePolygon == null) return null;

            //out point setting.S
            //Real Data -> Ratio
            PointF[] xOffset = new PointF[4];
            // A new array is built, so the real corners stay untouched. Every coordinate is
            // multiplied by Define.Ratio; with a ratio of 2, for example, the corner (8,19)
            // becomes (16,38).
            xOffset[0].X = this.RealSizePolygon[0].X * Define.Ratio;
            xOffset[0].Y = this.RealSizePolygon[0].Y * Define.Ratio;
            xOffset[1].X = this.RealSizePolygon[1].X * Define.Ratio;
            xOffset[1].Y = this.RealSizePolygon[1].Y * Define.Ratio;
            xOffset[2].X = this.RealSizePolygon[2].X * Define.Ratio;
            xOffset[2].Y = this.RealSizePolygon[2].Y * Define.Ratio;
            xOffset[3].X = this.RealSizePolygon[3].X * Define.Ratio;
            xOffset[3].Y = this.RealSizePolygon[3].Y * Define.Ratio;

            this.RatioSizePolygon = xOffset;
            //out point setting.E


            return this.RatioSizePolygon;
        }

        //Device Rotate Position for Draw(Common used)
        public PointF[] DeviceRotatePositon
        {
            get
            {
                //Define Value
                PointF[] xRotateArray = new PointF[4];
                float CenterX, CenterY;

                //Current Different CENTER X, Y Search
                CenterX = (RatioSizePolygon[1].X - RatioSizePolygon[0].X) / 2 + RatioSizePolygon[0].X;
                CenterY = (RatioSizePolygon[2].Y - RatioSizePolygon[1].Y) / 2 + RatioSizePolygon[1].Y;

                for (int i = 0; i < xRotateArray.Length; i++)
                {
                    //Rotation Point Setting.S
                    xRotateArray[i] = RatioSizePolygon[i];
                    // Each corner is moved so that the pivot sits at zero, turned by Angle
                    // degrees, then moved back. Example: pivot (20,40) and corner (16,38) give
                    // (-4,-2); at 90 degrees this becomes about (2,-4), and adding the pivot gives
                    // (22,36).
                    xRotateArray[i] = CompRotate(new PointF(xRotateArray[i].X - CenterX, xRotateArray[i].Y - CenterY), Angle);
                    xRotateArray[i].X += CenterX;
                    xRotateArray[i].Y += CenterY;
                    //Rotation Point Setting.E

                    //Rotation -. component must record drawing the screen.
                    //Center = 원점기준으로 getRotatedPoint를 돌려서 실제값을 + CenterX/CenterY로 만든 값
                }



                // The getter also stores its result, so reading the property refreshes
                // RotatePolygon as a side effect.
                this.RotatePolygon = xRotateArray;
                return xRotateArray;
            }

            set { FRotatePolygon = value; }
        }

        //Device Position Use Center PointF
        public PointF DeviceCenterPoint()
        {
            float _CenterX, _CenterY;        //New X, Y Center Calc
            PointF CenterP = new PointF();

            //Different CENTER X, Y Search
            _CenterX = (RatioSizePolygon[1].X - RatioSizePolygon[0].X) / 2 + RatioSizePolygon[0].X;
            _CenterY = (RatioSizePolygon[2].Y - RatioSizePolygon[1].Y) / 2 + RatioSizePolygon[1].Y;

            CenterP.X = _CenterX;
            CenterP.Y = _CenterY;

            return CenterP;
        }

        //Rotate Point
        public PointF CompRotate(PointF p, float r)
        {
            // Degrees are converted to radians. The standard rotation matrix below turns
            // counterclockwise when Y points up; on a screen, where Y grows downward, a positive
            // angle appears clockwise. Example: (1,0) at 90 degrees gives about (0,1), one unit
            // below the pivot on screen.
            double xTheta = r * (Math.PI / 180);
            double xPosX = p.X;                 //x value
            double xPosY = p.Y;                 //y value
            double xGetPosX = 0;                //new x value
            double xGetPosY = 0;                //new y value

            //Clockwise rotation
            xGetPosX = Math.Cos(xTheta) * xPosX - Math.Sin(xTheta) * xPosY;
            xGetPosY = Math.Sin(xTheta) * xPosX + Math.Cos(xTheta) * xPosY;

            // The doubles are narrowed back to float. p is a copy of the caller's PointF struct,
            // so the caller's point is not changed.
            p.X = Convert.ToSingle(xGetPosX);
            p.Y = Convert.ToSingle(xGetPosY);


            return p;
        }

        //=====================
        //PCB All Size Setting
        //=====================
        public void PCBPoint()
        {
            //------------------
            //position point
            //------------------
            //memory temp
            PointF PartPos = RealCenterPoint;
            PointF[] xOffset = new PointF[4];

            //real size
            xOffset[0].X = PartPos.X;
            xOffset[0].Y= PartPos.Y;
            xOffset[1].X = PartPos.X + Width;
            xOffset[1].Y = PartPos.Y;
            xOffset[2].X = PartPos.X + Width;
            xOffset[2].Y = PartPos.Y + Height;
            xOffset[3].X = PartPos.X;
            xOffset[3].Y = PartPos.Y + Height;
            RealSizePolygon = xOffset;


            RatioSizePolygon = DevicePosition();
            // No rotation is applied, and both properties now refer to the same array, so corners
            // written through RotatePolygon also change RatioSizePolygon.
            RotatePolygon = RatioSizePolygon;
        }

        public void SearchXYValue()
        {
            // The search starts from corner 0 and widens with the others. The else branches are
            // enough, because a value above the current maximum cannot also be below the current
            // minimum. The loop count comes from RatioSizePolygon, which holds four corners like
            // RotatePolygon.
            XMax = RotatePolygon[0].X;
            XMin = RotatePolygon[0].X;
            YMax = RotatePolygon[0].Y;
            YMin = RotatePolygon[0].Y;

            for(int i = 1; i < RatioSizePolygon.Length; i++)
            {
                if (XMax < RotatePolygon[i].X) XMax = RotatePolygon[i].X;
                else if (XMin > RotatePolygon[i].X) XMin = RotatePolygon[i].X;

                if (YMax < RotatePolygon[i].Y) YMax = RotatePolygon[i].Y;
                else if (YMin > RotatePolygon[i].Y) YMin = RotatePolygon[i].Y;
            }
        }

        public Boolean DeviceSearch(int x, int y)
        {
            // The bounds are recomputed on every call, so a hit test always uses the current
            // RotatePolygon. The test uses the axis-aligned box, so for a turned object a point
            // outside the shape but inside its box still counts as a hit. Points on the edges
            // count as hits.
            SearchXYValue();
            if (this.XMin <= x && this.XMax >= x && this.YMin <= y && this.YMax >= y) return true;

            return false;
        }

        public PointF SetRealSizeCenterPosition(PointF originabsolutecoordinate, Point coordinatePosition)
        {
            // This is the stored array, not a copy, so the corners are overwritten in place.
            PointF[] xOffset = this.RotatePolygon;
            float XLength, YLength;
            float DifferX, DifferY;

            // The size comes from the bounds stored by the last SearchXYValue call, so it is the
            // extent of the turned shape, and the box rebuilt below keeps that size.
            XLength = XMax - XMin;
            YLength = YMax - YMin;

            // The new start corner is the pointer position less CtlMousePos. Example: pointer
            // (50,40) and CtlMousePos (10,5) give (40,35).
            DifferX = coordinatePosition.X - CtlMousePos.X;
            DifferY = coordinatePosition.Y - CtlMousePos.Y;

            xOffset[0] = new PointF(DifferX, DifferY);
            xOffset[1] = new PointF(DifferX + XLength, DifferY);
            xOffset[2] = new PointF(DifferX + XLength, DifferY + YLength);
            xOffset[3] = new PointF(DifferX, DifferY + YLength);

            // Bounds and center are taken from the axis-aligned box just written.
            SearchXYValue();

            PointF Pos = CenterPosition();
            
            // The board origin object uses a Y-up offset from originabsolutecoordinate, with that
            // origin left unscaled. Other objects use an offset in the screen's Y direction, with
            // the origin scaled by Define.Ratio.
            if(Name == "PCBOrigin")
            {
                Pos = AbsoluteOriginPosition(originabsolutecoordinate, Pos.X, Pos.Y);
            }
            else
            {
                // Example with a ratio of 2: origin (5,5) and center (30,20) give ((30-10)/2,
                // (20-10)/2) = (10,5), and RealCenterPoint becomes (15,10), which scales back to
                // (30,20).
                Pos = AbsolutePosition(originabsolutecoordinate, Pos.X, Pos.Y);
            }
            this.RealCenterPoint = new PointF(originabsolutecoordinate.X + Pos.X, originabsolutecoordinate.Y + Pos.Y);
            // Rebuilding from the new center replaces the box written above with properly rotated
            // corners and refreshes all three arrays.
            TransPoint();

            return Pos;
        }

        public PointF SetRealSizeCenterOriginPosition(PointF pcbSide, PointF originabsolutecoordinate, Point coordinatePosition)
        {
            PointF[] xOffset = this.RotatePolygon;
            float XLength, YLength;
            float DifferX, DifferY;

            // Here the size is the length of the edges from corner 0 to 1 and from corner 1 to 2,
            // not the bounding box, so for a turned shape it can differ from the size used by
            // SetRealSizeCenterPosition.
            XLength = xOffset[1].X - xOffset[0].X;
            YLength = xOffset[2].Y - xOffset[1].Y;

            DifferX = coordinatePosition.X - CtlMousePos.X;
            DifferY = coordinatePosition.Y - CtlMousePos.Y;

            xOffset[0] = new PointF(DifferX, DifferY);
            xOffset[1] = new PointF(DifferX + XLength, DifferY);
            xOffset[2] = new PointF(DifferX + XLength, DifferY + YLength);
            xOffset[3] = new PointF(DifferX, DifferY + YLength);

            //=========================
            // Min or Max Value Search.S
            //=========================

            SearchXYValue();

            //=========================
            // Min or Max Value Search.E
            //=========================


            PointF Pos = CenterPosition();
            // The offset from pcbSide counts Y upward; the next line subtracts it from the
            // origin's Y, so the stored center again uses the screen's downward Y.
            Pos = AbsoluteOriginPosition(pcbSide, Pos.X, Pos.Y);

            this.RealCenterPoint = new PointF(originabsolutecoordinate.X + Pos.X, originabsolutecoordinate.Y - Pos.Y);
            TransPoint();

            return Pos;
        }

        public PointF AbsolutePosition(PointF originabsolutecoordinate, float X, float Y)
        {
            // The origin is scaled into screen units, subtracted, and the difference is divided
            // back. The result therefore equals X / Ratio minus the origin's X (and likewise for
            // Y), with Y keeping the screen direction.
            float RealPositionX = originabsolutecoordinate.X * Define.Ratio;
            float RealPositionY = originabsolutecoordinate.Y * Define.Ratio;

            RealPositionX = (X - RealPositionX) / Define.Ratio;
            RealPositionY = (Y - RealPositionY) / Define.Ratio;

            return new PointF(RealPositionX, RealPositionY);
        }

        public PointF AbsoluteOriginPosition(PointF pcbSide, float X, float Y)
        {
            PointF xCoordinates = pcbSide;

            // pcbSide is used as given, in scaled units, and Y is flipped so that points above it
            // are positive. Example with a ratio of 2: pcbSide (100,200) and point (140,160) give
            // (20,20).
            float RealPositionX = (X - xCoordinates.X) / Define.Ratio;
            float RealPositionY = (xCoordinates.Y - Y) / Define.Ratio;

            return new PointF(RealPositionX, RealPositionY);
        }

        public void SetCenterPosition(PointF originabsolutecoordinate, float X, float Y)
        {
            // Y is an upward offset, as produced by AbsoluteOriginPosition, so it is subtracted.
            // Example: origin (5,50) with offset (3,10) gives center (8,40). TransPoint then
            // rebuilds all corner arrays.
            this.RealCenterPoint = new PointF(originabsolutecoordinate.X + X, originabsolutecoordinate.Y - Y);
            TransPoint();
        }

        public PointF SearchCenterPos(PointF pA, PointF pB)
        {
            float Value1, Value2;

            // Half the distance on each axis is subtracted from the larger coordinate, so the
            // midpoint is the same whichever point is passed first. Example: (2,8) and (6,4) give
            // (4,6).
            Value1 = Math.Abs(pA.X - pB.X) / 2;
            Value2 = Math.Abs(pA.Y - pB.Y) / 2;

            PointF pos = new PointF();

            if (pA.X > pB.X)
            {
                pos.X = pA.X - Value1;
            }
            else
            {
                pos.X = pB.X - Value1;
            }

            if (pA.Y > pB.Y)
            {
                pos.Y = pA.Y - Value2;
            }
            else
            {
                pos.Y = pB.Y - Value2;
            }

            return pos;
        }

        public PointF CoordinatePosition(float xPos, float yPos)
        {
            PointF pos = new PointF();

            // Offsets are taken from the board origin returned by Global.g_PCB, with Y flipped so
            // that points above the origin are positive; the origin is fetched twice, once per
            // axis.
            pos.X = xPos - Global.g_PCB.PCBOriginabsolutecoordinate().X;
            pos.Y = Global.g_PCB.PCBOriginabsolutecoordinate().Y - yPos;

            return pos;
        }
    }
    #endregion

    #region ------------------;
    //--------------------------------
    // class CComponent  
    //--------------------------------
    class CComponent : CObjectPoint
    {
        //--------------------------------
        // constructor (생성자)
        //--------------------------------
        public CComponent(String name, PointF p, float width, float height, float rotate) : base(name, p, width, height, rotate)
        {
        }
    }
    #endregion

    #region ------------------;
    //--------------------------------
    // class CFileHandler  
    //--------------------------------
    class CFileHandler
    {
        /// <summary>
        /// These are the Win32 INI functions. GetPrivateProfileString returns the number of
        /// characters copied, not counting the terminating null, and copies the given default when
        /// the key is missing.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(
            string section, string key, string def, StringBuilder retVal,
            int size, string filePath);

        [DllImport("kernel32.dll")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// 알람 vendor library
        /// </summary>
        /// <param name="code">알람코드</param>
        /// <param name="reVal">데이터유효</param>
        /// <returns>알람메세지</returns>
        [DllImport(".\\SysMsg.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr _fnGetAlarmMessage(int code, ref bool reVal);

        /// <summary>
        /// 알람 vendor library Version
        /// </summary>
        /// <returns>version</returns>
        [DllImport(".\\SysMsg.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int _fnSysMsgVer();

        /// <summary>
        /// 지정한 key에 대한 메세지를 얻는 함수
        /// </summary>
        /// <param name="code">알람코드</param>
        /// <param name="reVal">데이터유효</param>
        /// <returns>알람메시지</returns>
        private static string GetMessage(int code, ref bool reVal)
        {
            // The native call returns a pointer to an ANSI string, which is copied into a managed
            // string; a null pointer gives null.
            return Marshal.PtrToStringAnsi(_fnGetAlarmMessage(code, ref reVal));
        }

        /// <summary>
        /// ini쓰기
        /// </summary>
        /// <param name="Section">작성할 섹션항목</param>
        /// <param name="Key">작성할 Key명</param>
        /// <param name="Value">작성할 value값</param>
        /// <param name="Path">파일경로</param>
        public static void IniWriteValue(string Section, string Key, string Value, string Path)
        {
            // The return value is ignored, so a failed write is not reported to the caller.
            WritePrivateProfileString(Section, Key, Value, Path);
        }

        /// <summary>
        /// ini읽기
        /// </summary>
        /// <param name="Section">가져오고 싶은 섹션항목</param>
        /// <param name="Key">가져오고 싶은 Key명</param>
        /// <param name="Path">파일경로</param>
        /// <returns></returns>
        public static String IniReadValue(string Section, string Key, string Path)
        {
            // Values longer than the 2000-character buffer are cut off, and a missing key yields
            // an empty string because the default is empty.
            StringBuilder temp = new StringBuilder(2000);
            GetPrivateProfileString(Section, Key, "", temp, 2000, Path);

            return temp.ToString();

        }

        /// <summary>
        /// 알람 메시지를 VENDOR library 에서 찾아서 Return
        /// </summary>
        /// <param name="code">알람코드</param>
        /// <returns>알람메시지</returns>
        public static string ReadMessage(int code)
        {
            bool reVal = false;

            try
            {
                // The message is used only when the library sets reVal to true. Any exception,
                // such as the library or entry point not being found, also gives an empty string.
                string s = GetMessage(code, ref reVal);

                if (reVal == true)
                    return s;
                else
                    return "";
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// VENDOR library 버전을 Return
        /// </summary>
        /// <returns>version</returns>
        public static int ReadVersion()
        {
            // There is no exception handling here, so unlike ReadMessage, a failure to load the
            // library reaches the caller.
            return _fnSysMsgVer();
        }

        public void IniFileWrite()
        {
            // An existing file is never overwritten, so the defaults below only seed a missing
            // file.
            FileInfo ItemFileInfo = new FileInfo(Define.ProductionIniPath);
            if (ItemFileInfo.Exists == true)
            {
                //File이 존재 할때
                return;
            }

            StreamWriter writer = new StreamWriter(Define.ProductionIniPath);


            // Writes the QUANTITY section with a plan count of 9999 and every produced count at
            // zero; the last key is written without a trailing line break.
            writer.WriteLine("[QUANTITY]");
            writer.WriteLine("PROGRAMNAME=");
            writer.WriteLine("PLANCOUNT=9999");
            writer.WriteLine("PRODUCECOUNT=0");
            writer.WriteLine("BADBLOCKPRODUCECOUNT=0");
            writer.Write("BLOCKPRODUCECOUNT=0");

            writer.Close();
            writer.Dispose();
        }

        public static float IniReadPositionValue(string Key)
        {
            // Reads from the PCBFix section of Caldetor.INI, in the System folder under
            // Main.CaldetorPath.
            string path = Main.CaldetorPath + "\\System\\Caldetor.INI";
            StringBuilder vReturn = new StringBuilder(2000);
            // A zero return means no characters were copied, whether the key is missing or its
            // value is empty; appending 0 turns that into the string "0", so the result is 0.
            if (0 == GetPrivateProfileString("PCBFix", Key, "", vReturn, 2000, path))
            {
                vReturn.Append(0);
            }
            // Conversion follows the current culture, and a value that is not a number throws a
            // FormatException.
            return Convert.ToSingle(vReturn.ToString());
        }
    }
    #endregion
}
