// Namespace of the drawing helpers that CPCB and CFiducial import; their base class
// CObjectPoint is declared in NorteVel.
namespace Tools
{
}
