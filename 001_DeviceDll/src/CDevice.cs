/*
 * Shows a DeviceEditor dialog that receives this instance, so rows picked there can be stored
 * through SelectType and read back through ReturnValue; cancelling the dialog or disposing
 * discards them.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DeviceDll
{
    public class CDevice : IDisposable, IGridRowType
    {
        private bool disposed;
        private ArrayList tempList = new ArrayList();
        public CDevice()
        {
        }

        ~CDevice()
        {
            Dispose(false);
        }

        //电气控制图元类型对话框启动控制
        public bool OpenEditDevice(String subgroup, String pack)
        {
            var CDED = new DeviceEditor(this, subgroup, pack);
            if (CDED.ShowDialog() != DialogResult.OK)
            {
                // Cancelling empties the list, so ReturnValue yields nothing after a dismissed
                // dialog.
                tempList.Clear();
                CDED.Close();
                CDED.Dispose();
                return false;
            }
            CDED.Close();
            CDED.Dispose();
            return true;
        }

        public void SelectType(DataGridViewRow nRow)
        {
            // Needs at least three cells; each call appends, so two picks leave six values.
            for (int i = 0; i < 3; i++)
            {
                tempList.Add(nRow.Cells[i].Value);
            }
        }

        public ArrayList ReturnValue()
        {
            // The live list is returned, so later clears also empty the caller's reference.
            return tempList;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if(disposing)
                {
                    tempList.Clear();
                    // Also clears the draw data through a static call, reaching beyond this
                    // instance.
                    CDrawData.ClearDrawArray();
                }
                disposed = true;
            }
        }
    }
}
