#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

#endregion // Using Directives

namespace NorteVel
{
    public partial class UCPCBImgae : UserControl
    {
        /// <summary>
        /// Feeder view placed into the second panel of splitContainer1 by the constructor. Its left
        /// clicks come back through peFeeder_OnFeederLeftClickEvent and are reported to the parent
        /// as "PICK".
        /// </summary>
        private UCPEFeeder peFeeder = new UCPEFeeder();
        /// <summary>
        /// InitializeComponent has to run first because it creates splitContainer1 and pnlPCB,
        /// which the following lines use. The wheel handler attached here is the zoom path.
        /// InitFeeder prepares the feeder view before anything is drawn on it.
        /// </summary>
        public UCPCBImgae()
        {
            InitializeComponent();

            splitContainer1.Panel2.Controls.Add(peFeeder);

            this.peFeeder.Dock = DockStyle.Fill;
            this.peFeeder.OnFeederLeftClickEvent += new UCPEFeeder.OnClickEventHandler(peFeeder_OnFeederLeftClickEvent);
            this.pnlPCB.MouseWheel += new MouseEventHandler(pnlPCB_MouseWheel);
            this.peFeeder.InitFeeder();
        }

        /// <summary>
        /// Relays a feeder click to the parent through OnClickEvent with type "PICK", the feeder's
        /// index and a null sender. OnClickEvent is raised without a null test here and in the
        /// other paths, so the parent has to subscribe before the control is used. The other type
        /// strings raised by this control are "ALL", "RUN", "DEVICE", "FID", "ORIGIN" and "PCB".
        /// </summary>
        private void peFeeder_OnFeederLeftClickEvent(object sender, MouseEventArgs e, int index)
        {
            this.OnClickEvent(null, e, "PICK", index);
        }

        #region 전역변수
        // mouse move event flag
        private bool            bPcbMove;
        /// <summary>
        /// Set when a press hits a base-board component, just as bPcbMove above is set for a press
        /// on empty board. MouseMove edits the component's position only while bMoving is also
        /// true.
        /// </summary>
        private bool            bCtlMove;
        /// <summary>
        /// Same as bCtlMove, but for a base-board fiducial. The edit goes to g_ArFiducialInfo and
        /// MarkInfo at controlsIndex.
        /// </summary>
        private bool            bFidMove;
        /// <summary>
        /// Set when the press hits the board origin marker. Dragging it rewrites PCBOrg and shifts
        /// the component and fiducial shapes with it.
        /// </summary>
        private bool            bOriginMove;
        /// <summary>
        /// Set when the press hits a rotated block copy of a component. The drag is mapped back
        /// through the block rotation and stored on the base component.
        /// </summary>
        private bool            bBlockCtlMove;
        /// <summary>
        /// Block-copy counterpart of bFidMove, used only when fiducial copies are shown (OffsetUse
        /// 2).
        /// </summary>
        private bool            bBlockFidMove;
        /// <summary>
        /// Armed by the hold timer on threadMove once a press has lasted past its wait. Each
        /// drag-edit branch in pnlPCB_MouseMove requires it, and DrawObject fills the selected
        /// shape while it is true.
        /// </summary>
        private bool            bMoving;
        /// <summary>
        /// True while a hold timing is pending. ClickMovementInit clears it, which makes
        /// TimeOutCheck leave its loop without arming bMoving, so a short click selects an item
        /// without moving anything.
        /// </summary>
        private bool            bTh;
        /// <summary>
        /// Area-selection mode, switched by chkArea. It darkens the board fill and disables wheel
        /// zoom. In mode 3 it also makes mouse down start a rectangle instead of a hit test.
        /// </summary>
        public bool bMouseRect;
        /// <summary>
        /// True from a mouse down in area mode until ClickMovementInit runs; the dashed rectangle
        /// rc is drawn only during that time.
        /// </summary>
        private bool bMouseDrawRect;


        // mouse double point
        private Point           ptOriginal;
        /// <summary>
        /// ptOriginal and ptLast are the corners of the area rectangle in panel pixels. An X of -1
        /// in ptLast means the mouse has not moved since the press, and MouseUp then skips the
        /// selection.
        /// </summary>
        private Point ptLast;

        // mouse click
        private CComponent      tempBlockClickComp;
        /// <summary>
        /// Current selections. DrawObject outlines each one that is not null, the menu handlers act
        /// on them, and DeviceMemory clears them together. The block variants are fresh shapes
        /// built for the clicked copy, not elements of the shared draw lists.
        /// </summary>
        private CComponent      tempClickComp;
        private CFiducial       tempClickFid;
        private CFiducial       tempBlockClickFid;
        /// <summary>
        /// Refers to Global.g_Origin itself when the origin is selected, so changes to it act on
        /// the shared marker.
        /// </summary>
        private CPCBOrigin      tempClickOrigin;
        /// <summary>
        /// Block reference marker: a 1 by 1 CComponent built at the block origin. It is used only
        /// for the selection outline, teaching and Go.
        /// </summary>
        private CComponent      tempBlockClickOrigin;

        /// <summary>
        /// Press position in panel coordinates. The panel itself moves while panning, so the next
        /// MouseMove position is again relative to the moved panel. Subtracting this point from it
        /// keeps the grabbed spot under the cursor.
        /// </summary>
        private Point           PanelMouseDownLocation;
        // drawing
        private CComponent      m_Device;
        /// <summary>
        /// Scratch references reused by several methods for the shape being built or edited; they
        /// carry no meaning between calls.
        /// </summary>
        private CFiducial       m_Fid;
        /// <summary>
        /// Unscaled panel size plus a 100-unit margin, set by PCBRatio. Wheel zoom multiplies these
        /// by Ratio, so for a 200 by 100 board the panel becomes 300·Ratio by 200·Ratio pixels.
        /// </summary>
        private float           pnlWidth;
        private float           pnlHeight;

        /// <summary>
        /// Back buffer drawn by DrawObject and copied to pnlPCB by Render. It is reallocated,
        /// together with g, on each DrawObject call.
        /// </summary>
        private BufferedGraphics buffg;
        /// <summary>
        /// Taken from BufferedGraphicsManager.Current in DrawObject.
        /// </summary>
        private BufferedGraphicsContext context;
        private Graphics        g;
        
        /// <summary>
        /// Board origin in unscaled view coordinates, cached by DrawPCBOrigin. Drop, teach, origin
        /// drag and DeviceDataChange position shapes from this copy, so DrawPCBOrigin has to run
        /// after the board origin changes.
        /// </summary>
        private PointF originabsolutecoordinate;

        /// <summary>
        /// Index of the last hit item in g_ArDeviceInfo, g_ArFiducialInfo, placeData or MarkInfo.
        /// The menus and drag branches read it after mouse down.
        /// </summary>
        private int controlsIndex;
        /// <summary>
        /// -1 for items on the base board, otherwise the BlkInfo index of the block copy that was
        /// hit. Teach and Go take that block's origin into account when it is not -1.
        /// </summary>
        private int blockIndex;
        /// <summary>
        /// Hold-timer thread, started by MoveClickTimeCheck and stopped by ClickMovementInit.
        /// </summary>
        Thread threadMove;
        /// <summary>
        /// Normalized area rectangle in panel pixels, filled by DrawMouseRectangle. The rubber-band
        /// drawing and the center-in-rectangle test on mouse up both use it.
        /// </summary>
        Rectangle rc;

        #endregion // 전역변수

        #region Event Handler
        //--이벤트 처리부분 선언
        public delegate void OnClickEventHandler(object sender, MouseEventArgs e, string type, int index);

        /// <summary>
        /// PCB Click Event
        /// send parent form(form1.cs) 
        /// </summary>
        public event OnClickEventHandler OnClickEvent;

        /// <summary>
        /// Shared signature of MouseUpEvent and CheckPropertyEvent.
        /// </summary>
        public delegate void MouseUpEventHandler(object sender, MouseEventArgs e);
        /// <summary>
        /// Raised with null arguments when an area drag starts, and after an area selection on a
        /// board that has components. It is raised without a null test.
        /// </summary>
        public event MouseUpEventHandler MouseUpEvent;
        /// <summary>
        /// Raised when chkArea changes, with the check box as sender and null event data.
        /// </summary>
        public event MouseUpEventHandler CheckPropertyEvent;

        #endregion // Event Handler

        /// <summary>
        /// Finalizer that releases the back buffer, the buffer context and the panel Graphics if
        /// they are still held.
        /// </summary>
        ~UCPCBImgae()
        {
            if (buffg != null)
            { buffg.Dispose(); }
            if (context != null)
            { context.Dispose(); }
            if (g != null)
            { g.Dispose(); }
        }

        /// <summary>
        /// Clears every selection and scratch shape, then redraws so no selection outline remains.
        /// Mouse down and the tab-selection methods call it before choosing a new item.
        /// </summary>
        public void DeviceMemory()
        {
            m_Device = null;
            m_Fid = null;
            tempClickComp = null;
            tempClickFid = null;
            tempClickOrigin = null;
            tempBlockClickComp = null;
            tempBlockClickOrigin = null;
            tempBlockClickFid = null;

            DrawRefresh();
        }

        /// <summary>
        /// Empties the six shared lists together, so the data lists and drawing lists both start
        /// with no leftover entries.
        /// </summary>
        private void ArrayMemory()
        {
            Global.g_ArDeviceInfo.Clear();
            Global.g_ArFiducialInfo.Clear();
            Global.g_ArDrawDevice.Clear();
            Global.g_ArDrawFiducial.Clear();
            Global.g_ArDeviceArea.Clear();
            Global.g_ArDeviceAreaInfo.Clear();
        }

        /// <summary>
        /// Full rebuild from the job. The panel is first given the raw board size in board units,
        /// because PCBRatio reads that size to compute the zoom and then replaces it. Fiducials are
        /// loaded only for a job that is not new and has fiducials; otherwise their list stays
        /// empty after ArrayMemory.
        /// </summary>
        public void InitImage()
        {
            ArrayMemory();
            DeviceMemory();

            Global.g_Origin = null;
            Global.g_PCB = null;
            // PCBRatio recenters the panel later. When PCBRatio returns early for a board without
            // size, this (1, 1) position is kept.
            pnlPCB.Location = new Point(1, 1);

            CPCBDrawInfo g_DrawInfo = new CPCBDrawInfo();
            // The list cleared by ArrayMemory is replaced here by a new list from CPCBDrawInfo.
            // Its order defines the index shared by g_ArDrawDevice, placeData and controlsIndex.
            Global.g_ArDeviceInfo = g_DrawInfo.DeviceInfos();

            if (!Define.bNew && Define.bFiducial)
            {
                Global.g_ArFiducialInfo = g_DrawInfo.FidInfos();
            }

            // Board width and length are rounded to whole pixels, so a 200.6 by 99.4 board gives a
            // 201 by 99 panel before scaling.
            pnlPCB.Size = new Size((int)Math.Round(Global.g_JobData.pcbData.Width), (int)Math.Round(Global.g_JobData.pcbData.Length));

            PCBRatio();
            DrawImage();
        }

        /// <summary>
        /// Same rebuild as InitImage, but it keeps the current panel size, position and Ratio, so
        /// the view is redrawn at the present zoom.
        /// </summary>
        public void InitSaveImage()
        {
            ArrayMemory();
            DeviceMemory();

            Global.g_Origin = null;
            Global.g_PCB = null;

            CPCBDrawInfo g_DrawInfo = new CPCBDrawInfo();
            Global.g_ArDeviceInfo = g_DrawInfo.DeviceInfos();

            if (!Define.bNew && Define.bFiducial)
            {
                Global.g_ArFiducialInfo = g_DrawInfo.FidInfos();
            }

            DrawImage();
        }

        /// <summary>
        /// Reloads only the component data and shapes; the board, origin and fiducials are left as
        /// they are.
        /// </summary>
        public void ReDrawComponent()
        {
            Global.g_ArDeviceInfo.Clear();
            CPCBDrawInfo g_DrawInfo = new CPCBDrawInfo();
            Global.g_ArDeviceInfo = g_DrawInfo.DeviceInfos();

            DrawDevices();
            DrawRefresh();
        }

        /// <summary>
        /// Returns the view to an empty 300 by 300 panel. With g_PCB null, the board fill in
        /// DrawObject throws and its catch returns, so the freshly allocated buffer is rendered
        /// with no board shapes in it.
        /// </summary>
        public void ClearImage()
        {
            ArrayMemory();
            DeviceMemory();

            Global.g_Origin = null;
            Global.g_PCB = null;
            pnlPCB.Location = new Point(4, 4);
            pnlPCB.Size = new Size(300, 300);
            DrawRefresh();
            // The feeder view is reset too, so no feeder slot stays marked from the previous job.
            peFeeder.InitFeeder();
        }

        /// <summary>
        /// Builds shapes in dependency order, board first, since the origin, fiducial and component
        /// positions come from the board's origin coordinate. It then paints and tells the parent
        /// with type "ALL" and null arguments.
        /// </summary>
        private void DrawImage()
        {
            DrawPCB();
            DrawPCBOrigin();
            DrawFiducial();
            DrawDevices();

            DrawRefresh();
            this.OnClickEvent(null, null, "ALL", 0);
        }

        /// <summary>
        /// ImageView size or PCB size 비율계산
        /// </summary>
        private void PCBRatio()
        {
            // ImageView size
            float ImgWidth = splitContainer1.Panel1.Width;
            // Fits the board into the first panel of splitContainer1. The smaller of the width and
            // height ratios wins so both sides fit, the result is rounded to one decimal, and the
            // panel gets the scaled board size plus a scaled 100-unit margin, centered. Example: a
            // view of 800 by 600 and a board of 300 by 200 give ratios 2.667 and 3.0, so Ratio is
            // 2.7 and the panel is 1080 by 810 at (-140, -105).
            float ImgHeight = splitContainer1.Panel1.Height;

            // PCB size real size
            pnlWidth = pnlPCB.Size.Width;
            pnlHeight = pnlPCB.Size.Height; 

            // PCB ratio
            float WidthRatio = ImgWidth / pnlWidth;
            float HeightRatio = ImgHeight / pnlHeight;

            // Returns before touching Ratio or the panel when the board has no size. In that case
            // Ratio keeps its previous value and the panel keeps the raw board size set by the
            // caller.
            if (pnlWidth <= 0 || pnlHeight <= 0)
            {
                return;
            }
            // Define.Ratio is shared state: wheel zoom steps it by 0.1 and DragAbsolutePosition
            // divides by it, so it has to match the scale the shapes were built with.
            Define.Ratio = (WidthRatio > HeightRatio) ? HeightRatio : WidthRatio;
            Console.WriteLine("Ratio = " + Define.Ratio.ToString());

            // Formats to one decimal and parses the text back, which rounds 2.667 to 2.7. Format
            // and parse both use the current culture, so the decimal separator survives the round
            // trip.
            Define.Ratio = Convert.ToSingle(string.Format("{0:F1}", Define.Ratio));    // 소수점 둘째자르기 보정.
            float pnlReRatioWidth = pnlWidth * Define.Ratio;
            float pnlReRatioHeight = pnlHeight * Define.Ratio;

            // The margin is added to the stored unscaled size after scaling, so pnlWidth·Ratio in
            // wheel zoom reproduces the size set below. For example, 300 units at Ratio 2.7 gives
            // 810 + 270 = 1080 pixels either way.
            pnlWidth += 100;
            pnlHeight += 100;

            // pixel 오차
            pnlPCB.Size = new Size((int)Math.Round(pnlReRatioWidth) + (int)(100 * Define.Ratio), (int)Math.Round(pnlReRatioHeight) + (int)(100 * Define.Ratio));
            // 중앙 정렬
            pnlPCB.Location = new Point((int)(ImgWidth - pnlPCB.Width) / 2, (int)(ImgHeight - pnlPCB.Height) / 2);
        }

        /// <summary>
        /// Creates the board shape once, at (50, 50) unscaled with angle 0. Later calls keep the
        /// existing object, so only PCBPoint recomputes its points; a new board size takes effect
        /// only after InitImage or ClearImage has set g_PCB to null.
        /// </summary>
        private void DrawPCB()
        {
            if (Global.g_PCB == null)
            {
                Global.g_PCB = new CPCB("PCB", new PointF(50, 50),
                    Global.g_JobData.pcbData.Width,
                    Global.g_JobData.pcbData.Length,
                    0);
            }

            Global.g_PCB.PCBPoint();
        }

        /// <summary>
        /// Caches the board origin. On first use it creates the 6 by 6 origin marker; afterwards it
        /// moves the existing marker to the new coordinate.
        /// </summary>
        private void DrawPCBOrigin()
        {
            originabsolutecoordinate = Global.g_PCB.PCBOriginabsolutecoordinate();
            if (Global.g_Origin == null)
            {
                Global.g_Origin = new CPCBOrigin("PCBOrigin", 
                                                originabsolutecoordinate,
                                                6, 
                                                6, 
                                                0);
            }
            else
                Global.g_Origin.RealCenterPoint = originabsolutecoordinate;

            // Across this code, TransPoint follows each change of center or size before the shape
            // is drawn or hit-tested.
            Global.g_Origin.TransPoint();
        }

        /// <summary>
        /// Fiducial 이미지를 그려준다.
        /// </summary>
        public void DrawFiducial()
        {
            // Rebuilds every fiducial shape from g_ArFiducialInfo, so references to earlier
            // shapes, such as tempClickFid, point at discarded objects afterwards. Job Y grows
            // upward and screen Y grows downward, hence the subtraction: an origin at (50, 150)
            // with a fiducial at (10, 20) puts the shape center at (60, 130).
            Global.g_ArDrawFiducial.Clear();
            for (int i = 0; i < Global.g_ArFiducialInfo.Count; i++)
            {
                FiducialDrawInfo g_Fid = (FiducialDrawInfo)Global.g_ArFiducialInfo[i];

                m_Fid = new CFiducial(g_Fid.Name,
                    new PointF(Global.g_PCB.PCBOriginabsolutecoordinate().X + g_Fid.PosX,
                    Global.g_PCB.PCBOriginabsolutecoordinate().Y - (g_Fid.PosY)),
                    4,
                    4,
                    0);

                m_Fid.TransPoint();
                Global.g_ArDrawFiducial.Add(m_Fid);
            }
        }

        /// <summary>
        /// Device 이미지를 그려준다. (Original Device)
        /// </summary>
        private void DrawDevices()
        {
            // Rebuilds the component shapes in g_ArDeviceInfo order, so index i matches
            // placeData[i]. Y is subtracted and the angle negated for the same axis flip as
            // fiducials, so a part at +30 degrees is drawn at -30.
            Global.g_ArDrawDevice.Clear();
            for (int i = 0; i < Global.g_ArDeviceInfo.Count; i++)
            {
                CompDrawInfo g_Dev = (CompDrawInfo)Global.g_ArDeviceInfo[i];

                m_Device = new CComponent(g_Dev.partName,
                    new PointF(Global.g_PCB.PCBOriginabsolutecoordinate().X + g_Dev.compPosX,
                    Global.g_PCB.PCBOriginabsolutecoordinate().Y - g_Dev.compPosY),
                    g_Dev.compSizeWidth,
                    g_Dev.compSizeHeight,
                    -g_Dev.compAngle);

                m_Device.TransPoint();

                Global.g_ArDrawDevice.Add(m_Device);
            }
        }

        /// <summary>
        /// 모든 이미지를 다시 그려준다.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void DrawObject()
        {
            // The Synchronized attribute locks the instance. This matters because the hold timer
            // redraws from threadMove while the UI thread may also be drawing. Any exception in
            // the body is swallowed by the outer catch, which leaves whatever was drawn so far in
            // the buffer.
            try
            {
                // Each call disposes the previous buffer and Graphics and allocates new ones sized
                // to the panel, so zoom and resize are picked up on the next draw.
                if (buffg != null)
                    buffg.Dispose();
                if (g != null)
                    g.Dispose();
                g = pnlPCB.CreateGraphics();
                context = BufferedGraphicsManager.Current;
                context.MaximumBuffer = new Size(this.pnlPCB.Size.Width, this.pnlPCB.Size.Height);
                buffg = context.Allocate(g, pnlPCB.DisplayRectangle);

                // A buffer without Graphics stops drawing before anything is filled.
                if (buffg.Graphics == null) // 그리기용 버퍼 그래픽스 객체가 없다면 return
                    return;

                // PCB 그리기
                try
                {
                    // The board fill color shows the mode: dark slate gray during area selection,
                    // green otherwise. If g_PCB is null this throws, and the method returns with
                    // nothing drawn into the buffer.
                    if (this.bMouseRect)
                    {
                        buffg.Graphics.FillPolygon(new SolidBrush(Color.DarkSlateGray), Global.g_PCB.DeviceRotatePositon);
                    }
                    else
                    {
                        buffg.Graphics.FillPolygon(new SolidBrush(Color.Green), Global.g_PCB.DeviceRotatePositon);
                    }
                }
                catch
                {
                    return;
                }

                // Origin 그리기.
                try
                {
                    // Origin marker in yellow; a missing origin also stops drawing here.
                    buffg.Graphics.FillPolygon(new SolidBrush(Color.Yellow), Global.g_Origin.DeviceRotatePositon);
                }
                catch
                {
                    return;
                }


                #region Fiducial
                // Fiducial (시그니쳐) 그리기.
                for (int i = 0; i < Global.g_ArDrawFiducial.Count; i++)
                {
                    // The draw list and info list of fiducials are read with the same index, so
                    // they must have the same length and order.
                    CFiducial g_Fiducial = (CFiducial)Global.g_ArDrawFiducial[i];
                    FiducialDrawInfo g_FInfo = (FiducialDrawInfo)Global.g_ArFiducialInfo[i];
                    // 피듀셜 동그라미 모퉁이, 션 보간안함. 라이브러리가 없음 .. 흙흙
                    if (Global.g_JobData.pcbData.OffsetUse == 0)
                    {
                        buffg.Graphics.FillPie(new SolidBrush(Color.Gray),
                            g_Fiducial.DeviceRotatePositon[0].X,
                            g_Fiducial.DeviceRotatePositon[0].Y,
                            g_Fiducial.DeviceRotatePositon[1].X - g_Fiducial.DeviceRotatePositon[0].X,
                            g_Fiducial.DeviceRotatePositon[2].Y - g_Fiducial.DeviceRotatePositon[1].Y,
                            0, 360);
                    }
                    else
                    {
                        if (g_FInfo.MarkNo == 0)
                        {
                            System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                              new RectangleF(
                                                  g_Fiducial.DeviceRotatePositon[0].X,
                            g_Fiducial.DeviceRotatePositon[0].Y,
                                                  g_Fiducial.DeviceRotatePositon[1].X - g_Fiducial.DeviceRotatePositon[0].X,
                            g_Fiducial.DeviceRotatePositon[2].Y - g_Fiducial.DeviceRotatePositon[1].Y), Color.Red, Color.Blue, 45);

                            buffg.Graphics.FillPie(brush,
                                g_Fiducial.DeviceRotatePositon[0].X,
                                g_Fiducial.DeviceRotatePositon[0].Y,
                    g_Fiducial.DeviceRotatePositon[1].X - g_Fiducial.DeviceRotatePositon[0].X,
                    g_Fiducial.DeviceRotatePositon[2].Y - g_Fiducial.DeviceRotatePositon[1].Y,
                        0, 360);
                        }
                        else
                        {
                            buffg.Graphics.FillEllipse(new SolidBrush(Color.Red),
                        g_Fiducial.DeviceRotatePositon[0].X,
                        g_Fiducial.DeviceRotatePositon[0].Y,
                        g_Fiducial.DeviceRotatePositon[1].X - g_Fiducial.DeviceRotatePositon[0].X,
                        g_Fiducial.DeviceRotatePositon[2].Y - g_Fiducial.DeviceRotatePositon[1].Y);
                        }
                    }
                }
                #endregion
                #region ////////////////////////////////////////DEVICE cOMPONENT////////////////////////////////////////
                // BLOCK INFO 복사 이미지
                if (Global.g_JobData.options.BlockNo > 1 &&
                    Global.g_JobData.pcbData.BlkRun != 2 &&
                    Global.g_JobData.pcbData.Shape != 0)
                {
                    // Draws a rotated copy of every component for each executing block whose
                    // origin was edited (x, y or r not zero). A component at (x, y) in block j
                    // lands on screen at the board origin plus the block offset plus (cos r·x −
                    // sin r·y, −(sin r·x + cos r·y)). For example, with r = 90, block (100, 0) and
                    // component (10, 0), the copy sits 100 right of and 10 above the board origin,
                    // turned by −angle − r.
                    for (int j = 0; j < Global.g_JobData.options.BlockNo; j++)
                    {
                        // 수정이전 유무
                        if (Global.g_JobData.pcbData.BlkInfo[j].Org.x != 0 ||
                            Global.g_JobData.pcbData.BlkInfo[j].Org.y != 0 ||
                            Global.g_JobData.pcbData.BlkInfo[j].Org.r != 0)
                        {
                            if (Global.g_JobData.pcbData.BlkInfo[j].exe != 0)
                            {
                                for (int i = 0; i < Global.g_ArDrawDevice.Count; i++)
                                {
                                    // The info list is indexed up to the draw-list count, which
                                    // relies on both lists having the same length.
                                    CompDrawInfo g_Device = (CompDrawInfo)Global.g_ArDeviceInfo[i];

                                    float AdrX = 0;
                                    float AdrY = 0;
                                    // Block angles are stored in degrees and converted to radians
                                    // for Math.Cos and Math.Sin.
                                    float radian = (float)(Global.g_JobData.pcbData.BlkInfo[j].Org.r * (Math.PI / 180));

                                    AdrX = Global.g_PCB.PCBOriginabsolutecoordinate().X + Global.g_JobData.pcbData.BlkInfo[j].Org.x
                                        + (float)((Math.Cos(radian) * g_Device.compPosX) - (Math.Sin(radian) * g_Device.compPosY));
                                    AdrY = Global.g_PCB.PCBOriginabsolutecoordinate().Y - Global.g_JobData.pcbData.BlkInfo[j].Org.y
                                        - (float)((Math.Sin(radian) * g_Device.compPosX) + (Math.Cos(radian) * g_Device.compPosY));

                                    CComponent g_Dev = new CComponent(g_Device.partName,
                                        new PointF(AdrX, AdrY),
                                        g_Device.compSizeWidth,
                                        g_Device.compSizeHeight,
                                        -g_Device.compAngle - Global.g_JobData.pcbData.BlkInfo[j].Org.r);

                                    g_Dev.TransPoint();
                                    PointF[] drawPoint = g_Dev.DeviceRotatePositon;
                                    buffg.Graphics.FillPolygon(new SolidBrush(Color.Blue), drawPoint);
                                }
                            }
                        }
                    }
                }

                // BLOCK INFO 복사 레퍼런스 기준좌표 이미지
                if (Global.g_JobData.options.BlockNo > 1 &&
                    Global.g_JobData.pcbData.Shape != 0)
                {
                    // Marks each executing block's reference point with a 1 by 1 deep pink square.
                    // Unlike the copies, this does not depend on BlkRun or on the block origin
                    // having been edited.
                    for (int j = 0; j < Global.g_JobData.options.BlockNo; j++)
                    {
                        if (Global.g_JobData.pcbData.BlkInfo[j].exe != 0)
                        {
                            CComponent g_ref = new CComponent("",
                                new PointF(Global.g_PCB.PCBOriginabsolutecoordinate().X + Global.g_JobData.pcbData.BlkInfo[j].Org.x,
                                Global.g_PCB.PCBOriginabsolutecoordinate().Y - Global.g_JobData.pcbData.BlkInfo[j].Org.y),
                                1,
                                1,
                                0);

                            g_ref.TransPoint();
                            PointF[] drawPoint = g_ref.DeviceRotatePositon;
                            buffg.Graphics.FillPolygon(new SolidBrush(Color.DeepPink), drawPoint);

                        }
                    }
                }

                // BLOCK INFO Fid복사
                if (Global.g_JobData.options.BlockNo > 1 &&
                    Global.g_JobData.pcbData.Shape != 0 &&
                    Global.g_JobData.pcbData.OffsetUse == 2)
                {
                    // Fiducial copies for edited, executing blocks. They are drawn only with
                    // OffsetUse 2, at size 3 instead of 4, using the same rotation as the
                    // component copies.
                    for (int j = 0; j < Global.g_JobData.options.BlockNo; j++)
                    {
                        // 수정이전 유무
                        if (Global.g_JobData.pcbData.BlkInfo[j].Org.x != 0 ||
                            Global.g_JobData.pcbData.BlkInfo[j].Org.y != 0 ||
                            Global.g_JobData.pcbData.BlkInfo[j].Org.r != 0)
                        {
                            if (Global.g_JobData.pcbData.BlkInfo[j].exe != 0)
                            {
                                for (int i = 0; i < Global.g_ArDrawFiducial.Count; i++)
                                {
                                    FiducialDrawInfo g_FInfo = (FiducialDrawInfo)Global.g_ArFiducialInfo[i];

                                    float AdrX = 0;
                                    float AdrY = 0;
                                    float radian = (float)(Global.g_JobData.pcbData.BlkInfo[j].Org.r * (Math.PI / 180));

                                    AdrX = Global.g_PCB.PCBOriginabsolutecoordinate().X + Global.g_JobData.pcbData.BlkInfo[j].Org.x
                                        + (float)((Math.Cos(radian) * g_FInfo.PosX) - (Math.Sin(radian) * g_FInfo.PosY));
                                    AdrY = Global.g_PCB.PCBOriginabsolutecoordinate().Y - Global.g_JobData.pcbData.BlkInfo[j].Org.y
                                        - (float)((Math.Sin(radian) * g_FInfo.PosX) + (Math.Cos(radian) * g_FInfo.PosY));

                                    CFiducial g_fid = new CFiducial("",
                                        new PointF(AdrX, AdrY),
                                        3,
                                        3,
                                        0);

                                    g_fid.TransPoint();

                                    if (g_FInfo.MarkNo == 0)
                                    {
                                        System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                          new RectangleF(
                                              g_fid.DeviceRotatePositon[0].X,
                                              g_fid.DeviceRotatePositon[0].Y,
                                              g_fid.DeviceRotatePositon[1].X - g_fid.DeviceRotatePositon[0].X,
                                              g_fid.DeviceRotatePositon[2].Y - g_fid.DeviceRotatePositon[1].Y), Color.HotPink, Color.SkyBlue, 45);


                                        buffg.Graphics.FillPie(brush,
                                            g_fid.DeviceRotatePositon[0].X,
                                            g_fid.DeviceRotatePositon[0].Y,
                                            g_fid.DeviceRotatePositon[1].X - g_fid.DeviceRotatePositon[0].X,
                                            g_fid.DeviceRotatePositon[2].Y - g_fid.DeviceRotatePositon[1].Y,
                                            0, 360);
                                    }
                                    else
                                    {
                                        buffg.Graphics.FillPie(new SolidBrush(Color.HotPink),
                                            g_fid.DeviceRotatePositon[0].X,
                                            g_fid.DeviceRotatePositon[0].Y,
                                            g_fid.DeviceRotatePositon[1].X - g_fid.DeviceRotatePositon[0].X,
                                            g_fid.DeviceRotatePositon[2].Y - g_fid.DeviceRotatePositon[1].Y,
                                            0, 360);

                                    }


                                }
                            }
                        }
                    }
                }

                // Base-board components are black when placeData marks the position as executed
                // with feeder use on, and dark violet otherwise. placeData is indexed in step with
                // the draw list.
                for (int i = 0; i < Global.g_ArDrawDevice.Count; i++)
                {
                    PointF[] drawPoint = ((CComponent)Global.g_ArDrawDevice[i]).DeviceRotatePositon;

                    // 이전 Program 복사
                    if (Global.g_JobData.placeData[i].Pos.exe == 1 &&
                        Global.g_JobData.placeData[i].feederUse == 1)
                    {
                        buffg.Graphics.FillPolygon(new SolidBrush(Color.Black), drawPoint);
                    }
                    else
                    {
                        buffg.Graphics.FillPolygon(new SolidBrush(Color.DarkViolet), drawPoint);
                    }

                    // NEW Program PATTERN STEP 표시
                    if (this.chkStep.Checked == true)
                    {
                        // The step label goes on the corner chosen by the quadrant of the place
                        // angle, after negative angles are folded into 0–360. For example, -45
                        // becomes 315 and uses corner 3, while 120 uses corner 1; an angle of 360
                        // or more matches no branch and keeps corner 0. Steps are stored from 0
                        // and shown from 1.
                        StringFormat sf = new StringFormat();
                        sf.LineAlignment = StringAlignment.Center;
                        sf.Alignment = StringAlignment.Center;
                        int index = 0;
                        float dagree = Global.g_JobData.placeData[i].Pos.Org.r;
                        if (dagree < 0)
                        {
                            dagree = 360 + Global.g_JobData.placeData[i].Pos.Org.r;
                        }

                        if (dagree < 90)
                        {
                            index = 0;
                        }
                        else if (dagree >= 90 && dagree < 180)
                        {
                            index = 1;
                        }
                        else if (dagree >= 180 && dagree < 270)
                        {
                            index = 2;
                        }
                        else if (dagree >= 270 && dagree < 360)
                        {
                            index = 3;
                        }

                        buffg.Graphics.DrawString((Global.g_JobData.placeData[i].Step + 1).ToString(),
                            new System.Drawing.Font("Consolas", 11, FontStyle.Bold), new SolidBrush(Color.FromArgb(200, Color.White)), drawPoint[index], sf);

                        sf.Dispose();
                    }

                    // Silver outline over all four edges, drawn after the optional label.
                    Pen pen = new Pen(Color.Silver);
                    pen.Width = 1;
                    buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[1]);
                    buffg.Graphics.DrawLine(pen, drawPoint[1], drawPoint[2]);
                    buffg.Graphics.DrawLine(pen, drawPoint[2], drawPoint[3]);
                    buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[3]);
                }
                #endregion

                // In any mode other than 3 the running highlight is drawn and the method returns,
                // so selection outlines and the area rectangle appear only in mode 3.
                if (Define.RunMode != 3)  // Run or Stop
                {
                    if (Global.g_JobData.options.BlockNo > 1 &&
                        Global.g_JobData.pcbData.BlkRun != 2 &&
                        Global.g_JobData.pcbData.Shape != 0)
                    {
                        // TempNo tracks the highest highlighted component index and is reported
                        // once as "RUN" after the loops. It restarts from 0 when it has reached
                        // the last index. Example with five components: a highlight at 4 in block
                        // 0 sets it to 4, then a highlight at 1 in block 1 resets it to 0 and it
                        // ends at 1.
                        int TempNo = 0;
                        for (int j = 0; j < Global.g_JobData.options.BlockNo; j++)
                        {
                            if (Global.g_JobData.pcbData.BlkInfo[j].exe != 0)
                            {
                                for (int i = 0; i < Global.g_ArDrawDevice.Count; i++)
                                {
                                    // DARW RUNNING COMPONENT(1 to 2 or cycle STEP)
                                    if (Global.g_ArStepDisp[j,i] == 1)
                                    {
                                        if (TempNo == Global.g_ArDrawDevice.Count - 1)
                                        {
                                            TempNo = 0;
                                        }

                                        CompDrawInfo g_Device = (CompDrawInfo)Global.g_ArDeviceInfo[i];

                                        float AdrX = 0;
                                        float AdrY = 0;
                                        float radian = (float)(Global.g_JobData.pcbData.BlkInfo[j].Org.r * (Math.PI / 180));

                                        AdrX = Global.g_PCB.PCBOriginabsolutecoordinate().X + Global.g_JobData.pcbData.BlkInfo[j].Org.x
                                            + (float)((Math.Cos(radian) * g_Device.compPosX) - (Math.Sin(radian) * g_Device.compPosY));
                                        AdrY = Global.g_PCB.PCBOriginabsolutecoordinate().Y - Global.g_JobData.pcbData.BlkInfo[j].Org.y
                                            - (float)((Math.Sin(radian) * g_Device.compPosX) + (Math.Cos(radian) * g_Device.compPosY));

                                        CComponent g_Dev = new CComponent(g_Device.partName,
                                            new PointF(AdrX, AdrY),
                                            g_Device.compSizeWidth,
                                            g_Device.compSizeHeight,
                                            -g_Device.compAngle - Global.g_JobData.pcbData.BlkInfo[j].Org.r);

                                        g_Dev.TransPoint();
                                        PointF[] drawPoint = g_Dev.DeviceRotatePositon;
                                        // Running components are overlaid in translucent yellow
                                        // (alpha 200) with a translucent black outline.
                                        buffg.Graphics.FillPolygon(new SolidBrush(Color.FromArgb(200, Color.Yellow)), drawPoint);

                                        Pen pen = new Pen(Color.FromArgb(200, Color.Black));
                                        pen.Width = 1;
                                        buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[1]);
                                        buffg.Graphics.DrawLine(pen, drawPoint[1], drawPoint[2]);
                                        buffg.Graphics.DrawLine(pen, drawPoint[2], drawPoint[3]);
                                        buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[3]);

                                        if (TempNo <= i)
                                        {
                                            TempNo = i;
                                        }
                                    }
                                }
                            }
                        }
                        // Reported once per redraw, so the parent gets a single index even when
                        // several blocks are highlighted.
                        this.OnClickEvent(null, null, "RUN", TempNo);
                    }
                    else
                    {
                        // Without block copies only row 0 of g_ArStepDisp is used, and "RUN" is
                        // raised once for each highlighted component.
                        for (int i = 0; i < Global.g_ArDrawDevice.Count; i++)
                        {
                            // DARW RUNNING COMPONENT(1 to 2 or cycle STEP)
                            if (Global.g_ArStepDisp[0, i] == 1)
                            {
                                PointF[] drawPoint = ((CComponent)Global.g_ArDrawDevice[i]).DeviceRotatePositon;
                                buffg.Graphics.FillPolygon(new SolidBrush(Color.FromArgb(200, Color.Yellow)), drawPoint);

                                Pen pen = new Pen(Color.FromArgb(200, Color.Black));
                                pen.Width = 1;
                                buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[1]);
                                buffg.Graphics.DrawLine(pen, drawPoint[1], drawPoint[2]);
                                buffg.Graphics.DrawLine(pen, drawPoint[2], drawPoint[3]);
                                buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[3]);

                                this.OnClickEvent(null, null, "RUN", i);
                            }
                        }
                    }

                    return;
                }

                #region // 클릭한 좌표 표시.
                // Selected component: red outline, filled yellow once the hold timer has armed
                // dragging.
                if (tempClickComp != null)
                {
                    PointF[] drawPoint = tempClickComp.DeviceRotatePositon;
                    Pen pen = new Pen(Color.Red);
                    pen.Width = 1;
                    if (bMoving == true)
                    {
                        buffg.Graphics.FillPolygon(new SolidBrush(Color.Yellow), drawPoint);
                    }
                    buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[1]);
                    buffg.Graphics.DrawLine(pen, drawPoint[1], drawPoint[2]);
                    buffg.Graphics.DrawLine(pen, drawPoint[2], drawPoint[3]);
                    buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[3]);
                }

                // Selected fiducial: gold circle, filled blue while dragging is armed.
                if (tempClickFid != null)
                {
                    PointF[] drawPoint = tempClickFid.DeviceRotatePositon;
                    Pen pen = new Pen(Color.Gold);
                    pen.Width = 1;

                    if (bMoving == true)
                    {
                        buffg.Graphics.FillPie(new SolidBrush(Color.Blue),
                            drawPoint[0].X,
                            drawPoint[0].Y,
                            drawPoint[1].X - drawPoint[0].X,
                            drawPoint[2].Y - drawPoint[1].Y,
                            0, 360);
                    }
                    buffg.Graphics.DrawEllipse(pen,
                        drawPoint[0].X,
                        drawPoint[0].Y,
                        drawPoint[1].X - drawPoint[0].X,
                        drawPoint[2].Y - drawPoint[1].Y);
                }
                // Selected origin: red polygon outline, filled dim gray while dragging is armed.
                if (tempClickOrigin != null)
                {
                    PointF[] drawPoint = tempClickOrigin.DeviceRotatePositon;
                    Pen pen = new Pen(Color.Red);
                    pen.Width = 1;
                    if (bMoving == true)
                    {
                        buffg.Graphics.FillPolygon(new SolidBrush(Color.DimGray), drawPoint);
                    }
                    buffg.Graphics.DrawPolygon(pen, drawPoint);
                }
                //
                // Block
                //
                if (tempBlockClickComp != null)
                {
                    // Selected block copy of a component, drawn from its own rotated shape rather
                    // than from the base component.
                    PointF[] drawPoint = tempBlockClickComp.DeviceRotatePositon;
                    Pen pen = new Pen(Color.Red);
                    pen.Width = 1;

                    if (bMoving == true)
                    {
                        buffg.Graphics.FillPolygon(new SolidBrush(Color.Yellow), drawPoint);
                    }
                    buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[1]);
                    buffg.Graphics.DrawLine(pen, drawPoint[1], drawPoint[2]);
                    buffg.Graphics.DrawLine(pen, drawPoint[2], drawPoint[3]);
                    buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[3]);
                }
                if (tempBlockClickOrigin != null)
                {
                    // Block reference markers are filled deep pink whenever they are selected,
                    // regardless of bMoving, since no drag path moves them.
                    PointF[] drawPoint = tempBlockClickOrigin.DeviceRotatePositon;
                    Pen pen = new Pen(Color.Silver);
                    pen.Width = 1;
                    buffg.Graphics.FillPolygon(new SolidBrush(Color.DeepPink), drawPoint);
                    buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[1]);
                    buffg.Graphics.DrawLine(pen, drawPoint[1], drawPoint[2]);
                    buffg.Graphics.DrawLine(pen, drawPoint[2], drawPoint[3]);
                    buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[3]);
                }
                if (tempBlockClickFid != null)
                {
                    // Selected block fiducial copy: gold outline, filled yellow while dragging is
                    // armed.
                    PointF[] drawPoint = tempBlockClickFid.DeviceRotatePositon;
                    Pen pen = new Pen(Color.Gold);
                    pen.Width = 1;

                    if (bMoving == true)
                    {
                        buffg.Graphics.FillEllipse(new SolidBrush(Color.Yellow),
                            drawPoint[0].X,
                            drawPoint[0].Y,
                            drawPoint[1].X - drawPoint[0].X,
                            drawPoint[2].Y - drawPoint[1].Y);
                    }
                    buffg.Graphics.DrawEllipse(pen,
                        drawPoint[0].X,
                        drawPoint[0].Y,
                        drawPoint[1].X - drawPoint[0].X,
                        drawPoint[2].Y - drawPoint[1].Y);
                }
                #endregion
                #region // 마우스 드래그 사각형
                // Area mode draws the dashed rubber band while the button is held, then the
                // components collected by the last mouse up in black with a red outline.
                if (this.bMouseRect == true)
                {
                    if (this.bMouseDrawRect == true)
                    {
                        Pen pen = new Pen(Color.Red);
                        pen.DashStyle = DashStyle.Dash;
                        buffg.Graphics.DrawRectangle(pen, rc);
                    }

                    for (int i = 0; i < Global.g_ArDeviceArea.Count; i++)
                    {
                        PointF[] drawPoint = ((CComponent)Global.g_ArDeviceArea[i]).DeviceRotatePositon;
                        buffg.Graphics.FillPolygon(new SolidBrush(Color.Black), drawPoint);

                        Pen pen = new Pen(Color.Red);
                        pen.Width = 1;
                        buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[1]);
                        buffg.Graphics.DrawLine(pen, drawPoint[1], drawPoint[2]);
                        buffg.Graphics.DrawLine(pen, drawPoint[2], drawPoint[3]);
                        buffg.Graphics.DrawLine(pen, drawPoint[0], drawPoint[3]);
                    }
                }
                #endregion
            }
            catch
            {
            }
        }

        //마우스 이벤트 련
        private void ClickMovementInit()
        {
            // Ends any press. It clears all drag flags and bTh, redraws without highlights, then
            // stops the hold-timer thread. Clearing bTh first lets a running TimeOutCheck leave
            // its loop on its own; Abort is used for a thread that is still alive.
            bPcbMove = false;
            bCtlMove = false;
            bFidMove = false;
            bOriginMove = false;
            bMoving = false;
            bBlockCtlMove = false;
            bBlockFidMove = false;
            bMouseDrawRect = false;
            bTh = false;
            DrawRefresh();
            try
            {
                if (threadMove != null)
                {
                    if (threadMove.IsAlive)
                        threadMove.Abort();
                }
                threadMove = null;
            }
            catch (System.Threading.ThreadAbortException threadex)
            {
                Console.WriteLine(threadex.Message);
            }
        }

        /// <summary>
        /// Repaints of the control copy the last back buffer to the panel without rebuilding
        /// shapes. Before the first DrawObject there is no buffer, so nothing is drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (buffg == null)
                return;
            try
            {
                buffg.Render();
            }
            catch { }
            base.OnPaint(e);
        }

        /// <summary>
        /// Same copy on a repaint of the panel, so covering and uncovering it does not need a full
        /// redraw.
        /// </summary>
        private void pnlPCB_Paint(object sender, PaintEventArgs e)
        {
            if (buffg == null)
                return;
            try
            {
                buffg.Render();
            }
            catch { }
        }


        

        /// <summary>
        /// Zooms by 0.1 per wheel event, whatever the size of the delta. It does nothing in area
        /// mode, without a job file name or without a board.
        /// </summary>
        private void pnlPCB_MouseWheel(object sender, MouseEventArgs e)
        {
            if (this.bMouseRect == true)
                return;
            if (Define.JobFileName == String.Empty)
            {
                return;
            }
            if (Global.g_PCB == null)
            {
                return;
            }

            if (e.Delta > 0)
            {
                Define.Ratio += 0.1f;
            }
            if (e.Delta < 0)
            {
                Define.Ratio -= 0.1f;
            }
            // Ratio has already been changed when this check runs. At 0.1 or less the panel is
            // left as it is and a step down is taken back.
            if (Define.Ratio <= 0.1)
            {
                if (e.Delta < 0)
                    Define.Ratio += 0.1f;
                return;
            }


            // The new size comes from the stored unscaled size, and half the growth is taken off
            // the location so the panel grows around its center. Example: with pnlWidth 300, going
            // from Ratio 2.0 to 2.1 turns a 600-pixel panel into 630 pixels and moves its left
            // edge 15 pixels to the left.
            float refPnlWidth = pnlWidth * Define.Ratio;
            float refPnlHeight = pnlHeight * Define.Ratio;

            int locWidth = (int)Math.Round((refPnlWidth - pnlPCB.Width) / 2);
            int locHeitht = (int)Math.Round((refPnlHeight - pnlPCB.Height) / 2);

            pnlPCB.Size = new Size((int)Math.Round(refPnlWidth), (int)Math.Round(refPnlHeight));
            pnlPCB.Location = new Point(pnlPCB.Location.X - locWidth, pnlPCB.Location.Y - locHeitht);
            // Block selections are dropped because they are standalone shapes that DevicePosition
            // below does not rescale. Base-board selections refer to shapes in the lists and stay
            // valid.
            tempBlockClickOrigin = null;
            tempBlockClickComp = null;
            tempBlockClickFid = null;
            // Rescales the stored shapes to the new Ratio. Block copies are rebuilt from data in
            // DrawObject and need no update here.
            Global.g_PCB.DevicePosition();
            Global.g_Origin.DevicePosition();

            for (int i = 0; i < Global.g_ArDrawFiducial.Count; i++)
            {
                m_Fid = (CFiducial)Global.g_ArDrawFiducial[i];
                m_Fid.DevicePosition();
            }

            for (int i = 0; i < Global.g_ArDrawDevice.Count; i++)
            {
                m_Device = (CComponent)Global.g_ArDrawDevice[i];
                m_Device.DevicePosition();
            }

            DrawRefresh();
        }

        /// <summary>
        /// Clears the area lists on every release, so an area selection lasts only until the next
        /// mouse up. In area mode, if the mouse moved since the press, components whose center lies
        /// inside rc (edges included) are collected from last to first, so g_ArDeviceAreaInfo holds
        /// indices in descending order.
        /// </summary>
        private void pnlPCB_MouseUp(object sender, MouseEventArgs e)
        {
            Global.g_ArDeviceArea.Clear();
            Global.g_ArDeviceAreaInfo.Clear();
            if (this.bMouseRect == true)
            {
                if (ptLast.X != -1)
                {
                    DrawMouseRectangle(ptOriginal, ptLast);
                    for (int i = Global.g_ArDrawDevice.Count - 1; i >= 0; i--)
                    {
                        CComponent pcb = (CComponent)Global.g_ArDrawDevice[i];
                        // Membership depends only on the component's screen center, so a part that
                        // sticks out of the rectangle is still taken when its center is inside.
                        PointF pp = pcb.DeviceCenterPoint();
                        if (rc.X <= pp.X && rc.X + rc.Width >= pp.X && rc.Y <= pp.Y && rc.Y + rc.Height >= pp.Y)
                        {
                            Global.g_ArDeviceArea.Add(pcb);
                            Global.g_ArDeviceAreaInfo.Add(i);
                        }
                    }
                    if (Global.g_ArDrawDevice.Count != 0)
                    {
                        // Raised whenever the board has any component, even when the rectangle
                        // caught none, so the parent also sees an empty selection.
                        this.MouseUpEvent(sender, e);
                    }
                    this.DrawObject();
                }
                // Reset to the -1 sentinel so the next release without movement collects nothing.
                ptLast.X = -1;
                ptLast.Y = -1;
                ptOriginal.X = -1;
                ptOriginal.Y = -1;
            }


            // Every release ends dragging and stops the hold timer.
            ClickMovementInit();
        }

        /// <summary>
        /// Thread entry point for threadMove: it records the start time and waits in TimeOutCheck.
        /// </summary>
        private void ClickTimeCheck()
        {
            DateTime OldTime = DateTime.Now;
            this.TimeOutCheck(OldTime);
        }

        /// <summary>
        /// Spins on the worker thread, reading the Milliseconds part of the elapsed time, until
        /// that value is above 350 or bTh has been cleared. If the press is still held, bMoving is
        /// set and the view is redrawn from this thread, relying on the lock in DrawObject. A
        /// release at 200 milliseconds clears bTh first, so bMoving stays false.
        /// </summary>
        private void TimeOutCheck(DateTime OldDate)
        {
            int diffMiliseconds = 0;
            while (diffMiliseconds <= 350)
            {
                diffMiliseconds = (DateTime.Now - OldDate).Milliseconds;
                if (bTh == false)
                {
                    break;
                }
            }
            if (bTh == true)
            {
                bMoving = true;
                DrawRefresh();
            }
        }

        /// <summary>
        /// Orders the two corners so rc has a non-negative size. For example, p1 (50, 80) and p2
        /// (20, 100) give X 20, width 30, Y 80 and height 20.
        /// </summary>
        private void DrawMouseRectangle(Point p1, Point p2)
        {
            if (p1.X < p2.X)
            {
                rc.X = p1.X;
                rc.Width = p2.X - p1.X;
            }
            else
            {
                rc.X = p2.X;
                rc.Width = p1.X - p2.X;
            }
            if (p1.Y < p2.Y)
            {
                rc.Y = p1.Y;
                rc.Height = p2.Y - p1.Y;
            }
            else
            {
                rc.Y = p2.Y;
                rc.Height = p1.Y - p2.Y;
            }
        }

        /// <summary>
        /// With chkMove checked it returns before bTh is set, so bMoving never arms and hit items
        /// can be selected but not dragged. Otherwise any earlier timer is stopped and a new named
        /// thread is started for this press.
        /// </summary>
        private void MoveClickTimeCheck()
        {
            if (chkMove.Checked == true)
                return;
            bTh = true;
            try
            {
                if (threadMove != null)
                {
                    if (threadMove.IsAlive)
                        threadMove.Abort();
                }
            }
            catch (System.Threading.ThreadAbortException threadex)
            {
                Console.WriteLine(threadex.Message);
            }
            threadMove = new Thread(new ThreadStart(ClickTimeCheck));
            threadMove.Name = "MOVETHREAD";
            threadMove.Start();
        }

        /// <summary>
        /// Hit tests run in a fixed priority, and the first hit returns: base components (topmost
        /// first), block component copies, base fiducials, block reference markers, block fiducial
        /// copies and the board origin. A press on empty board pans with the left button or opens
        /// PCBPopUp with the right.
        /// </summary>
        private void pnlPCB_MouseDown(object sender, MouseEventArgs e)
        {
            pnlPCB.Focus();

            if (Define.JobFileName == String.Empty)
            {
                return;
            }

            // Without a board, or outside mode 3, only left-button panning is possible; other
            // buttons are ignored.
            if (Global.g_PCB == null ||
                Define.RunMode != 3)
            {
                if (e.Button == MouseButtons.Left)
                    PanelMouseDownLocation = e.Location;
                else
                    return;

                bPcbMove = true;

                PanelFocus();
                return;
            }

            // The old selection and drag state are cleared before testing, so a miss leaves
            // nothing selected.
            DeviceMemory();
            ClickMovementInit();
            // In area mode the press only anchors the rectangle; ptLast at -1 marks that no drag
            // has happened yet.
            if (this.bMouseRect == true)
            {
                this.ptOriginal.X = e.X;
                this.ptOriginal.Y = e.Y;
                this.ptLast.X = -1;
                this.ptLast.Y = -1;
                this.bMouseDrawRect = true;
                this.MouseUpEvent(null, null);    // 변경되는 걸 처리하기위해 이벤트 호출
                return;
            }

            // Testing in reverse order gives the topmost drawn component priority where shapes
            // overlap.
            for (int i = Global.g_ArDrawDevice.Count - 1; i >= 0; i--)
            {
                tempClickComp = (CComponent)Global.g_ArDrawDevice[i];

                if (tempClickComp.DeviceSearch(e.X, e.Y) == true)
                {
                    MoveClickTimeCheck();

                    bCtlMove = true;
                    controlsIndex = i;
                    blockIndex = -1;

                    // Offset of the press from the shape's minimum X and Y, stored on the shape
                    // before the drag.
                    tempClickComp.CtlMousePos = new PointF(e.X - tempClickComp.XMinValue,
                        e.Y - tempClickComp.YMinValue);

                    OnClickEvent(sender, e, "DEVICE", i);

                    // 오른쪽 버튼 클릭
                    if (e.Button == MouseButtons.Right)
                    {
                        // Item 1 of PlacePopUp is the teaching item. It is enabled for base
                        // components and disabled for a block-copy hit below.
                        PlacePopUp.Items[1].Enabled = true;
                        this.PlacePopUp.Show(pnlPCB, new Point(e.X, e.Y));
                    }

                    PanelFocus();

                    return;
                }
            }

            tempClickComp = null;
            // Block copies are rebuilt with the same rotation as in DrawObject, so the hit area
            // matches what is drawn. The first hit breaks out of both loops.
            if (Global.g_JobData.options.BlockNo > 1 && Global.g_JobData.pcbData.BlkRun != 2 && Global.g_JobData.pcbData.Shape != 0)
            {
                bool blkdata = false;
                tempBlockClickComp = null;
                for (int j = 0; j < Global.g_JobData.options.BlockNo; j++)
                {
                    if (Global.g_JobData.pcbData.BlkInfo[j].exe != 0)
                    {
                        for (int i = 0; i < Global.g_ArDrawDevice.Count; i++)
                        {
                            CompDrawInfo g_Device = (CompDrawInfo)Global.g_ArDeviceInfo[i];

                            float AdrX = 0;
                            float AdrY = 0;
                            float radian = (float)(Global.g_JobData.pcbData.BlkInfo[j].Org.r * (Math.PI / 180));

                            AdrX = Global.g_PCB.PCBOriginabsolutecoordinate().X + Global.g_JobData.pcbData.BlkInfo[j].Org.x
                                + (float)((Math.Cos(radian) * g_Device.compPosX) - (Math.Sin(radian) * g_Device.compPosY));
                            AdrY = Global.g_PCB.PCBOriginabsolutecoordinate().Y - Global.g_JobData.pcbData.BlkInfo[j].Org.y
                                - (float)((Math.Sin(radian) * g_Device.compPosX) + (Math.Cos(radian) * g_Device.compPosY));
                            tempBlockClickComp = new CComponent(g_Device.partName,
                                new PointF(AdrX, AdrY),
                                g_Device.compSizeWidth,
                                g_Device.compSizeHeight,
                                -g_Device.compAngle - Global.g_JobData.pcbData.BlkInfo[j].Org.r);

                            tempBlockClickComp.TransPoint();

                            if (tempBlockClickComp.DeviceSearch(e.X, e.Y) == true)
                            {
                                blkdata = true;
                                MoveClickTimeCheck();

                                bBlockCtlMove = true;
                                controlsIndex = i;
                                blockIndex = j;
                                tempBlockClickComp.CtlMousePos = new PointF(e.X - tempBlockClickComp.XMinValue,
                                    e.Y - tempBlockClickComp.YMinValue);

                                OnClickEvent(sender, e, "DEVICE", i);

                                // 오른쪽 버튼 클릭
                                if (e.Button == MouseButtons.Right)
                                {
                                    PlacePopUp.Items[1].Enabled = false;
                                    this.PlacePopUp.Show(pnlPCB, new Point(e.X, e.Y));
                                }

                                PanelFocus();

                                break;
                            }
                            // Reset after a miss, so tempBlockClickComp is null unless a copy was
                            // hit.
                            tempBlockClickComp = null;
                        }
                        if (blkdata)
                            break;
                    }
                }
                if (blkdata)
                {
                    return;
                }
            }

            // Base fiducials are tested from last to first, like components.
            for (int i = Global.g_ArDrawFiducial.Count - 1; i >= 0; i--)
            {
                FiducialDrawInfo g_Dev = (FiducialDrawInfo)Global.g_ArFiducialInfo[i];

                tempClickFid = (CFiducial)Global.g_ArDrawFiducial[i];

                if (tempClickFid.DeviceSearch(e.X, e.Y) == true)
                {
                    MoveClickTimeCheck();

                    bFidMove = true;
                    controlsIndex = i;
                    blockIndex = -1;

                    tempClickFid.CtlMousePos = new PointF(e.X - tempClickFid.XMinValue,
                        e.Y - tempClickFid.YMinValue);

                    OnClickEvent(sender, e, "FID", i);

                    // 오른쪽 버튼 클릭
                    if (e.Button == MouseButtons.Right)
                    {
                        // Item 1 of PopUp is TeachingMenu; it is disabled for block fiducial
                        // copies below.
                        PopUp.Items[1].Enabled = true;
                        this.PopUp.Show(pnlPCB, new Point(e.X, e.Y));
                    }

                    PanelFocus();

                    return;
                }
            }

            tempClickFid = null;
            // 블록 기준좌표 이미지
            if (Global.g_JobData.options.BlockNo > 1 &&
                    Global.g_JobData.pcbData.Shape != 0)
            {
                // A hit on a block reference marker only records blockIndex and keeps the marker
                // selected for teaching or Go; no drag flag is set and no event is raised.
                for (int j = 0; j < Global.g_JobData.options.BlockNo; j++)
                {
                    if (Global.g_JobData.pcbData.BlkInfo[j].exe != 0)
                    {
                        tempBlockClickOrigin = new CComponent("",
                            new PointF(Global.g_PCB.PCBOriginabsolutecoordinate().X + Global.g_JobData.pcbData.BlkInfo[j].Org.x,
                            Global.g_PCB.PCBOriginabsolutecoordinate().Y - Global.g_JobData.pcbData.BlkInfo[j].Org.y),
                            1,
                            1,
                            0);

                        tempBlockClickOrigin.TransPoint();
                        if (tempBlockClickOrigin.DeviceSearch(e.X, e.Y) == true)
                        {
                            blockIndex = j;

                            // 오른쪽 버튼 클릭
                            if (e.Button == MouseButtons.Right)
                            {
                                PopUp.Items[1].Enabled = true;
                                this.PopUp.Show(pnlPCB, new Point(e.X, e.Y));
                            }

                            return;
                        }
                        tempBlockClickOrigin = null;
                    }
                }
            }

            tempBlockClickOrigin = null;
            // Block fiducial copies are hit-tested under the same conditions they are drawn under:
            // OffsetUse 2, an edited block origin and an executing block.
            if (Global.g_JobData.options.BlockNo > 1 &&
                Global.g_JobData.pcbData.Shape != 0 &&
                Global.g_JobData.pcbData.OffsetUse == 2)
            {
                for (int j = 0; j < Global.g_JobData.options.BlockNo; j++)
                {
                    // 수정이전 유무
                    if (Global.g_JobData.pcbData.BlkInfo[j].Org.x != 0 ||
                        Global.g_JobData.pcbData.BlkInfo[j].Org.y != 0 ||
                        Global.g_JobData.pcbData.BlkInfo[j].Org.r != 0)
                    {
                        if (Global.g_JobData.pcbData.BlkInfo[j].exe != 0)
                        {
                            for (int i = 0; i < Global.g_ArDrawFiducial.Count; i++)
                            {
                                FiducialDrawInfo g_FInfo = (FiducialDrawInfo)Global.g_ArFiducialInfo[i];

                                float AdrX = 0;
                                float AdrY = 0;
                                float radian = (float)(Global.g_JobData.pcbData.BlkInfo[j].Org.r * (Math.PI / 180));

                                AdrX = Global.g_PCB.PCBOriginabsolutecoordinate().X + Global.g_JobData.pcbData.BlkInfo[j].Org.x
                                    + (float)((Math.Cos(radian) * g_FInfo.PosX) - (Math.Sin(radian) * g_FInfo.PosY));
                                AdrY = Global.g_PCB.PCBOriginabsolutecoordinate().Y - Global.g_JobData.pcbData.BlkInfo[j].Org.y
                                    - (float)((Math.Sin(radian) * g_FInfo.PosX) + (Math.Cos(radian) * g_FInfo.PosY));

                                tempBlockClickFid = new CFiducial("",
                                    new PointF(AdrX, AdrY),
                                    3,
                                    3,
                                    0);

                                tempBlockClickFid.TransPoint();
                                PointF[] drawPoint = tempBlockClickFid.DeviceRotatePositon;

                                if (tempBlockClickFid.DeviceSearch(e.X, e.Y) == true)
                                {
                                    MoveClickTimeCheck();

                                    bBlockFidMove = true;
                                    controlsIndex = i;
                                    blockIndex = j;

                                    tempBlockClickFid.CtlMousePos = new PointF(e.X - tempBlockClickFid.XMinValue,
                                        e.Y - tempBlockClickFid.YMinValue);

                                    OnClickEvent(sender, e, "FID", i);

                                    // 오른쪽 버튼 클릭
                                    if (e.Button == MouseButtons.Right)
                                    {
                                        PopUp.Items[1].Enabled = false;
                                        this.PopUp.Show(pnlPCB, new Point(e.X, e.Y));
                                    }

                                    PanelFocus();
                                    return;
                                }
                                tempBlockClickFid = null;
                            }
                        }
                    }
                }
            }

            // The origin is tested after every other item, so a component or fiducial lying on it
            // wins the click.
            tempClickOrigin = Global.g_Origin;

            // define origin 이동 여부 판단.
            if (tempClickOrigin.DeviceSearch(e.X, e.Y) == true)
            {
                MoveClickTimeCheck();

                bOriginMove = true;
                blockIndex = -1;
                tempClickOrigin = Global.g_Origin;

                tempClickOrigin.CtlMousePos = new PointF(e.X - tempClickOrigin.XMinValue,
                    e.Y - tempClickOrigin.YMinValue);

                OnClickEvent(sender, e, "ORIGIN", 0);
                // 오른쪽 버튼 클릭
                if (e.Button == MouseButtons.Right)
                {
                    PopUp.Items[1].Enabled = true;
                    this.PopUp.Show(pnlPCB, new Point(e.X, e.Y));
                }

                PanelFocus();
                return;
            }
            tempClickOrigin = null;

            // PCB 이동 여부 판단. 마우스 좌클릭 : 디바이스 클릭 X, 우클릭 : Place/pcb popup menu
            if (e.Button == MouseButtons.Left)
                PanelMouseDownLocation = e.Location;
            else
            {
                // A right click on empty board opens PCBPopUp with the first place index and no
                // block, but only when the job has places. A middle click does nothing.
                if (Global.g_JobData.options.PlaceNo == 0)
                {
                    return;
                }

                if (e.Button == MouseButtons.Right)
                {
                    controlsIndex = 0;
                    blockIndex = -1;
                    this.PCBPopUp.Show(pnlPCB, new Point(e.X, e.Y));
                }
                return;
            }

            // A left press on empty board starts panning and reports "PCB" to the parent.
            bPcbMove = true;

            OnClickEvent(sender, e, "PCB", 0);

            PanelFocus();
        }

        private void PanelFocus()
        {
            pnlPCB.Focus();
            DrawRefresh();
        }

        /// <summary>
        /// Outside mode 3 only panning is handled. In mode 3 the area rubber band, the armed drags
        /// and panning are processed in that order.
        /// </summary>
        private void pnlPCB_MouseMove(object sender, MouseEventArgs e)
        {
            // 런일 경우 return
            if (Define.RunMode != 3)
            {
                if (bPcbMove == true)
                {
                    pnlPCB.Left = pnlPCB.Left + (e.X - PanelMouseDownLocation.X);
                    pnlPCB.Top = pnlPCB.Top + (e.Y - PanelMouseDownLocation.Y);
                }
                return;
            }
            if (this.bMouseRect == true)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // ptLast keeps the latest pointer position so MouseUp can rebuild rc from it.
                    Point temp = new Point(e.X, e.Y);
                    if (ptLast.X != -1)
                    {
                        DrawMouseRectangle(ptOriginal, ptLast);
                    }
                    ptLast = temp;
                    DrawMouseRectangle(ptOriginal, temp);
                    DrawRefresh();
                }
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                // Converts the pointer to board coordinates relative to the origin, negates Y to
                // the job's upward axis and rounds to three decimals. The same values go to the
                // info list and placeData so they stay aligned. Pointer positions on or outside
                // the panel edge are ignored.
                if (bCtlMove == true && bMoving == true)
                {
                    // PCB 바운더리 검사
                    if (e.X <= 0 || e.Y <= 0 || e.X >= this.pnlPCB.Width || e.Y >= this.pnlPCB.Height)
                    {
                        return;
                    }
                    PointF tempAdr = tempClickComp.SetRealSizeCenterPosition(Global.g_PCB.PCBOriginabsolutecoordinate(),
                        new Point(e.X, e.Y));

                    CompDrawInfo g_Dev = (CompDrawInfo)Global.g_ArDeviceInfo[controlsIndex];
                    g_Dev.compPosX = Convert.ToSingle(String.Format("{0:F3}", tempAdr.X));
                    g_Dev.compPosY = Convert.ToSingle(String.Format("{0:F3}", -tempAdr.Y));

                    Global.g_JobData.placeData[controlsIndex].Pos.Org.x = Convert.ToSingle(String.Format("{0:F3}", tempAdr.X));
                    Global.g_JobData.placeData[controlsIndex].Pos.Org.y = Convert.ToSingle(String.Format("{0:F3}", (-tempAdr.Y)));

                    // The parent is told on each move, so its fields follow the drag.
                    OnClickEvent(sender, e, "DEVICE", controlsIndex);//PCB Data잡아줌
                    // Define.bSave marks the job as changed; the drag, drop and teach paths set
                    // it.
                    Define.bSave = true;
                }

                // A fiducial drag is stored the same way, in g_ArFiducialInfo and MarkInfo at
                // controlsIndex.
                if (bFidMove == true && bMoving == true)
                {
                    // PCB 바운더리 검사
                    if (e.X <= 0 || e.Y <= 0 || e.X >= this.pnlPCB.Width || e.Y >= this.pnlPCB.Height)
                    {
                        return;
                    }
                    PointF tempAdr = tempClickFid.SetRealSizeCenterPosition(Global.g_PCB.PCBOriginabsolutecoordinate(),
                        new Point(e.X, e.Y));

                    FiducialDrawInfo g_Fid = (FiducialDrawInfo)Global.g_ArFiducialInfo[controlsIndex];
                    g_Fid.PosX = Convert.ToSingle(String.Format("{0:F3}", tempAdr.X));
                    g_Fid.PosY = Convert.ToSingle(String.Format("{0:F3}", -tempAdr.Y));

                    Global.g_JobData.pcbData.MarkInfo[controlsIndex].offset.x = Convert.ToSingle(String.Format("{0:F3}", tempAdr.X));
                    Global.g_JobData.pcbData.MarkInfo[controlsIndex].offset.y = Convert.ToSingle(String.Format("{0:F3}", -tempAdr.Y));

                    OnClickEvent(sender, e, "FID", controlsIndex);
                    Define.bSave = true;
                }

                // The origin drag has no panel-edge check. The new origin is stored in PCBOrg,
                // then DrawPCBOrigin refreshes the cached origin and DrawReImgae moves each
                // component and fiducial shape so that their board-relative positions stay the
                // same.
                if (bOriginMove == true && bMoving == true)
                {
                    PointF tempAdr = tempClickOrigin.SetRealSizeCenterOriginPosition(Global.g_PCB.RotatePolygon[2],
                        originabsolutecoordinate,
                        new Point(e.X, e.Y));

                    Global.g_JobData.pcbData.PCBOrg.x = Convert.ToSingle(String.Format("{0:F3}", tempAdr.X));
                    Global.g_JobData.pcbData.PCBOrg.y = Convert.ToSingle(String.Format("{0:F3}", tempAdr.Y));

                    OnClickEvent(sender, e, "ORIGIN", controlsIndex);//PCB Data잡아줌
                    DrawPCBOrigin();
                    DrawReImgae();//이미지 로드
                    Define.bSave = true;
                }

                // Block 복사 이미지 이동
                if (bBlockCtlMove == true && bMoving == true)
                {
                    // Dragging a block copy edits its base component, so all copies of that
                    // component move together.
                    if (e.X <= 0 || e.Y <= 0 || e.X >= this.pnlPCB.Width || e.Y >= this.pnlPCB.Height)
                    {
                        return;
                    }

                    // The copy's center is the midpoint between the midpoints of edges 0–1 and
                    // 2–3. It is brought to unscaled board coordinates by dividing by Ratio and
                    // passing through CoordinatePosition.
                    tempBlockClickComp.SetRealSizeCenterPosition(Global.g_PCB.PCBOriginabsolutecoordinate(), new Point(e.X, e.Y));

                    PointF rp1 = tempBlockClickComp.SearchCenterPos(tempBlockClickComp.RotatePolygon[0], tempBlockClickComp.RotatePolygon[1]);
                    rp1 = tempBlockClickComp.CoordinatePosition(rp1.X / Define.Ratio, rp1.Y / Define.Ratio);
                    PointF rp2 = tempBlockClickComp.SearchCenterPos(tempBlockClickComp.RotatePolygon[2], tempBlockClickComp.RotatePolygon[3]);
                    rp2 = tempBlockClickComp.CoordinatePosition(rp2.X / Define.Ratio, rp2.Y / Define.Ratio);

                    PointF rp = tempBlockClickComp.SearchCenterPos(rp1, rp2);

                    // Undoes the block rotation about the block origin. Example: with r = 90 and
                    // the center 10 units along Y from the block origin, the inverse rotation by
                    // -90 gives ResX 10 and ResY 0 for the base component.
                    float radian = (float)(-Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.r * (Math.PI / 180));
                    float ResX = 0;
                    float ResY = 0;

                    ResX = (float)((Math.Cos(radian) * (rp.X - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.x)) - (Math.Sin(radian) * (rp.Y - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.y)));
                    ResY = (float)((Math.Sin(radian) * (rp.X - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.x)) + (Math.Cos(radian) * ((rp.Y - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.y))));

                    CompDrawInfo g_Device = (CompDrawInfo)Global.g_ArDeviceInfo[controlsIndex];
                    g_Device.compPosX = Convert.ToSingle(String.Format("{0:F3}", ResX));
                    g_Device.compPosY = Convert.ToSingle(String.Format("{0:F3}", ResY));
                    // The base shape is moved to the new base coordinates, so the main drawing and
                    // the copies agree on the next redraw.
                    m_Device = (CComponent)Global.g_ArDrawDevice[controlsIndex];
                    m_Device.RealCenterPoint = new PointF(Global.g_PCB.PCBOriginabsolutecoordinate().X + ResX,
                        Global.g_PCB.PCBOriginabsolutecoordinate().Y - ResY);
                    m_Device.TransPoint();

                    Global.g_JobData.placeData[controlsIndex].Pos.Org.x = Convert.ToSingle(String.Format("{0:F3}", ResX));
                    Global.g_JobData.placeData[controlsIndex].Pos.Org.y = Convert.ToSingle(String.Format("{0:F3}", ResY));

                    OnClickEvent(sender, e, "DEVICE", controlsIndex);    //Data잡아줌
                    Define.bSave = true;
                }

                // Block 복사 이미지 이동
                if (bBlockFidMove == true && bMoving == true)
                {
                    if (e.X <= 0 || e.Y <= 0 || e.X >= this.pnlPCB.Width || e.Y >= this.pnlPCB.Height)
                    {
                        return;
                    }

                    tempBlockClickFid.SetRealSizeCenterPosition(Global.g_PCB.PCBOriginabsolutecoordinate(), new Point(e.X, e.Y));

                    // Same inverse mapping for a block fiducial copy, writing the base fiducial
                    // and MarkInfo at controlsIndex. The base shape is placed from the cached
                    // originabsolutecoordinate.
                    PointF rp1 = tempBlockClickFid.SearchCenterPos(tempBlockClickFid.RotatePolygon[0], tempBlockClickFid.RotatePolygon[1]);
                    rp1 = tempBlockClickFid.CoordinatePosition(rp1.X / Define.Ratio, rp1.Y / Define.Ratio);
                    PointF rp2 = tempBlockClickFid.SearchCenterPos(tempBlockClickFid.RotatePolygon[2], tempBlockClickFid.RotatePolygon[3]);
                    rp2 = tempBlockClickFid.CoordinatePosition(rp2.X / Define.Ratio, rp2.Y / Define.Ratio);

                    PointF rp = tempBlockClickFid.SearchCenterPos(rp1, rp2);

                    float radian = (float)(-Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.r * (Math.PI / 180));
                    float ResX = 0;
                    float ResY = 0;

                    ResX = (float)((Math.Cos(radian) * (rp.X - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.x)) - (Math.Sin(radian) * (rp.Y - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.y)));
                    ResY = (float)((Math.Sin(radian) * (rp.X - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.x)) + (Math.Cos(radian) * ((rp.Y - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.y))));

                    FiducialDrawInfo g_Device = (FiducialDrawInfo)Global.g_ArFiducialInfo[controlsIndex];
                    g_Device.PosX = Convert.ToSingle(String.Format("{0:F3}", ResX));
                    g_Device.PosY = Convert.ToSingle(String.Format("{0:F3}", ResY));
                    m_Fid = (CFiducial)Global.g_ArDrawFiducial[controlsIndex];
                    m_Fid.RealCenterPoint = new PointF(originabsolutecoordinate.X + ResX,
                        originabsolutecoordinate.Y - ResY);
                    m_Fid.TransPoint();

                    Global.g_JobData.pcbData.MarkInfo[controlsIndex].offset.x = Convert.ToSingle(String.Format("{0:F3}", ResX));
                    Global.g_JobData.pcbData.MarkInfo[controlsIndex].offset.y = Convert.ToSingle(String.Format("{0:F3}", ResY));

                    OnClickEvent(sender, e, "FID", controlsIndex);    //Data잡아줌
                    Define.bSave = true;
                }
                // One redraw per move covers whichever branch ran.
                DrawRefresh();
            }
            // PCB 이동
            if (bPcbMove == true)
            {
                // In mode 3 the panel follows the pointer during a pan; for other modes the same
                // shift is applied at the start of the method.
                pnlPCB.Left = pnlPCB.Left + (e.X - PanelMouseDownLocation.X);
                pnlPCB.Top = pnlPCB.Top + (e.Y - PanelMouseDownLocation.Y);
            }
        }

        /// <summary>
        /// PCB물림값, ORIGIN좌표, Device좌표 변경시 위치 재설정
        /// </summary>
        private void DrawReImgae()
        {

            // Moves the existing shapes to their info positions instead of rebuilding them, so
            // selected references stay valid. The draw lists and info lists are read with the same
            // index.
            for (int i = 0; i < Global.g_ArDeviceInfo.Count; i++)
            {
                CompDrawInfo g_Device = (CompDrawInfo)Global.g_ArDeviceInfo[i];
                m_Device = (CComponent)Global.g_ArDrawDevice[i];
                m_Device.SetCenterPosition(Global.g_PCB.PCBOriginabsolutecoordinate(),
                    g_Device.compPosX,
                    g_Device.compPosY);

                m_Device.TransPoint();
            }

            for (int i = 0; i < Global.g_ArFiducialInfo.Count; i++)
            {
                FiducialDrawInfo g_Fid = (FiducialDrawInfo)Global.g_ArFiducialInfo[i];

                m_Fid = (CFiducial)Global.g_ArDrawFiducial[i];
                m_Fid.SetCenterPosition(Global.g_PCB.PCBOriginabsolutecoordinate(),
                    g_Fid.PosX,
                    g_Fid.PosY);

                m_Fid.TransPoint();
            }

        }

        /// <summary>
        /// Selects a base component by 0-based index from outside, without raising OnClickEvent.
        /// </summary>
        public void ClickPlaceTab(int index)
        {
            DeviceMemory();
            tempClickComp = (CComponent)Global.g_ArDrawDevice[index];
            DrawRefresh();
        }

        /// <summary>
        /// Same as ClickPlaceTab, for a fiducial chosen by 0-based index.
        /// </summary>
        public void ClickFidTab(int index)
        {
            DeviceMemory();
            tempClickFid = (CFiducial)Global.g_ArDrawFiducial[index];
            DrawRefresh();
        }

        /// <summary>
        /// Selects the board origin marker from outside.
        /// </summary>
        public void ClickOriginTab()
        {
            DeviceMemory();
            tempClickOrigin = Global.g_Origin;
            DrawRefresh();
        }

        /// <summary>
        /// Clears the selection, focuses the panel and redraws.
        /// </summary>
        public void ClickPCB()
        {
            DeviceMemory();
            pnlPCB.Focus();
            DrawRefresh();
        }

        /// <summary>
        /// The Move effect is granted only in mode 3.
        /// </summary>
        private void pnlPCB_DragOver(object sender, DragEventArgs e)
        {
            if (Define.RunMode != 3)
                return;
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Handles drops from the picture boxes; the dragged control itself is the data, read
        /// through its first format. The drop point goes from screen coordinates to panel client
        /// coordinates, then to unscaled board offsets from the origin, rounded to three decimals.
        /// </summary>
        private void pnlPCB_DragDrop(object sender, DragEventArgs e)
        {
            if (Define.RunMode != 3)  // Run or Stop
                return;
            // The as-cast yields null for data that is not a control, such as dragged files, and
            // the drop is then ignored.
            Control ctrl = e.Data.GetData(e.Data.GetFormats()[0]) as Control;
            if (ctrl == null)
                return;
            Console.WriteLine(ctrl.Name);

            Point temp = pnlPCB.PointToClient(new Point(e.X, e.Y));
            PointF translated = DragAbsolutePosition(Global.g_PCB.PCBOriginabsolutecoordinate(), temp.X, temp.Y);

            translated.X = Convert.ToSingle(translated.X.ToString("0.000"));
            translated.Y = Convert.ToSingle(translated.Y.ToString("0.000"));
            // Device Component
            if (ctrl.Name.ToUpper() == "PICPLACE")
            {
                // A component needs pick data to choose from, so the drop is rejected while PickNo
                // is 0.
                if (Global.g_JobData.options.PickNo == 0)
                {
                    Global.MessageOpen("Pick Data 가 없습니다. \r\nPick Data 생성 후 Place Data를 생성하세요.", Define.M_ERROR);
                    return;
                }

                // PartSelect receives X and the negated Y, in the job's upward axis. After OK, the
                // last place entry, at index PlaceNo − 1, is read as the new one and appended to
                // both component lists at matching indices.
                PartSelect g_PartSelect = new PartSelect(translated.X, -translated.Y);
                if (g_PartSelect.ShowDialog() == DialogResult.OK)
                {
                    PlaceData data = Global.g_JobData.placeData[Global.g_JobData.options.PlaceNo - 1];

                    CPCBDrawInfo g_Draw = new CPCBDrawInfo();
                    CompDrawInfo g_DrawInfo = g_Draw.CompOneInfo(data);
                    Global.g_ArDeviceInfo.Add(g_DrawInfo);

                    m_Device = new CComponent(g_DrawInfo.partName,
                        new PointF(Global.g_PCB.PCBOriginabsolutecoordinate().X + g_DrawInfo.compPosX,
                        originabsolutecoordinate.Y - g_DrawInfo.compPosY),
                        g_DrawInfo.compSizeWidth,
                        g_DrawInfo.compSizeHeight,
                        -g_DrawInfo.compAngle);

                    m_Device.TransPoint();
                    Global.g_ArDrawDevice.Add(m_Device);
                    tempClickComp = m_Device;
                    // Product quantities are recounted after the new place is added, as
                    // ChangePlaceData also does.
                    ReadCaldetorJob g_Read = new ReadCaldetorJob();
                    g_Read.CountProductQty();
                    DrawRefresh();
                    this.OnClickEvent(null, null, "DEVICE", 
                        Global.g_JobData.options.PlaceNo - 1);//PCB Data잡아줌
                    Define.bSave = true;
                }
                g_PartSelect.Close();
                g_PartSelect.Dispose();
            }

            // Device Fiducial
            else if (ctrl.Name.ToUpper() == "PICFIDUCIAL")
            {
                // At most two fiducials are allowed; a third drop is refused with an error
                // message.
                if (Global.g_ArDrawFiducial.Count == 2) 
                {
                    Global.MessageOpen("피듀셜은 두개 이상 지정할수 없습니다.", Define.M_ERROR);
                    return;
                }

                FiducialDrawInfo g_fidInfo = new FiducialDrawInfo();
                g_fidInfo.Name = "Fiducial_" + Global.g_ArDrawFiducial.Count.ToString();
                g_fidInfo.PosX = translated.X;
                g_fidInfo.PosY = -translated.Y;
                g_fidInfo.MarkNo = 0;
                
                Global.g_ArFiducialInfo.Add(g_fidInfo);
                // Renumbers every fiducial and copies its mark and offset into MarkInfo at the
                // same index, so MarkInfo follows the list order.
                for (int i = 0; i < Global.g_ArFiducialInfo.Count; i++)
                {
                    FiducialDrawInfo g_Fid = (FiducialDrawInfo)Global.g_ArFiducialInfo[i];
                    g_Fid.index = i;
                    Global.g_JobData.pcbData.MarkInfo[i].MarkNo = g_Fid.MarkNo;
                    Global.g_JobData.pcbData.MarkInfo[i].offset.x = g_Fid.PosX;
                    Global.g_JobData.pcbData.MarkInfo[i].offset.y = g_Fid.PosY;
                }

                // translated.Y is a downward screen offset, so adding it equals the origin Y minus
                // PosY. For example, a drop 20 units above the origin gives translated.Y -20, PosY
                // 20 and a center 20 units above the origin.
                m_Fid = new CFiducial("Fiducail_" + Global.g_ArDrawFiducial.Count.ToString(),
                    new PointF(Global.g_PCB.PCBOriginabsolutecoordinate().X + translated.X,
                    originabsolutecoordinate.Y + translated.Y),
                    4,
                    4,
                    0);

                m_Fid.TransPoint();

                Global.g_ArDrawFiducial.Add(m_Fid);
                tempClickFid = m_Fid;
                DrawRefresh();
                this.OnClickEvent(null, null, "FID", Global.g_ArDrawFiducial.Count - 1);//PCB Data잡아줌
                Define.bSave = true;
                // Marks the job as having fiducials; InitImage checks this flag before loading
                // them.
                Define.bFiducial = true;
            }
        }

        /// <summary>
        /// Shifts every component's info position by (X, Y) and rebuilds all component shapes.
        /// placeData is not touched here, and earlier shape references become stale.
        /// </summary>
        public void SetPlacePosition(float X, float Y)
        {

            Global.g_ArDrawDevice.Clear();
            for (int i = 0; i < Global.g_ArDeviceInfo.Count; i++)
            {
                CompDrawInfo g_Dev = (CompDrawInfo)Global.g_ArDeviceInfo[i];
                g_Dev.compPosX += X;
                g_Dev.compPosY += Y;
                m_Device = new CComponent(g_Dev.partName,
                    new PointF(Global.g_PCB.PCBOriginabsolutecoordinate().X + g_Dev.compPosX,
                    Global.g_PCB.PCBOriginabsolutecoordinate().Y - g_Dev.compPosY),
                    g_Dev.compSizeWidth,
                    g_Dev.compSizeHeight,
                    -g_Dev.compAngle);

                m_Device.TransPoint();

                Global.g_ArDrawDevice.Add(m_Device);
            }

            DrawRefresh();
        }

        /// <summary>
        /// Adds a component through PartSelect at the fixed position (10, 10), then appends it to
        /// both lists as a drop does, without the PickNo check or the product count.
        /// </summary>
        public void AddPlace()
        {
            PartSelect g_PartSelect = new PartSelect(10, 10);
            if (g_PartSelect.ShowDialog() == DialogResult.OK)
            {
                PlaceData data = Global.g_JobData.placeData[Global.g_JobData.options.PlaceNo - 1];

                CPCBDrawInfo g_Draw = new CPCBDrawInfo();
                CompDrawInfo g_DrawInfo = g_Draw.CompOneInfo(data);
                Global.g_ArDeviceInfo.Add(g_DrawInfo);

                m_Device = new CComponent(g_DrawInfo.partName,
                    new PointF(Global.g_PCB.PCBOriginabsolutecoordinate().X + g_DrawInfo.compPosX,
                    originabsolutecoordinate.Y - g_DrawInfo.compPosY),
                    g_DrawInfo.compSizeWidth,
                    g_DrawInfo.compSizeHeight,
                    -g_DrawInfo.compAngle);

                m_Device.TransPoint();
                Global.g_ArDrawDevice.Add(m_Device);
                tempClickComp = m_Device;
                DrawRefresh();
                this.OnClickEvent(null, null, "DEVICE",
                    Global.g_JobData.options.PlaceNo - 1);//PCB Data잡아줌
                Define.bSave = true;
            }
            g_PartSelect.Close();
            g_PartSelect.Dispose();
        }

        /// <summary>
        /// Converts a panel pixel to an offset from the board origin in unscaled units; the
        /// parameter hides the field of the same name. Example: an origin at (50, 150) with Ratio 2
        /// sits at pixel (100, 300), so a drop at (140, 260) gives (20, -20), where negative Y
        /// means above the origin.
        /// </summary>
        public PointF DragAbsolutePosition(PointF originabsolutecoordinate, float X, float Y)
        {
            float setX = originabsolutecoordinate.X * Define.Ratio;
            float setY = originabsolutecoordinate.Y * Define.Ratio;

            setX = (X - setX) / Define.Ratio;
            setY = (Y - setY) / Define.Ratio;

            return new PointF(setX, setY);
        }

        /// <summary>
        /// Starts a move drag that carries the picture box itself; pnlPCB_DragDrop recognizes it by
        /// its name.
        /// </summary>
        private void picPlace_MouseDown(object sender, MouseEventArgs e)
        {
            //Job이 잡혀있지 않을경우
            if (Define.JobFileName == String.Empty)
            {
                MessageBox.Show("Create a job File!!");
                return;
            }

            Control ctrl = sender as Control;
            ctrl.DoDragDrop(ctrl, DragDropEffects.Move);
        }

        /// <summary>
        /// Same drag start, for the fiducial picture box.
        /// </summary>
        private void picFiducial_MouseDown(object sender, MouseEventArgs e)
        {
            //Job이 잡혀있지 않을경우
            if (Define.JobFileName == String.Empty)
            {
                MessageBox.Show("Create a job File!!");
                return;
            }

            Control ctrl = sender as Control;
            ctrl.DoDragDrop(ctrl, DragDropEffects.Move);
        }

        /// <summary>
        /// With draw true the image is rebuilt. In both cases the parent is told "PCB" and the
        /// present buffer is rendered again.
        /// </summary>
        public void PcbDataChange(bool draw)
        {
            if (draw == true)
            {
                this.InitImage();
            }
            this.OnClickEvent(null, null, "PCB", 0);

            try { buffg.Render(); }
            catch { }
        }

        /// <summary>
        /// Rebuilds the origin, fiducial and component shapes from current data after the origin
        /// changed, then redraws.
        /// </summary>
        public void PcbOriginChange()
        {
            this.DrawPCBOrigin();
            this.DrawFiducial();
            this.DrawDevices();
            this.DrawRefresh();
        }

        /// <summary>
        /// Applies one edited fiducial field. X and Y rebuild all fiducial shapes, so the selection
        /// is fetched again from the new list. MARK changes only the mark number, and INDEX selects
        /// the fiducial at the index given in value but reports index. Non-numeric values throw
        /// from Convert.
        /// </summary>
        public void FiducialDataChange(int index, string type, string value)
        {
            FiducialDrawInfo g_FInfo = (FiducialDrawInfo)Global.g_ArFiducialInfo[index];
            if (type == "X")
            {
                g_FInfo.PosX = Convert.ToSingle(value);
                this.DrawFiducial();
                tempClickFid = (CFiducial)Global.g_ArDrawFiducial[index];
                Global.g_JobData.pcbData.MarkInfo[index].offset.x = Convert.ToSingle(value);
                DrawRefresh();
            }
            else if (type == "Y")
            {
                g_FInfo.PosY = Convert.ToSingle(value);
                this.DrawFiducial();
                tempClickFid = (CFiducial)Global.g_ArDrawFiducial[index];
                Global.g_JobData.pcbData.MarkInfo[index].offset.y = Convert.ToSingle(value);
                DrawRefresh();
            }
            else if (type == "MARK")
            {
                g_FInfo.MarkNo = Convert.ToInt32(value);
                Global.g_JobData.pcbData.MarkInfo[index].MarkNo = Convert.ToInt32(value);
                DrawRefresh();
            }
            else if (type == "INDEX")
            {
                m_Fid = (CFiducial)Global.g_ArDrawFiducial[Convert.ToInt32(value)];
                tempClickFid = m_Fid;
                this.OnClickEvent(null, null, "FID", index);
                DrawRefresh();
            }
        }

        /// <summary>
        /// Applies one edited component field to the shape, the info list and placeData. value has
        /// to be a boxed float, because unboxing another numeric type throws. X and Y are set from
        /// the cached origin, with Y subtracted; R sets the shape angle negated.
        /// </summary>
        public void DeviceDataChange(int index, string type, object value)
        {
            CompDrawInfo g_Dev = (CompDrawInfo)Global.g_ArDeviceInfo[index];

            m_Device = (CComponent)Global.g_ArDrawDevice[index];
            tempClickComp = m_Device;

            switch (type)
            {
                case "X":
                    m_Device.RealCenterPoint = new PointF(originabsolutecoordinate.X + (float)value, m_Device.RealCenterPoint.Y);
                    m_Device.TransPoint();
                    g_Dev.compPosX = (float)value;
                    Global.g_JobData.placeData[index].Pos.Org.x = (float)value;
                    break;
                case "Y":
                    m_Device.RealCenterPoint = new PointF(m_Device.RealCenterPoint.X, originabsolutecoordinate.Y - (float)value);
                    m_Device.TransPoint();
                    g_Dev.compPosY = (float)value;
                    Global.g_JobData.placeData[index].Pos.Org.y = (float)value;
                    break;
                case "R":
                    m_Device.Angle = -(float)value;
                    g_Dev.compAngle = (float)value;
                    Global.g_JobData.placeData[index].Pos.Org.r = (float)value;
                    break;
            }
            DrawRefresh();
        }

        /// <summary>
        /// Switches a place to another part. The package and pack type come from the first pick
        /// entry with that name (empty if there is none), and the database result supplies the
        /// angle, size and nozzle. Row 0 of the "Part" and "Pack" tables must exist.
        /// </summary>
        public void ChangePlaceData(int index, string partName)
        {
            DataSet pickds = new DataSet();

            String packTemp = String.Empty;
            String packTypeTemp = String.Empty;

            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                if (Global.g_JobData.pickData[i].Name == partName)
                {
                    packTemp = Global.g_JobData.pickData[i].PackageName;
                    packTypeTemp = Global.g_JobData.pickData[i].PackType;
                    break;
                }
            }
            pickds = Global.g_DB.SelectPickData(partName, packTemp, packTypeTemp);

            CompDrawInfo g_Dev = (CompDrawInfo)Global.g_ArDeviceInfo[index];

            // For a fractional numeric value, Convert.ToInt32 rounds the pick angle to the nearest
            // whole number, with halves going to even.
            g_Dev.compAngle = Convert.ToInt32(pickds.Tables["Part"].Rows[0]["PickAngle"]);
            g_Dev.compSizeWidth = Convert.ToSingle(pickds.Tables["Pack"].Rows[0]["SizeX"]);
            g_Dev.compSizeHeight = Convert.ToSingle(pickds.Tables["Pack"].Rows[0]["SizeY"]);
            g_Dev.packageName = packTemp;
            g_Dev.partName = partName;
            g_Dev.FeedNo = 0;

            CComponent g_Com = (CComponent)Global.g_ArDrawDevice[index];
            g_Com.Width = g_Dev.compSizeWidth;
            g_Com.Height = g_Dev.compSizeHeight;
            g_Com.TransPoint();

            this.DrawRefresh();
            // The nozzle type is the position of the pack's nozzle name in Define.NozzleType, or
            // -1 when the name is not listed.
            Global.g_JobData.placeData[index].NozzleType = Array.IndexOf(Define.NozzleType, pickds.Tables["Pack"].Rows[0]["Nozzle"].ToString());
            ReadCaldetorJob g_Read = new ReadCaldetorJob();
            g_Read.CountProductQty();

            pickds.Clear();
            pickds.Dispose();
        }

        /// <summary>
        /// Overload that takes the part, package and size directly, without the database lookup or
        /// the nozzle update.
        /// </summary>
        public void ChangePlaceData(int index, string partName, string packName, float sizeX, float sizeY)
        {
            CompDrawInfo g_Dev = (CompDrawInfo)Global.g_ArDeviceInfo[index];

            g_Dev.compSizeWidth = sizeX;
            g_Dev.compSizeHeight = sizeY;
            g_Dev.packageName = packName;
            g_Dev.partName = partName;

            CComponent g_Com = (CComponent)Global.g_ArDrawDevice[index];
            g_Com.Width = g_Dev.compSizeWidth;
            g_Com.Height = g_Dev.compSizeHeight;
            g_Com.TransPoint();

            this.DrawRefresh();
        }

        /// <summary>
        /// index is 1-based here. The shape, the info list and placeData get the same position and
        /// angle; no redraw is done.
        /// </summary>
        public void ChangeDevice(int index, float x, float y, float r)
        {
            tempClickComp = (CComponent)Global.g_ArDrawDevice[index - 1];
            tempClickComp.RealCenterPoint = new PointF(originabsolutecoordinate.X + x, originabsolutecoordinate.Y - y);
            tempClickComp.Angle = -r;
            tempClickComp.TransPoint();

            CompDrawInfo g_Dev = (CompDrawInfo)Global.g_ArDeviceInfo[index - 1];
            g_Dev.compPosX = x;
            g_Dev.compPosY = y;
            g_Dev.compAngle = r;
            Global.g_JobData.placeData[index - 1].Pos.Org.x = x;
            Global.g_JobData.placeData[index - 1].Pos.Org.y = y;
            Global.g_JobData.placeData[index - 1].Pos.Org.r = r;
        }

        /// <summary>
        /// Highlights a component by 1-based index for a 1-based block. With blocks and BlkRun 2
        /// the base component is selected; otherwise a rotated copy for that block is built as in
        /// DrawObject. Any failure there, such as an index out of range, leaves no block selection.
        /// </summary>
        public void SelectCompImage(int index, int blockIndex)
        {
            try
            {
                tempClickComp = null;
                tempBlockClickComp = null;
                if (Global.g_JobData.options.BlockNo > 1 && Global.g_JobData.pcbData.BlkRun == 2 && Global.g_JobData.pcbData.Shape != 0)
                {
                    tempClickComp = (CComponent)Global.g_ArDrawDevice[index - 1];
                }
                else
                {
                    try
                    {
                        CompDrawInfo g_Device = (CompDrawInfo)Global.g_ArDeviceInfo[index - 1];

                        float AdrX = 0;
                        float AdrY = 0;
                        float radian = (float)(Global.g_JobData.pcbData.BlkInfo[blockIndex - 1].Org.r * (Math.PI / 180));

                        AdrX = Global.g_PCB.PCBOriginabsolutecoordinate().X + Global.g_JobData.pcbData.BlkInfo[blockIndex - 1].Org.x
                            + (float)((Math.Cos(radian) * g_Device.compPosX) - (Math.Sin(radian) * g_Device.compPosY));
                        AdrY = Global.g_PCB.PCBOriginabsolutecoordinate().Y - Global.g_JobData.pcbData.BlkInfo[blockIndex - 1].Org.y
                            - (float)((Math.Sin(radian) * g_Device.compPosX) + (Math.Cos(radian) * g_Device.compPosY));
                        tempBlockClickComp = new CComponent(g_Device.partName,
                            new PointF(AdrX, AdrY),
                            g_Device.compSizeWidth,
                            g_Device.compSizeHeight,
                            -g_Device.compAngle - Global.g_JobData.pcbData.BlkInfo[blockIndex - 1].Org.r);

                        tempBlockClickComp.TransPoint();
                    }
                    catch
                    {
                        this.tempBlockClickComp = null;
                    }
                }

                this.DrawRefresh();
            }
            catch (Exception ex)
            {
                // Errors are written to the socket log instead of being shown.
                CFileLog.SaveLogFile(Define.SocketLogPath, "PIC_IMAGE(SelectCompImage)", ex.Message);
            }
        }

        /// <summary>
        /// Redraws the feeder view: it clears the view, marks each pick entry's feeder slot in blue
        /// and renders once at the end.
        /// </summary>
        public void SetProgramFeeder()
        {
            peFeeder.InitFeeder();
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                peFeeder.DrawFeeder(Global.g_JobData.pickData[i].FeederNo, Color.Blue, peFeeder.FeederSlot(Global.g_JobData.pickData[i]));
            }
            peFeeder.DrawRender();
        }

        /// <summary>
        /// DrawObject reads the step check state when drawing, so a redraw is enough.
        /// </summary>
        private void chkStep_CheckedChanged(object sender, EventArgs e)
        {
            DrawRefresh();
        }

        /// <summary>
        /// Switching area mode on or off clears the current selection; switching it off also drops
        /// the rubber band and the area lists.
        /// </summary>
        private void chkArea_CheckedChanged(object sender, EventArgs e)
        {
            if (chkArea.Checked == true)
            {
                DeviceMemory();
                this.bMouseRect = true;
            }
            else
            {
                DeviceMemory();
                this.bMouseRect = false;
                bMouseDrawRect = false;
                Global.g_ArDeviceArea.Clear();
                Global.g_ArDeviceAreaInfo.Clear();
            }
            // Raised without a null test, so a handler must be attached.
            CheckPropertyEvent(sender, null);
            DrawRefresh();
        }
        #region TestDevCode
        /// <summary>
        /// Rebuilds the back buffer and copies it to the panel; render failures are ignored.
        /// </summary>
        public void DrawRefresh()
        {
            this.DrawObject();
            try { buffg.Render(); }
            catch { }
        }

        /// <summary>
        /// Asks the machine for its current position and stores it, made board-relative, on the
        /// selected item. Base items subtract PCBOrg and the fixed position, and block items also
        /// subtract the block origin. Example: a reply X of 120.5 with PCBOrg.x 10 and PCBFixPosX
        /// 20 gives 90.5.
        /// </summary>
        private void TeachingMenu_Click(object sender, EventArgs e)
        {
            float ax = 0;
            float ay = 0;

            // For a block copy, the result is written to the base component at controlsIndex,
            // whose shape becomes tempClickComp.
            if (tempClickComp != null || tempBlockClickComp != null) //Device 티칭
            {
                CompDrawInfo g_Dev = (CompDrawInfo)Global.g_ArDeviceInfo[controlsIndex];

                m_Device = (CComponent)Global.g_ArDrawDevice[controlsIndex];
                tempClickComp = m_Device;

                Global.g_Protocols.SendClearData();
                Global.g_Protocols.SND_ProcessMsg = "A3012";
                Global.g_Protocols.SND_HeadMsg = "I2";
                Global.g_Protocols.SND_BODY_ARRAY.Add(1);	//셀렉트 구분
                Global.g_Protocols.SND_BODY_ARRAY.Add(0);	//PCB 물림값을 제외한 좌표값(PCBPcb load size) ( 수정값 ) 요청 -> 즉 디바이스 원점을 0,0 으로 기준 잡아서 값을 가져옴 용도
                String Result = String.Empty;
                // Without a connection the handler returns before the later branches are tried.
                if (!Global.CheckConnection())
                    return;
                if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref Result))
                {
                    if (Global.g_Protocols.RCV_ProcessMsg == "A3013" && Global.g_Protocols.RCV_HeadMsg == "F15")
                    {
                        if (blockIndex == -1)
                        {
                            ax = Global.g_Protocols.MCS_RCV_FLOAT[0] - Global.g_JobData.pcbData.PCBOrg.x - Define.PCBFixPosX;
                            ay = Global.g_Protocols.MCS_RCV_FLOAT[1] - Global.g_JobData.pcbData.PCBOrg.y - Define.PCBFixPosY;
                        }
                        else
                        {
                            ax = Global.g_Protocols.MCS_RCV_FLOAT[0] - Global.g_JobData.pcbData.PCBOrg.x - Define.PCBFixPosX - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.x;
                            ay = Global.g_Protocols.MCS_RCV_FLOAT[1] - Global.g_JobData.pcbData.PCBOrg.y - Define.PCBFixPosY - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.y;
                        }
                        tempClickComp.RealCenterPoint = new PointF(originabsolutecoordinate.X + ax,
                            originabsolutecoordinate.Y - ay);

                        tempClickComp.TransPoint();
                        g_Dev.compPosX = Convert.ToSingle(String.Format("{0:F3}", ax));
                        g_Dev.compPosY = Convert.ToSingle(String.Format("{0:F3}", ay));

                        Global.g_JobData.placeData[controlsIndex].Pos.Org.x = Convert.ToSingle(String.Format("{0:F3}", ax));
                        Global.g_JobData.placeData[controlsIndex].Pos.Org.y = Convert.ToSingle(String.Format("{0:F3}", ay));
                        Define.bSave = true;

                        tempClickComp = null;
                        OnClickEvent(null, null, "DEVICE", controlsIndex);//PCB Data잡아줌
                        DrawRefresh();
                    }
                }
            }
            // This branch teaches only a base fiducial selection; block fiducial copies are not
            // handled by it.
            if (tempClickFid != null)
            {
                Global.g_Protocols.SendClearData();
                Global.g_Protocols.SND_ProcessMsg = "A3012";
                Global.g_Protocols.SND_HeadMsg = "I2";
                Global.g_Protocols.SND_BODY_ARRAY.Add(1);	//셀렉트 구분
                Global.g_Protocols.SND_BODY_ARRAY.Add(0);	//PCB 물림값을 제외한 좌표값(PCBPcb load size) ( 수정값 ) 요청 -> 즉 디바이스 원점을 0,0 으로 기준 잡아서 값을 가져옴 용도
                String Result = String.Empty;
                if (!Global.CheckConnection())
                    return;
                if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref Result))
                {
                    if (Global.g_Protocols.RCV_ProcessMsg == "A3013" && Global.g_Protocols.RCV_HeadMsg == "F15")
                    {
                        if (blockIndex == -1)
                        {
                            ax = Global.g_Protocols.MCS_RCV_FLOAT[0] - Global.g_JobData.pcbData.PCBOrg.x - Define.PCBFixPosX;
                            ay = Global.g_Protocols.MCS_RCV_FLOAT[1] - Global.g_JobData.pcbData.PCBOrg.y - Define.PCBFixPosY;
                        }
                        else
                        {
                            ax = Global.g_Protocols.MCS_RCV_FLOAT[0] - Global.g_JobData.pcbData.PCBOrg.x - Define.PCBFixPosX - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.x;
                            ay = Global.g_Protocols.MCS_RCV_FLOAT[1] - Global.g_JobData.pcbData.PCBOrg.y - Define.PCBFixPosY - Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.y;
                        }

                        // The info list keeps the unrounded value while MarkInfo gets three
                        // decimals. DrawFiducial then rebuilds the fiducial shapes.
                        FiducialDrawInfo g_Fid = (FiducialDrawInfo)Global.g_ArFiducialInfo[controlsIndex];
                        g_Fid.PosX = ax;
                        g_Fid.PosY = ay;
                        this.DrawFiducial();

                        Global.g_JobData.pcbData.MarkInfo[controlsIndex].offset.x = Convert.ToSingle(String.Format("{0:F3}", ax));
                        Global.g_JobData.pcbData.MarkInfo[controlsIndex].offset.y = Convert.ToSingle(String.Format("{0:F3}", ay));
                        Define.bSave = true;
                        OnClickEvent(null, null, "FID", controlsIndex);//PCB Data잡아줌
                        DrawRefresh();
                    }
                }
            }
            // Origin teaching uses a separate request. For the board origin, the reply minus the
            // fixed position becomes PCBOrg and the shapes are rebuilt. For a block marker, the
            // reply minus the fixed position and PCBOrg becomes the block origin.
            if (tempClickOrigin != null || tempBlockClickOrigin != null) //원점 티칭
            {
                Global.g_Protocols.SendClearData();
                Global.g_Protocols.SND_ProcessMsg = "A3010";
                Global.g_Protocols.SND_HeadMsg = "I1";
                Global.g_Protocols.SND_BODY_ARRAY.Add(1);//CAM선택
                String Result = String.Empty;
                if (!Global.CheckConnection())
                    return;
                if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref Result))
                {
                    if (Global.g_Protocols.RCV_ProcessMsg == "A3011" && Global.g_Protocols.RCV_HeadMsg == "F15")
                    {
                        if (blockIndex == -1)
                        {
                            Global.g_JobData.pcbData.PCBOrg.x = Global.g_Protocols.MCS_RCV_FLOAT[0] - Define.PCBFixPosX;
                            Global.g_JobData.pcbData.PCBOrg.y = Global.g_Protocols.MCS_RCV_FLOAT[1] - Define.PCBFixPosY;

                            this.PcbOriginChange();
                        }
                        else
                        {
                            Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.x = Global.g_Protocols.MCS_RCV_FLOAT[0] - Define.PCBFixPosX - Global.g_JobData.pcbData.PCBOrg.x;
                            Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.y = Global.g_Protocols.MCS_RCV_FLOAT[1] - Define.PCBFixPosY - Global.g_JobData.pcbData.PCBOrg.y;

                            tempBlockClickOrigin = null;
                            this.DrawObject();
                        }
                        try { buffg.Render(); }
                        catch { }
                        Define.bSave = true;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the head to the selected item. The target is the board-relative position plus
        /// PCBOrg and the fixed position. The checks run in sequence, so when several selections
        /// are set the later one wins; with none, zero defaults are sent.
        /// </summary>
        private void GoMenu_Click(object sender, EventArgs e)
        {
            float NozzlePosX = 0;
            float NozzlePosY = 0;
            float compAngle = 0;
            float fixPosZ = 0;

            // Z is -20 when Global.g_IsReferencePoint is true and 5 otherwise.
            fixPosZ = Global.g_IsReferencePoint.Equals(true) ? -20 : 5;
            #region GO
            if (tempClickFid != null)
            {
                FiducialDrawInfo g_Fid = (FiducialDrawInfo)Global.g_ArFiducialInfo[controlsIndex];

                NozzlePosX = g_Fid.PosX + Global.g_JobData.pcbData.PCBOrg.x + Define.PCBFixPosX;
                NozzlePosY = g_Fid.PosY + Global.g_JobData.pcbData.PCBOrg.y + Define.PCBFixPosY;
                compAngle = 0;
            }
            if (tempClickOrigin != null)
            {
                NozzlePosX = Global.g_JobData.pcbData.PCBOrg.x + Define.PCBFixPosX;
                NozzlePosY = Global.g_JobData.pcbData.PCBOrg.y + Define.PCBFixPosY;
                compAngle = 0;
            }
            if (tempClickComp != null)
            {
                CompDrawInfo g_Device = (CompDrawInfo)Global.g_ArDeviceInfo[controlsIndex];

                NozzlePosX = g_Device.compPosX + Global.g_JobData.pcbData.PCBOrg.x + Define.PCBFixPosX;
                NozzlePosY = g_Device.compPosY + Global.g_JobData.pcbData.PCBOrg.y + Define.PCBFixPosY;
                compAngle = g_Device.compAngle;
            }

            if (tempBlockClickOrigin != null)
            {
                NozzlePosX = Global.g_JobData.pcbData.PCBOrg.x + Define.PCBFixPosX + Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.x;
                NozzlePosY = Global.g_JobData.pcbData.PCBOrg.y + Define.PCBFixPosY + Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.y;
                compAngle = 0;
            }

            if (tempBlockClickComp != null)
            {
                // 이동하고자 하는 포인트에 블락 물림값+원점을 더함,
                // 회전변환 sin, cos를 적용해 좌표변환을 통해 동일 위치로 이동시킴.
                float radian = (float)(Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.r * (Math.PI / 180));
                // The target for a block component is its base position rotated by the block
                // angle, plus the block origin. Example: with r = 90, component (10, 0), block
                // (100, 0), PCBOrg (5, 5) and fixed position (20, 30), X = 125 and Y = 45, and the
                // angle becomes the part angle plus 90. Here Y is added in machine axes, whereas
                // drawing subtracts it.
                CompDrawInfo g_Device = (CompDrawInfo)Global.g_ArDeviceInfo[controlsIndex];

                NozzlePosX = Global.g_JobData.pcbData.PCBOrg.x + Define.PCBFixPosX 
                    + Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.x + (float)((Math.Cos(radian) * g_Device.compPosX) - (Math.Sin(radian) * g_Device.compPosY));
                NozzlePosY = Global.g_JobData.pcbData.PCBOrg.y + Define.PCBFixPosY + Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.y
                    + (float)((Math.Sin(radian) * g_Device.compPosX) + (Math.Cos(radian) * g_Device.compPosY));
                compAngle = g_Device.compAngle + Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.r;
            }
            if (tempBlockClickFid != null)
            {
                float radian = (float)(Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.r * (Math.PI / 180));
                FiducialDrawInfo g_Fid = (FiducialDrawInfo)Global.g_ArFiducialInfo[controlsIndex];

                NozzlePosX = Global.g_JobData.pcbData.PCBOrg.x + Define.PCBFixPosX
                    + Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.x + (float)((Math.Cos(radian) * g_Fid.PosX) - (Math.Sin(radian) * g_Fid.PosY));
                NozzlePosY = Global.g_JobData.pcbData.PCBOrg.y + Define.PCBFixPosY + Global.g_JobData.pcbData.BlkInfo[blockIndex].Org.y
                    + (float)((Math.Sin(radian) * g_Fid.PosX) + (Math.Cos(radian) * g_Fid.PosY));
                compAngle = 0;
            }
            // The body holds six values in this order: head selector, X, Y, angle, Z and a
            // trailing 0.
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3100";
            Global.g_Protocols.SND_HeadMsg = "I1F4I1";
            Global.g_Protocols.SND_BODY_ARRAY.Add(1);	// Head 선택
            Global.g_Protocols.SND_BODY_ARRAY.Add(NozzlePosX);	// CTL X(PCB) Offset Input
            Global.g_Protocols.SND_BODY_ARRAY.Add(NozzlePosY);	// CTL Y(PCB) Offset Input
            Global.g_Protocols.SND_BODY_ARRAY.Add(compAngle);		// Angle Input
            Global.g_Protocols.SND_BODY_ARRAY.Add(fixPosZ);
            Global.g_Protocols.SND_BODY_ARRAY.Add(0);

            String Result = String.Empty;
            if (!Global.CheckConnection())
                return;
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref Result))
            {
                // Reply code 8000 shows one error message and returns, other non-zero codes show a
                // communication error, and 0 shows nothing.
                if (Global.g_Protocols.RCV_ProcessMsg == "A3101")
                {
                    if (Global.g_Protocols.MCS_RCV_INT[0] == 8000)
                    {
                        Global.MessageOpen("다른 작업 수행 중 입니다.", Define.M_ERROR);
                        return;
                    }
                    else if (Global.g_Protocols.MCS_RCV_INT[0] != 0)
                    {
                        Global.MessageOpen("Communication Error", Define.M_ERROR);

                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Opens the PIC dialog for the selected item after two exchanges with the machine. A job
        /// must be open and pass CheckJobFile. When the send succeeds, the first request must be
        /// answered with process P2181.
        /// </summary>
        private void PICMenu_Click(object sender, EventArgs e)
        {
            if (Define.JobFileName == String.Empty)
            {
                Global.MessageOpen
                    (GlobalLocalization.GetString("Job.NoOpen"), 2);
                return;
            }

            if (Global.g_MainForm.CheckJobFile() == false)
            {
                Global.MessageOpen("작업을 진행 할 수 없습니다.", Define.M_ERROR);
                return;
            }

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "P2180";
            Global.g_Protocols.SND_HeadMsg = "S1";
            Global.g_Protocols.SND_BODY_ARRAY.Add("NONE");
            String Result = String.Empty;
            if (!Global.CheckConnection())
                return;
            // The reply is checked only when SendMessage returns true; a failed send still
            // continues to the file step.
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref Result))
            {
                if (Global.g_Protocols.RCV_ProcessMsg != "P2181")
                    return;
            }

            String strFileName = String.Empty;
            // When myID is not 1 and the network is up, the job file is copied, overwriting any
            // existing copy, into the Shared folder on the Define.socketIP host. A Shared-folder
            // path with the same file name is then sent instead of the local path, and a copy
            // failure is shown and aborts.
            if (Define.myID != 1 && Define.NetWorkState)
            {
                try
                {
                    strFileName = Define.JobFileName;
                    strFileName = "\\\\127.0.0.1\\Shared\\" + Path.GetFileName(Define.JobFileName);
                    File.Copy(Define.JobFileName, "\\\\" + Define.socketIP + "\\Shared\\" + Path.GetFileName(Define.JobFileName), true);
                }
                catch (Exception ex)
                {
                    Global.MessageOpen(ex.Message, Define.M_ERROR);

                    return;
                }
            }
            else
            {
                strFileName = Define.JobFileName;
            }
            
            // Spaces in the path are sent as "$@".
            strFileName = strFileName.Replace(" ", "$@");
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "P2220";
            Global.g_Protocols.SND_HeadMsg = "S1";
            Global.g_Protocols.SND_BODY_ARRAY.Add(strFileName);
            if (!Global.CheckConnection())
                return;
            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref Result))
            {

                // Second reply: code 0 or 12471 goes on to the dialog, 8000 shows an error
                // message, an I2 header shows the message looked up for the code, and other codes
                // show a generic error. A reply other than P2221 with a non-zero code also stops.
                if (Global.g_Protocols.RCV_ProcessMsg == "P2221" &&
                    Global.g_Protocols.MCS_RCV_INT[0] != 0)
                {
                    if (Global.g_Protocols.MCS_RCV_INT[0] != 12471)
                    {
                        if (Global.g_Protocols.MCS_RCV_INT[0] == 8000)
                        {
                            Global.MessageOpen("다른 작업을 수행 중 입니다.", Define.M_ERROR);
                            return;
                        }
                        else if (Global.g_Protocols.RCV_HeadMsg == "I2")
                        {
                            Global.MessageOpen(CFileHandler.ReadMessage((int)Global.g_Protocols.MCS_RCV_INT[0]), Define.M_ERROR);
                            return;
                        }
                        else
                        {
                            Global.MessageOpen("PIC Error", Define.M_ERROR);
                            return;
                        }
                    }
                }
                else if (Global.g_Protocols.RCV_ProcessMsg != "P2221" && Global.g_Protocols.MCS_RCV_INT[0] != 0)
                {
                    Global.MessageOpen("PIC Error", Define.M_ERROR);
                    return;
                }
            }

            // The dialog receives controlsIndex and blockIndex from the last mouse down and is
            // shown modally. Global.g_PIC is set only while it is open.
            Global.g_PIC = new PIC(controlsIndex, blockIndex);
            Global.g_PIC.ShowDialog();
            Global.g_PIC.Close();
            Global.g_PIC.Dispose();
            Global.g_PIC = null;
        }

        #endregion
    }
}
