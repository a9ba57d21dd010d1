using System.Windows.Forms;

namespace NorteVel
{
}
