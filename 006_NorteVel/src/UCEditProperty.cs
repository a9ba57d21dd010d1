/*
 * Builds attribute-decorated wrapper objects from job data (board size, a placement, a group of
 * placements, a pick, a fiducial, the board origin) and shows one at a time in the property grid.
 * Each builder replaces the grid's selected object. Only the pick and place builders marshal onto
 * the grid's UI thread. User edits in the grid are forwarded unchanged to OnChangeEvent
 * subscribers, which apply them. PCBProperty and OriginProperty read the job captured at
 * construction, while the other builders read Global.g_JobData directly.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;

namespace NorteVel {
    [Editor(typeof(PropertyGrid), typeof(UITypeEditor))]
    public partial class UCEditProperty : UserControl
    {
        /// <summary>
        /// Last wrapper built for each kind. Each builder call creates a fresh instance, so edits
        /// to an earlier wrapper are no longer visible in the grid.
        /// </summary>
        CPCBProperty cPcb;
        CComponentProperty cDevice;
        CMultiComponentProperty cMultiDevice;
        CPCBOriginProperty cOrigin;
        CFiducialProperty cFid;
        CPickProperty cPick;

        /// <summary>
        /// Delegate types used by Invoke to re-run the pick and place setters on the grid's thread.
        /// </summary>
        private delegate void SetCallBackPickProperty(CPickProperty pick);
        private delegate void SetCallBackPlaceProperty(CComponentProperty comp);

        public delegate void PropertyChangedEventHandler(object s, PropertyValueChangedEventArgs e);
        /// <summary>
        /// Raised for every value the user changes in the grid, with the grid's own sender and
        /// event arguments.
        /// </summary>
        public event PropertyChangedEventHandler OnChangeEvent;

        /// <summary>
        /// Captures whatever Global.g_JobData refers to when the control is constructed. If that
        /// global is later replaced, PCBProperty and OriginProperty still read this object.
        /// </summary>
        JobData m_Job;

        public UCEditProperty()
        {
            InitializeComponent();
            m_Job = Global.g_JobData;
        }
        public void PCBProperty() {
            // Width maps to XLength, Length to YLength and Height to ZHeight, matching the X, Y
            // and Z labels on CPCBProperty.
            cPcb = new CPCBProperty();
            cPcb.XLength = m_Job.pcbData.Width;
            cPcb.ZHeight = m_Job.pcbData.Height;
            cPcb.YLength = m_Job.pcbData.Length;
            cPcb.MaxHeight = m_Job.pcbData.MaxPartHeight;
            propertyGrid.SelectedObject = cPcb;
        }

        /// <summary>
        /// Summarises the selected placements as one editable object. g_ArDeviceAreaInfo holds
        /// placeData indices, converted with Convert.ToInt32. Each shared field shows its common
        /// value when every selected entry agrees, and a placeholder otherwise. With an empty
        /// selection the grid is left unchanged.
        /// </summary>
        public void MultiPlaceProperty()
        {
            if (Global.g_ArDeviceAreaInfo.Count == 0)
                return;

            bool bName = true;
            bool bNozHole = true;
            bool bNozType = true;//Nozzle Type
            bool bUse = true;
            bool bAngle = true;

            // The first selected entry is the reference value. The loop below starts at 0, so that
            // entry is compared with itself, which never clears a flag.
            string firstName = Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[0])].Name;
            int firstNozType = Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[0])].NozzleType;
            int firstNozHole = Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[0])].NozzleNo;
            int firstUse = Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[0])].Pos.exe;
            float firsrAngle = Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[0])].Pos.Org.r;

            // Each flag becomes false as soon as any selected entry differs from the first.
            // Example: angles 90, 90 and 0 set bAngle false.
            for(int i=0;i<Global.g_ArDeviceAreaInfo.Count;i++)
            {
                if (firstName != Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].Name)
                    bName = false;

                if (firstNozType != Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].NozzleType)
                    bNozType = false;

                if (firstNozHole != Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].NozzleNo)
                    bNozHole = false;

                if (firstUse != Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].Pos.exe)
                    bUse = false;

                if (firsrAngle != Global.g_JobData.placeData[Convert.ToInt32(Global.g_ArDeviceAreaInfo[i])].Pos.Org.r)
                    bAngle = false;
            }

            cMultiDevice = new CMultiComponentProperty();
            // The overlap flags tell the user which fields all selected placements share.
            cMultiDevice.OverLapNozHole = bNozHole;
            cMultiDevice.OverLapNozType = bNozType;
            cMultiDevice.OverLapPart = bName;
            cMultiDevice.OverLapUse = bUse;

            // Placeholders for mixed values are 0 for the nozzle number, an empty string for name,
            // nozzle type and use, and 999 for the angle. With angles 90 and 0, Angle shows 999.
            // With 90 and 90, it shows 90.
            cMultiDevice.NozzleNo = (bNozHole == true) ? firstNozHole : 0;
            cMultiDevice.NozzleType = (bNozType == true) ? Define.NozzleType[firstNozType] : "";
            cMultiDevice.PartName = (bName == true) ? firstName : "";
            // A stored use value equal to Define.USE.Yes as an int reads "Yes", and any other
            // value reads "No".
            cMultiDevice.Use = (bUse == true) ? (firstUse.Equals(Convert.ToInt32(Define.USE.Yes)) ? "Yes" : "No") : "";
            cMultiDevice.Angle = (bAngle == true) ? firsrAngle : 999;

            propertyGrid.SelectedObject = cMultiDevice;
        }

        /// <summary>
        /// Same thread-marshalling pattern as SetPlaceObject. Invoke blocks until the grid has
        /// taken the object.
        /// </summary>
        private void SetPickObject(CPickProperty pick)
        {
            if (propertyGrid.InvokeRequired)
            {
                propertyGrid.Invoke(new SetCallBackPickProperty(SetPickObject), new object[] { pick });
            }
            else
            {
                propertyGrid.SelectedObject = pick;
            }
        }
        /// <summary>
        /// index must be a valid position in pickData. Indexes are shown 1-based, so a stored 0
        /// displays as 1.
        /// </summary>
        public void PickProperty(int index) {
            PickData data = Global.g_JobData.pickData[index];

            cPick = new CPickProperty();
            cPick.Index = data.Index + 1;
            cPick.FeederNo = data.FeederNo;
            cPick.NextFeederNo = data.NextFeed;
            cPick.PartName = data.Name;
            cPick.PackageName = data.PackageName;
            cPick.Use = (data.Use.Equals(Convert.ToInt32(Define.USE.Yes)) ? "Yes" : "No");
            cPick.Delay = data.Pick_Delay;
            // Speeds become display strings with a percent sign, for example 80 becomes "80%".
            // Whoever applies edits must strip the sign to get a number back.
            cPick.XYSpeed = data.XYSpeed.ToString() + "%";
            cPick.ZSpeed = data.ZSpeed.ToString() + "%";
            cPick.RSpeed = data.RSpeed.ToString() + "%";
            cPick.FeederType = data.FeederType;
            cPick.Tray = data.TrayUse;
            cPick.ProductQty = data.productQty;

            SetPickObject(cPick);
        }
        private void SetPlaceObject(CComponentProperty comp)
        {
            if (propertyGrid.InvokeRequired)
            {
                propertyGrid.Invoke(new SetCallBackPlaceProperty(SetPlaceObject), new object[] { comp });
            }
            else
            {
                propertyGrid.SelectedObject = comp;
            }
        }
        /// <summary>
        /// Index, Step and Block are shown 1-based. NozzleType is a position in Define.NozzleType,
        /// so it must lie within that table's range.
        /// </summary>
        public void PlaceProperty(int index) {
            cDevice = new CComponentProperty();
            PlaceData data = Global.g_JobData.placeData[index];
            cDevice.Index = data.Index + 1;
            cDevice.Step = data.Step + 1;
            cDevice.FeederNo = data.FeedIndex;
            cDevice.LocID = data.LocID;
            cDevice.PartName = data.Name;
            // Formatting to three decimals and parsing back rounds the value. Example: 12.34567
            // gives "12.346" and then 12.346f. Both steps use the current culture, so the decimal
            // separator round-trips.
            cDevice.PositionX = Convert.ToSingle(string.Format("{0:F3}", data.Pos.Org.x));
            cDevice.PositionY = Convert.ToSingle(string.Format("{0:F3}", data.Pos.Org.y));
            cDevice.Angle = data.Pos.Org.r;
            // Stored use values are turned into "Yes" or "No" by the same comparison with
            // Define.USE.Yes used for picks.
            cDevice.Use = (data.Pos.exe.Equals(Convert.ToInt32(Define.USE.Yes)) ? "Yes" : "No");
            cDevice.NozzleNo = data.NozzleNo;
            cDevice.NozzleType = Define.NozzleType[data.NozzleType];
            cDevice.Block = data.Block + 1;
            SetPlaceObject(cDevice);
        }
        /// <summary>
        /// Renames a property's label at run time by writing the private _displayName field of the
        /// DisplayNameAttribute instance that TypeDescriptor returns. The grid must be showing a
        /// CComponentProperty, and column must be one of its property names.
        /// </summary>
        public void SetDisplayName(string column, string value) {
            DisplayNameAttribute attrName = (DisplayNameAttribute)TypeDescriptor.GetProperties(propertyGrid.SelectedObject as CComponentProperty)[column].Attributes[typeof(DisplayNameAttribute)];
            attrName.GetType().GetField("_displayName",
                BindingFlags.Instance | BindingFlags.NonPublic).SetValue(attrName, value);
        }
        /// <summary>
        /// Same reflection technique as SetDisplayName, here writing the private description field
        /// of DescriptionAttribute.
        /// </summary>
        private void SetDescription(string column, string value) {
            DescriptionAttribute attrName = (DescriptionAttribute)TypeDescriptor.GetProperties(propertyGrid.SelectedObject as CComponentProperty)[column].Attributes[typeof(DescriptionAttribute)];
            attrName.GetType().GetField("description",
                BindingFlags.Instance | BindingFlags.NonPublic).SetValue(attrName, value);
        }
        /// <summary>
        /// Changes a property's group by writing the private categoryValue field of the
        /// CategoryAttribute found through TypeDescriptor.
        /// </summary>
        private void SetCategory(string column, string value) {
            CategoryAttribute attrName = (CategoryAttribute)TypeDescriptor.GetProperties(propertyGrid.SelectedObject as CComponentProperty)[column].Attributes[typeof(CategoryAttribute)];
            FieldInfo[] fieldInfos = attrName.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            attrName.GetType().GetField("categoryValue",
                BindingFlags.Instance | BindingFlags.NonPublic).SetValue(attrName, value);
        }
        public void FiducialProperty(int index) {
            cFid = new CFiducialProperty();

            // Entries of g_ArFiducialInfo are cast to FiducialDrawInfo, so any other type there
            // throws here. Positions are rounded to three decimals, and the index is shown
            // 1-based.
            FiducialDrawInfo fiducialInfo = (FiducialDrawInfo)Global.g_ArFiducialInfo[index];
            cFid.PositionX = Convert.ToSingle(string.Format("{0:F3}", fiducialInfo.PosX));
            cFid.PositionY = Convert.ToSingle(string.Format("{0:F3}", fiducialInfo.PosY));
            cFid.Index = fiducialInfo.index + 1;
            cFid.MarkNo = fiducialInfo.MarkNo;

            propertyGrid.SelectedObject = cFid;
        }
        public void OriginProperty() {
            cOrigin = new CPCBOriginProperty();
            // Reads the origin from the job captured in the constructor, not from
            // Global.g_JobData.
            cOrigin.PositionX = m_Job.pcbData.PCBOrg.x;
            cOrigin.PositionY = m_Job.pcbData.PCBOrg.y;
            propertyGrid.SelectedObject = cOrigin;
        }
        /// <summary>
        /// Clears the grid, for example when nothing is selected.
        /// </summary>
        public void NullProperty() {
            propertyGrid.SelectedObject = null;
        }

        /// <summary>
        /// Called by the grid after the user commits an edit. The arguments carry the changed item
        /// and its old value to the subscribers.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
            OnChangeEvent(s, e);
        }
    }
    /// <summary>
    /// Board size wrapper shown by PCBProperty. All four values are editable and grouped under
    /// "Size".
    /// </summary>
    public class CPCBProperty {
        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("Width(WPCB) of the PCB")]
        [CategoryAttribute("Size"), DisplayName("X-Length(mm)")]
        public float XLength { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("Thickness(TPCB) of the PCB")]
        [CategoryAttribute("Size"), DisplayName("Z-Length(mm)")]
        public float ZHeight { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("Height(LPCB) of the PCB")]
        [CategoryAttribute("Size"), DisplayName("Y-Length(mm)")]
        public float YLength { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("Max Height of the components")]
        [CategoryAttribute("Size"), DisplayName("MAX Component Height(mm)")]
        public float MaxHeight { get; set; }

    }
    /// <summary>
    /// Single-placement layout: Index, Step, LocID and Block are read-only in the grid, and the
    /// assignment and position fields can be edited.
    /// </summary>
    public class CComponentPropertySheet {
        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("Selected Component")]
        [CategoryAttribute("Information"), DisplayName("Index")]
        public int Index { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Information"), DisplayName("Step")]
        public int Step { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Assign"), DisplayName("Feeder #")]
        public int FeederNo { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Information"), DisplayName("Local ID")]
        public string LocID { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Assign"), DisplayName("Part Name")]
        public string PartName { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Position"), DisplayName("X Position")]
        public float PositionX { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Position"), DisplayName("Y Position")]
        public float PositionY { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Position"), DisplayName("Angle")]
        public float Angle { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Position"), DisplayName("Use")]
        public string Use { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Assign"), DisplayName("Nozzle #")]
        public int NozzleNo { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Assign"), DisplayName("Nozzle Type")]
        public string NozzleType { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Position"), DisplayName("Block")]
        public int Block { get; set; }
    }

    /// <summary>
    /// Multi-selection wrapper. Editable fields hold either the shared value or a placeholder. The
    /// four read-only overlap flags show, under "Check Overlap", whether the selection agreed on
    /// that field.
    /// </summary>
    public class CMultiComponentProperty
    {
        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("When you change the partname, If it is not selected then is dosen't changed")]
        [CategoryAttribute("Assign"), DisplayName("Part Name")]
        public string PartName { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("When you change the angle, If it is not selected then is dosen't changed")]
        [CategoryAttribute("Position"), DisplayName("Angle")]
        public float Angle { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("When you change the Use, If it is not selected then is dosen't changed")]
        [CategoryAttribute("Position"), DisplayName("Use")]
        public string Use { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Assign"), DisplayName("Nozzle #")]
        public int NozzleNo { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("When you change the Nozzle Type, If it is not selected then is dosen't changed")]
        [CategoryAttribute("Assign"), DisplayName("Nozzle Type")]
        public string NozzleType { get; set; }

        //Check
        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Check Overlap"), DisplayName("Part Name")]
        public bool OverLapPart { get; set; }

        //Check
        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Check Overlap"), DisplayName("Nozzle No")]
        public bool OverLapNozHole { get; set; }

        //Check
        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Check Overlap"), DisplayName("Nozzle Type")]
        public bool OverLapNozType { get; set; }

        //Check
        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(true)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Check Overlap"), DisplayName("Use")]
        public bool OverLapUse { get; set; }
    }
    /// <summary>
    /// Fiducial layout in which MarkNo goes through the MarkIndex type converter, which controls
    /// how the mark number is shown and entered in the grid.
    /// </summary>
    public class CFiducialPropertySheet {
        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Information"), DisplayName("Index")]
        public int Index { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Assign"), DisplayName("Mark")]
        [TypeConverter(typeof(MarkIndex))]
        public int MarkNo { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Position"), DisplayName("X Position")]
        public Double PositionX { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Position"), DisplayName("Y Position")]
        public Double PositionY { get; set; }
    }
    /// <summary>
    /// Origin layout with two editable float coordinates under "Position".
    /// </summary>
    public class CPCBOriginPropertySheet {
        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("X-Position of Orgin")]
        [CategoryAttribute("Position"), DisplayName("X Position")]
        public float PositionX { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("Y-Position of Orgin")]
        [CategoryAttribute("Position"), DisplayName("Y Position")]
        public float PositionY { get; set; }
    }

    /// <summary>
    /// Pick layout in which the speeds are strings carrying a percent sign and PackageName is an
    /// int. FeederType, Tray and ProductQty are grouped under "Speed" together with the velocities.
    /// </summary>
    public class CPickPropertySheet {

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Information"), DisplayName("Index")]
        public int Index { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Assign"), DisplayName("Feeder Number")]
        public int FeederNo { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Assign"), DisplayName("Precedent Feeder No")]
        public int NextFeederNo { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Assign"), DisplayName("Part Name")]
        public string PartName { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Assign"), DisplayName("Package Name")]
        public int PackageName { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Usage"), DisplayName("Use")]
        public string Use { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Usage"), DisplayName("Assign Pick Delay")]
        public int Delay { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Speed"), DisplayName("XY Velocity")]
        public string XYSpeed { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Speed"), DisplayName("Z Velocity")]
        public string ZSpeed { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Speed"), DisplayName("R Velocity")]
        public string RSpeed { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Speed"), DisplayName("Tray / Pocket")]
        public string FeederType { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Speed"), DisplayName("Tray")]
        public int Tray { get; set; }

        [BrowsableAttribute(true)]
        [ReadOnlyAttribute(false)]
        [DescriptionAttribute("")]
        [CategoryAttribute("Speed"), DisplayName("ProductQty")]
        public int ProductQty { get; set; }
    }
}
