/*
 * CFiducial passes its name, position, size and rotation straight to CObjectPoint and adds no
 * behaviour of its own.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Tools;

namespace NorteVel
{
    class CFiducial : CObjectPoint
    {
        public CFiducial(string name, PointF p, float width, float height, float rotate)
            : base(name,p, width, height, rotate)
        {
        }       
        
    }
}
