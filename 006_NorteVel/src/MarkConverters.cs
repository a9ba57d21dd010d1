/*
 * Three type converters give string fields in a property grid a closed drop-down list. Each one
 * reports that it has standard values and marks them exclusive, so the grid accepts only a listed
 * entry. Each then returns its list: two take theirs from Define arrays, and the third keeps its
 * own two entries.
 */
using System.ComponentModel;

namespace NorteVel
{
    /// <summary>
    /// Drop-down of mark colours (Define.MarkColor) for CMarkProperty.Color.
    /// </summary>
    public class MarkColorConvert : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returning true limits the grid to picking from the list rather than typing. Returning
        /// false would let any text be entered.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The Define array is passed as it stands, so the drop-down shows its entries in array
            // order.
            return new StandardValuesCollection(Define.MarkColor);
        }
    }

    /// <summary>
    /// Drop-down of inspection methods (Define.inspMethod) for CMarkProperty.Inspection.
    /// </summary>
    public class InspMethodConvert : StringConverter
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
            return new StandardValuesCollection(Define.inspMethod);
        }
    }

    /// <summary>
    /// Mark state for CMarkProperty.Reject: "Good" is stored as "G", "Bad" as "B" (EditMark).
    /// </summary>
    public class RejectConvert : StringConverter
    {
        /// <summary>
        /// The drop-down shows these entries in this order, with Good first.
        /// </summary>
        string[] arReject = { "Good", "Bad" };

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
            return new StandardValuesCollection(arReject);
        }
    }
}
