/*
 * Wraps an analog-to-digital converter, reached through native exports of one DLL, as a designer
 * Component. ReadData and ReadDataDetailFiltering pass a channel number to the native readers and
 * return their Int32 result. FilteringEnable and PreScaleVal keep a setting in a field and push it
 * to the native setter. ReadData and both setters check m_bInitialize and skip the native call
 * when it is true.
 */
namespace CalnoRix
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    public class SmartADC : Component
    {
        private IContainer components;
        /// <summary>
        /// Copies of the last values sent to the native setters; the getters return these and never
        /// read the device.
        /// </summary>
        private Boolean mbFiltering;
        private UInt64 muiPreScaler;
        private Boolean m_bInitialize;
        
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="GetADCData")]
        private static extern Int32 GetADCData(Int32 iCh);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetADCPrescale")]
        private static extern void SetADCPrescale(UInt64 uiPreScaler);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="SetFiltering")]
        private static extern void SetFiltering(Boolean bFiltering);
        [DllImport("\\Windows\\IEC667HWCON.dll", EntryPoint="GetDetailFilteringADCData")]
        private static extern Int32 GetDetailFilteringADCData(Int32 iCh, Int32 iRawdataCnt, Int32 iAvailableCnt);
        
        protected override void Dispose(Boolean disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.components = new Container();
        }
        
        /// <summary>
        /// Returns 0 without calling the native reader when m_bInitialize is true.
        /// </summary>
        public Int32 ReadData(Int32 ch)
        {
            if ((m_bInitialize == false)) {
                return CalnoRix.SmartADC.GetADCData(ch);
            }
            return 0;
        }
        
        /// <summary>
        /// Has no m_bInitialize check and no try block, so any exception from the native call
        /// reaches the caller.
        /// </summary>
        public Int32 ReadDataDetailFiltering(Int32 iCh, Int32 iRawdataCnt, Int32 iAvailableCnt)
        {
            return CalnoRix.SmartADC.GetDetailFilteringADCData(iCh, iRawdataCnt, iAvailableCnt);
        }
        
        public bool FilteringEnable {
            get {
                return this.mbFiltering;
            }
            set {
                try {
                    // The field is written only inside this check, so with m_bInitialize true the
                    // getter keeps returning the previous value; any exception from the native
                    // call is caught and discarded.
                    if ((m_bInitialize == false)) {
                        mbFiltering = value;
                        CalnoRix.SmartADC.SetFiltering(this.mbFiltering);
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
        
        public UInt64 PreScaleVal {
            get {
                return this.muiPreScaler;
            }
            set {
                try {
                    if ((m_bInitialize == false)) {
                        muiPreScaler = value;
                        CalnoRix.SmartADC.SetADCPrescale(this.muiPreScaler);
                    }
                }
                catch (Exception e) {
                    e.ToString();
                }
            }
        }
    }
}
