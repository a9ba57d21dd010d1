/*
 * CComponentProperty holds the data of one placement and exposes it through attributed properties,
 * so a property-grid style editor can group, label, describe and lock each field. The editor also
 * offers drop-down lists for some fields through the three converter classes below.
 * NozzleHoleNumber always offers the fixed holes 1 to 6. NozzleTypeConverter reads
 * Define.NozzleType each time the list is opened. PartList builds its list from the pick entries
 * in Global.g_JobData whenever the list is requested. Every converter marks its list as exclusive,
 * so the editor accepts only values from that list.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;

namespace NorteVel
{
    /// <summary>
    /// Sequential layout keeps the private fields below in declaration order whenever the object is
    /// marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    class CComponentProperty  // 장착정보 속성정보
    {
        /// <summary>
        /// Each backing field is read and written only through its matching property, and no setter
        /// checks its value, so negative numbers or null strings are stored as given.
        /// </summary>
        private int index;
        private string partName;
        private float compPosX;
        private float compPosY;
        private float compAngle;
        /// <summary>
        /// locID can be changed only by code, because its property is read-only in the editor.
        /// </summary>
        private string locID;        
        private int feedNo;
        /// <summary>
        /// use holds text, not a bool; its choices in the editor come from YesOrNoConvert.
        /// </summary>
        private string use;
        private int nozzleNo;
        private string nozzleType;

        /// <summary>
        /// block and step are set by code; in the editor only step can be changed, because Block is
        /// marked read-only.
        /// </summary>
        private int block;
        private int step;
        
        [CategoryAttribute("데이터"),
         DescriptionAttribute("장착 좌표의 인덱스를 나타냅니다."),
         DisplayName("번호")]
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        [CategoryAttribute("데이터"),
         DescriptionAttribute("생산 시 장착하는 순서를 나타냅니다."),
         DisplayName("스텝 순서")]
        public int Step
        {
            get { return step; }
            set { step = value; }
        }

        /// <summary>
        /// ReadOnly only stops editing in the grid; the setter stays public, so code can still
        /// assign a new location id.
        /// </summary>
        [CategoryAttribute("데이터"),
         DescriptionAttribute("부품을 장착할 위치 아이디를 나타냅니다."),
         DisplayName("위치 아이디"),
         ReadOnly(true)]
        public string LocID
        {
            get { return locID; }
            set { locID = value; }
        }
      
        /// <summary>
        /// FeederNo is the public name of the feedNo field.
        /// </summary>
        [CategoryAttribute("피더"),
         DescriptionAttribute("장착할 부품을 가져올 피더번호입니다."),
         DisplayName("피더번호")]
        public int FeederNo
        {
            get { return feedNo; }
            set { feedNo = value;}
        }

        /// <summary>
        /// PartList limits the choices to part names found in the job's pick data at the moment the
        /// list opens.
        /// </summary>
        [CategoryAttribute("데이터"),
         DescriptionAttribute("장착할 부품의 파트이름입니다."),
         DisplayName("파트이름"),
         TypeConverterAttribute(typeof(PartList))]
        public string PartName
        {
            get { return partName; }
            set { partName = value; }
        }   
             
        [CategoryAttribute("위치"),
         DescriptionAttribute("선택한 위치의 X - 좌표를 나타냅니다."),
         DisplayName("X좌표")]
        public float PositionX
        {
            get { return compPosX; }
            set { compPosX = value;}
        }
      
        [CategoryAttribute("위치"),
         DescriptionAttribute("선택한 위치의 Y - 좌표를 나타냅니다."),
         DisplayName("Y좌표")]
        public float PositionY
        {
            get { return compPosY; }
            set { compPosY = value;}
        }
      
        [CategoryAttribute("위치"),
         DescriptionAttribute("선택한 위치의 각도를 나타냅니다."),
         DisplayName("각도")]
        public float Angle
        {
            get { return compAngle; }
            set { compAngle = value;}
        }  
      
        [CategoryAttribute("데이터"),
         DescriptionAttribute("생산 시 부품을 장착할 것인지의 여부를 나타냅니다."),
         DisplayName("사용유무"),
         TypeConverterAttribute(typeof(YesOrNoConvert))]
        public string Use
        {
            get { return use; }
            set { use = value;}
        }

        /// <summary>
        /// NozzleHoleNumber limits this value in the editor to the holes 1 through 6.
        /// </summary>
        [CategoryAttribute("노즐"),
         DescriptionAttribute("부품을 장착할 때 사용할 노즐의 위치를 나타내는 홀번호입니다."),
         DisplayName("홀번호"),
         TypeConverterAttribute(typeof(NozzleHoleNumber))]
        public int NozzleNo
        {
            get { return nozzleNo; }
            set { nozzleNo = value; }
        }

        [CategoryAttribute("노즐"),
         DescriptionAttribute("부품을 장착할 때 사용할 노즐 타입입니다."),
         DisplayName("노즐타입"),
         TypeConverterAttribute(typeof(NozzleTypeConverter))]
        public string NozzleType
        {
            get { return nozzleType; }
            set { nozzleType = value; }
        }

        [CategoryAttribute("블럭"),
         DescriptionAttribute("선택한 위치가 소속된 어레이 번호를 나타냅니다."),
         DisplayName("블럭번호"),
         ReadOnly(true)]
        public int Block
        {
            get { return block; }
            set { block = value; }
        }       
    }

    /// <summary>
    /// Offers the same six hole numbers whatever the context or the job data.
    /// </summary>
    public class NozzleHoleNumber : Int32Converter
    {
        /// <summary>
        /// The list shows the hole numbers in this order; it is never changed after construction.
        /// </summary>
        private int[] FidArray = { 1, 2, 3, 4, 5, 6};
        
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Exclusive means the user must pick a listed value and cannot type any other number.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(FidArray);
        }
    }

    /// <summary>
    /// Builds its list from Define.NozzleType each time, so the list shows whatever that array
    /// holds when the list is opened.
    /// </summary>
    public class NozzleTypeConverter : StringConverter
    {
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
            return new StandardValuesCollection(Define.NozzleType);
        }
    }

    public class PartList : StringConverter
    {
        /// <summary>
        /// arPart is rebuilt on every GetStandardValues call, and no earlier list is kept.
        /// </summary>
        string[] arPart;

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
            // A temporary ArrayList removes repeated names with a linear Contains check and keeps
            // the order of first appearance; for example, pick names A, B, A, C give A, B, C.
            System.Collections.ArrayList strCollection = new System.Collections.ArrayList();

            strCollection.Clear();

            // Reads the first options.PickNo pick entries, so pickData must hold at least that
            // many; when PickNo is 0, the editor offers an empty list.
            for (int i = 0; i < Global.g_JobData.options.PickNo; i++)
            {
                if (!strCollection.Contains(Global.g_JobData.pickData[i].Name))
                {
                    strCollection.Add(Global.g_JobData.pickData[i].Name);
                }                
            }
                        
            // The unique names are copied into a string array, and that array is what the editor
            // receives.
            arPart = new string[strCollection.Count];
          
            for (int i = 0; i < strCollection.Count; i++)
            {
                arPart[i] = strCollection[i].ToString();
            }
            
            // Clearing the temporary list does not touch arPart, which already holds its own copy
            // of the names.
            strCollection.Clear();

            return new StandardValuesCollection(arPart);
        }
       
    }

}
