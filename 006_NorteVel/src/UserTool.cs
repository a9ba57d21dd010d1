using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace NorteVel
{
}
