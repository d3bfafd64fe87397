/*
 * Event data carrying a single integer, iPortDatas, which starts at 0 and can be read or replaced
 * by any handler.
 */
using System;
using System.Windows;

namespace CalnoRix
{
    public class PORTDataEvtArgs : EventArgs
    {
        int _iPortDatas = 0;

        public PORTDataEvtArgs() { }

        public int iPortDatas
        {
            get
            {
                return _iPortDatas;
            }
            set
            {
                _iPortDatas = value;
            }
        }
    }
}
