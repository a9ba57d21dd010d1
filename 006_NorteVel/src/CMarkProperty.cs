/*
 * Holds the settings of one mark as plain fields behind public get/set properties, with no logic
 * between them. Each property carries System.ComponentModel attributes that attribute-aware
 * editors use to group it under a category, show a description, pick a type converter or block
 * editing. Setters store values as given, so any limits on range or order are left to the code
 * that reads them.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace NorteVel
{
    class CMarkProperty
    {
        private string color;
        private int size;
        private int tol;
        private string inspection;
        private int led_S;

        /// <summary>
        /// The two corner points of a window, stored as given, so nothing keeps X1 below X2 or Y1
        /// below Y2.
        /// </summary>
        private int winX1;
        private int winY1;
        private int winX2;
        private int winY2;

        /// <summary>
        /// Diameter, width and angle each come as a pair, 1 and 2, grouped under one category with
        /// the same description.
        /// </summary>
        private float d1;
        private float d2;

        private float w1;
        private float w2;

        private float a1;
        private float a2;

        private string reject;

        private string markName;
        private int markNo;

        /// <summary>
        /// Color is a free string to the class itself; the list of choices an editor offers comes
        /// from MarkColorConvert.
        /// </summary>
        [Category("Data")]
        [Description("Color")]
        [TypeConverter(typeof(MarkColorConvert))]
        public string Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// ReadOnly(true) only stops editing in attribute-aware editors; code can still assign
        /// MarkNo through the public setter.
        /// </summary>
        [Category("Data")]
        [Description("MarkNo")]
        [ReadOnly(true)]
        public int MarkNo
        {
            get { return markNo; }
            set { markNo = value; }
        }

        [Category("Data")]
        [Description("MarkName")]
        public string MarkName
        {
            get { return markName; }
            set { markName = value; }
        }

        /// <summary>
        /// Listed as Area in the editor even though the property is named Size.
        /// </summary>
        [Category("Data")]
        [Description("Area")]
        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        [Category("Tolerance")]
        [Description("Tolerance")]
        public int Tolerance
        {
            get { return tol; }
            set { tol = value; }
        }

        /// <summary>
        /// Inspection is a string whose editing goes through InspMethodConvert, in the same way as
        /// Color.
        /// </summary>
        [Category("Data")]
        [Description("Inspection Method")]
        [TypeConverter(typeof(InspMethodConvert))]
        public string Inspection
        {
            get { return inspection; }
            set { inspection = value; }
        }

        [Category("LED")]
        [Description("LED")]
        public int LED
        {
            get { return led_S; }
            set { led_S = value; }
        }


        [Category("Win Size")]
        [Description("Fiducial mark size")]
        public int WinX1
        {
            get { return winX1; }
            set { winX1 = value; }
        }

        [Category("Win Size")]
        [Description("Fiducial mark size")]
        public int WinY1
        {
            get { return winY1; }
            set { winY1 = value; }
        }

        [Category("Win Size")]
        [Description("Fiducial mark size")]
        public int WinX2
        {
            get { return winX2; }
            set { winX2 = value; }
        }

        [Category("Win Size")]
        [Description("Fiducial mark size")]
        public int WinY2
        {
            get { return winY2; }
            set { winY2 = value; }
        }

        [Category("Diameter")]
        [Description("Diameter")]
        public float D1
        {
            get { return d1; }
            set { d1 = value; }
        }

        [Category("Diameter")]
        [Description("Diameter")]
        public float D2
        {
            get { return d2; }
            set { d2 = value; }
        }

        [Category("Width")]
        [Description("Width")]
        public float W1
        {
            get { return w1; }
            set { w1 = value; }
        }

        [Category("Width")]
        [Description("Width")]
        public float W2
        {
            get { return w2; }
            set { w2 = value; }
        }

        [Category("Angle")]
        [Description("Angle")]
        public float A1
        {
            get { return a1; }
            set { a1 = value; }
        }

        [Category("Angle")]
        [Description("Angle")]
        public float A2
        {
            get { return a2; }
            set { a2 = value; }
        }

        /// <summary>
        /// Reject holds the state as a string, and RejectConvert supplies how an editor converts
        /// it.
        /// </summary>
        [Category("State")]
        [Description("State")]
        [TypeConverter(typeof(RejectConvert))]
        public string Reject
        {
            get { return reject; }
            set { reject = value; }
        }
    }
}
