/*
 * Editable property objects for the board origin and for a fiducial, shown in a property-grid
 * style editor under categorised, labelled entries. Two converters limit the fiducial fields to
 * drop-down lists built from global state each time a list opens. FiducialIndex offers the numbers
 * 1 to Count of Global.g_ArDrawFiducial. MarkIndex offers the mark numbers in the job's mark data,
 * plus 0 whenever 0 is not already among them.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;

namespace NorteVel
{
    /// <summary>
    /// Holds only the two origin coordinates, with no validation on assignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    class CPCBOriginProperty // PCB Origin 속성정보
    {
        private float PosX;
        private float PosY;

        [CategoryAttribute("PCBOrigin"),
      DescriptionAttribute("PCB Origin의 X - 좌표를 나타냅니다."),
       DisplayName("X좌표")]
        public float PositionX
        {
            get { return PosX; }
            set { PosX = value; }
        }

        [CategoryAttribute("PCBOrigin"),
      DescriptionAttribute("PCB Origin의 Y - 좌표를 나타냅니다."),
       DisplayName("Y좌표")]
        public float PositionY
        {
            get { return PosY; }
            set { PosY = value; }
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    class CFiducialProperty
    {
        private float PosX;
        private float PosY;
        /// <summary>
        /// FidIndex holds whatever its setter receives; through the editor it is one of the 1-based
        /// numbers from FiducialIndex.
        /// </summary>
        private int FidIndex;
        private int FidMarkNo;

        [CategoryAttribute("피듀셜"),
       DescriptionAttribute("피듀셜의 인덱스를 나타냅니다."),
       DisplayName("번호"),
       TypeConverterAttribute(typeof(FiducialIndex))]
        public int Index
        {
            get { return FidIndex; }
            set { FidIndex = value; }
        }

        [CategoryAttribute("피듀셜"),
       DescriptionAttribute("선택한 피듀셜에 할당된 마크번호입니다."),
       DisplayName("마크번호"),
       TypeConverterAttribute(typeof(MarkIndex))]
        public int MarkNo
        {
            get { return FidMarkNo; }
            set { FidMarkNo = value; }
        }

        [CategoryAttribute("피듀셜"),
       DescriptionAttribute("선택한 피듀셜 위치의 X - 좌표를 나타냅니다."),
       DisplayName("X좌표")]
        public float PositionX
        {
            get { return PosX; }
            set { PosX = value; }
        }

        [CategoryAttribute("피듀셜"),
       DescriptionAttribute("선택한 피듀셜 위치의 Y - 좌표를 나타냅니다."),
       DisplayName("Y좌표")]
        public float PositionY
        {
            get { return PosY; }
            set { PosY = value; }
        }
    }

    /// <summary>
    /// Numbers the fiducials from 1; for example, a Count of 2 offers {1, 2}, and a Count of 0
    /// offers an empty list.
    /// </summary>
    public class FiducialIndex : Int32Converter
    {
        private int[] FidArray;
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            FidArray = new int[Global.g_ArDrawFiducial.Count];

            for (int i = 0; i < Global.g_ArDrawFiducial.Count; i++)
            {
                FidArray[i] = i + 1;
            }
            return new StandardValuesCollection(FidArray);
        }
    }

    public class MarkIndex : Int32Converter
    {
        private int[] MarkArray;
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Copies each markData MarkNo in order and keeps any repeats, then makes sure 0 is in the
        /// list. For example, marks 3 and 5 give {3, 5, 0}, while marks 0 and 4 give {0, 4}.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            bool bZeroMarkNo = false;
            int Size;

            for (int i = 0; i < Global.g_JobData.options.MarkNo; i++)
            {
                if(Global.g_JobData.markData[i].MarkNo == 0)
                {
                    bZeroMarkNo = true;
                }
            }

            // When no mark uses 0, one extra slot is reserved at the end for it.
            if (bZeroMarkNo)
                Size = Global.g_JobData.options.MarkNo;
            else
                Size = Global.g_JobData.options.MarkNo + 1;

            MarkArray = new int[Size];

            for (int i = 0; i < Global.g_JobData.options.MarkNo; i++)
            {
                MarkArray[i] = Global.g_JobData.markData[i].MarkNo;
            }

            // When options.MarkNo is 0, the array already has one slot, and that slot holds the
            // default 0, so the list is {0}.
            if (Global.g_JobData.options.MarkNo != 0)
            {
                if(!bZeroMarkNo)
                    MarkArray[Global.g_JobData.options.MarkNo] = 0;
            }

            return new StandardValuesCollection(MarkArray);
        }
    }
}
