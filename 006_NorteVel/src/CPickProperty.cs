/*
 * Holds one feeder's pick settings for a property grid or any other tool that reads
 * System.ComponentModel attributes. The attributes group the properties by category and give their
 * display names. They mark some properties read-only and attach custom editors and converters.
 * Every property is a plain get/set over its own field, with no validation.
 */
using System;
using System.ComponentModel;

namespace NorteVel
{
    class CPickProperty
    {
        private int feederNo;
        private int nextFeederNo;
        private string partName;
        private string packageName;
        private string use;
        private string xySpeed;
        private string zSpeed;
        private string rSpeed;
        private string feederType;
        private int delay;
        private bool tray;
        /// <summary>
        /// Index, PackageName, ProductQty and Tray are marked ReadOnly, which only stops editing
        /// through the attribute-aware UI; code can still assign them.
        /// </summary>
        private int index;
        private int productQty;

        /// <summary>
        /// FeederNo is the physical slot on the feeder base, per its description. Index is the
        /// separate row number under the data category.
        /// </summary>
        [Category("피더")]
        [Description("실제 피더가 장착된 피더베이스의 번호를 나타냅니다.")]
        [DisplayName("피더번호")]
        public int FeederNo
        {
            get => feederNo;
            set => feederNo = value;
        }

        [Category("데이터")]
        [Description("피더의 인덱스를 나타냅니다.")]
        [ReadOnly(true)]
        [DisplayName("번호")]
        public int Index
        {
            get => index;
            set => index = value;
        }

        /// <summary>
        /// The feeder to switch to when parts run out. Nothing here checks that it differs from
        /// FeederNo or names an existing feeder.
        /// </summary>
        [Category("피더")]
        [Description("부품이 떨어졌을 경우 다음으로 지정되는 피더 번호를 나타냅니다.")]
        [DisplayName("다음 피더번호")]
        public int NextFeederNo
        {
            get => nextFeederNo;
            set => nextFeederNo = value;
        }

        /// <summary>
        /// PartName is edited through PartEditor. Browsable(true) matches the default, so it
        /// changes nothing.
        /// </summary>
        [Category("데이터")]
        [Description("선택한 피더가 가지고 있는 부품의 파트이름입니다.")]
        [DisplayName("파트이름")]
        [Editor(typeof(PartEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        public string PartName
        {
            get => partName;
            set => partName = value;
        }

        [Category("데이터")]
        [Description("비전 검사 시 실제 부품과 비교하는 패키지이름입니다.")]
        [ReadOnly(true)]
        [DisplayName("패키지이름")]
        public string PackageName
        {
            get => packageName;
            set => packageName = value;
        }

        [Category("데이터")]
        [Description("생산 시 장착하는 수량입니다.")]
        [ReadOnly(true)]
        [DisplayName("장착 수량")]
        public int ProductQty
        {
            get => productQty;
            set => productQty = value;
        }

        /// <summary>
        /// Use is kept as a string and shown through YesOrNoConvert. The setter accepts any string,
        /// including null.
        /// </summary>
        [Category("데이터")]
        [Description("생산 시 선택한 피더를 사용할 것인지의 여부입니다.")]
        [DisplayName("사용유무")]
        [TypeConverter(typeof(YesOrNoConvert))]
        public string Use
        {
            get => use;
            set => use = value;
        }

        /// <summary>
        /// The three axis speeds are strings shown through PercentConverter. This class does no
        /// range or format checking.
        /// </summary>
        [Category("속도")]
        [Description("선택한 피더의 부품을 장착할 때 움직이는 헤드의 XY축 속도를 나타냅니다.")]
        [DisplayName("XY축 속도")]
        [TypeConverter(typeof(PercentConverter))]
        public string XYSpeed
        {
            get => xySpeed;
            set => xySpeed = value;
        }

        [Category("속도")]
        [Description("선택한 피더의 부품을 장착할 때 움직이는 헤드의 Z축 속도를 나타냅니다.")]
        [DisplayName("Z축 속도")]
        [TypeConverter(typeof(PercentConverter))]
        public string ZSpeed
        {
            get => zSpeed;
            set => zSpeed = value;
        }

        [Category("속도")]
        [Description("선택한 피더의 부품을 장착할 때 움직이는 헤드의 R축 속도를 나타냅니다.")]
        [DisplayName("R축 속도")]
        [TypeConverter(typeof(PercentConverter))]
        public string RSpeed
        {
            get => rSpeed;
            set => rSpeed = value;
        }

        [Category("피더")]
        [Description("피더의 너비를 나타내는 피더타입을 의미합니다.")]
        [DisplayName("피더타입")]
        [Editor(typeof(FeederEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string FeederType
        {
            get => feederType;
            set => feederType = value;
        }

        /// <summary>
        /// Delay is in milliseconds, per its description. Zero and negative values are not rejected
        /// here.
        /// </summary>
        [Category("데이터")]
        [Description("부품을 픽할때의 지연시간(ms)을 나타냅니다.")]
        [DisplayName("지연시간")]
        public int Delay
        {
            get => delay;
            set => delay = value;
        }

        [Category("트레이")]
        [Description("트레이의 사용유무입니다.")]
        [ReadOnly(true)]
        [DisplayName("트레이 사용유무")]
        public bool Tray
        {
            get => tray;
            set => tray = value;
        }
    }
}
