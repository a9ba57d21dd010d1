/*
 * Event arguments that carry one or two untyped objects in public fields; the single-argument
 * constructor leaves m_argsWParam null.
 */
using System;

namespace TorbeRen.EArgs
{
    public class TorbeRenEvtArgs : EventArgs
    {
        public object m_argsLParam = null;
        public object m_argsWParam = null;

        public TorbeRenEvtArgs(object lParam)
        {
            m_argsLParam = lParam;
        }

        public TorbeRenEvtArgs(object lParam, object wParam)
        {
            m_argsLParam = lParam;
            m_argsWParam = wParam;
        }
  
    }
}
