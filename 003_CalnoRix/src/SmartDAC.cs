/*
 * Drives a two-channel DAC through the SmartIIC bus wrapper it owns. The constructor creates and
 * initializes the bus, then sets the ACK wait and the speed. Each output call picks a channel
 * code, splits the value into two bytes and writes all three bytes between a start signal and a
 * stop signal. The channel is kept in a field, so the one-argument output goes to whichever
 * channel an earlier call or ChannelSelect left there.
 */
using System;
using System.Threading;

namespace CalnoRix
{
    public class SmartDAC : System.ComponentModel.Component
    {
        //--------------------------------------------------------------------
        // Macro : wxSMART MODULE mode enumuration.
        private enum WXSMARTM : byte
        {
            SMART_REALSTYLE = 0x00,  //*< 現場設備模式 >*
            SMART_SIMULATION_MODE = 0x01,   //*< 模擬模式 >*
        }

        // Smart Module status indicator 
        private WXSMARTM m_WXSMART_ModuleMode;
        //DAC 輸出的channel
        public enum DACOUTCHANNEL : int
        {
            DAC_CHANNEL1 = 0x98,
            DAC_CHANNEL2 = 0x9A
        }
        private DACOUTCHANNEL m_eDAC_OUT_Channel;

        private System.ComponentModel.IContainer components;
        // SMARTII object
        private SmartIIC m_SmartII_Module;

        public SmartDAC()
        {
            InitializeComponent();
            m_SmartII_Module.Initial();
            // This runs after Initial, which set the wait to 0xFFFFFFF, so the bus ends up with
            // 0xFFFF.
            m_SmartII_Module.ACKWaitInterval = 0xFFFF;
            m_SmartII_Module.Speed = 0;
            m_eDAC_OUT_Channel = DACOUTCHANNEL.DAC_CHANNEL1;
        }

        public DACOUTCHANNEL ChannelSelect
        {
            get { return m_eDAC_OUT_Channel; }
            set { m_eDAC_OUT_Channel = value; }
        }

        public void DAC_OutPut(int iOutData)
        {
            Thread.Sleep(0);            //因為某些裝置會無法送出兩個channel的output，所以下delay讓他正確送出。
            // The mode field is never assigned in this class, so it keeps its default,
            // SMART_REALSTYLE, and the frame is sent.
            if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
            {
                byte bDAC_CH = System.Convert.ToByte(m_eDAC_OUT_Channel);
                // Only the low 16 bits are sent. For 0x1234 the high byte is 0x12 and the low byte
                // is 0x34, and any bits above bit 15 are dropped.
                byte high = (byte)((iOutData & 0xFF00) >> 8);
                byte low = (byte)(iOutData & 0x00FF);

                m_SmartII_Module.Start_Signal();
                m_SmartII_Module.Write_Byte(bDAC_CH);
                m_SmartII_Module.Write_Byte(high);
                m_SmartII_Module.Write_Byte(low);
                m_SmartII_Module.Stop_Signal();
            }
        }

        public void DAC_OutPut(DACOUTCHANNEL outSelectCh, int iOutData)
        {
            // Storing the channel has a lasting effect: later one-argument calls also go to this
            // channel.
            m_eDAC_OUT_Channel = outSelectCh;

            DAC_OutPut(iOutData);
        }

        public void DAC_OutPut(int iOutData_Ch1, int iOutData_Ch2)
        {
            // After both writes the stored channel is left at DAC_CHANNEL2.
            DAC_OutPut(DACOUTCHANNEL.DAC_CHANNEL1, iOutData_Ch1);
            DAC_OutPut(DACOUTCHANNEL.DAC_CHANNEL2, iOutData_Ch2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.m_SmartII_Module = new SmartIIC();
            // 
            // m_SmartII_Module
            // 
            this.m_SmartII_Module.ACKWaitInterval = ((ulong)(0));
            this.m_SmartII_Module.Speed = ((long)(0));
            // 
            // SmartDAC
            // 

        }
    }
}
