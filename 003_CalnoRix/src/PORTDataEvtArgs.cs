/*
 * Event argument carrying one integer of port data, zero until set, read and written through
 * iPortDatas.
 */
using System;

namespace CalnoRix
{
    public class PORTDataEvtArgs : EventArgs
    {
        private int m_iPortDatas = default(int);

        public PORTDataEvtArgs() { }

        public int iPortDatas
        {
            get
            {
                return this.m_iPortDatas;
            }
            set
            {
                this.m_iPortDatas = value;
            }
        }
    }
}
