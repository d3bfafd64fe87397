/*
 * Wraps the native ADC routines in a Component. The constructor opens the port once and keeps the
 * result in _ePE. ReadData, FilteringEnable and PreScaleVal reach the native layer only when that
 * result is NOERROR, while ReadDataDetailFiltering calls straight through. Prescale and filtering
 * values are cached in fields, so the getters never query the hardware.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace CalnoRix
{
    public class SmartADC : System.ComponentModel.Component
    {
        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static int GetADCData(int ch);

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static void SetADCPrescale(ulong val);

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static void SetFiltering(bool bEnaFiltering);

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static int GetDetailFilteringADCData(int iCh,
                                                            int iRawdataCnt,
                                                            int iAvailableCnt);
        private bool _FilteringEnable;
        private ulong _Prescaleval;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts as NOERROR, so if opening the port throws, the component still behaves as if the
        /// port were open.
        /// </summary>
        IIC266HWCON.enuPORT_ERROR _ePE = IIC266HWCON.enuPORT_ERROR.NOERROR;

        public SmartADC()
        {
            InitializeComponent();

            try
            {
                _ePE = IIC266HWCON.icOPENPORT();
            }
            catch (Exception e)
            {
                // The exception text is computed but not kept, so a failure here is silent.
                e.ToString();
            }

            // system prescale value = 49
            _Prescaleval = 49;
        }

        public int ReadData(int ch)
        {
            if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
            {
                return GetADCData(ch);
            }
            else
            {
                // A closed port yields 0, the same value a real reading of zero gives.
                return 0;
            }
        }

        public int ReadDataDetailFiltering(int iCh, int iRawdataCnt, int iAvailableCnt)
        {
            // No port check: the native routine is called whatever _ePE holds.
            return GetDetailFilteringADCData(iCh, iRawdataCnt, iAvailableCnt);
        }

        public bool FilteringEnable
        {
            get
            {
                return _FilteringEnable;
            }
            set
            {
                try
                {
                    if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
                    {
                        // The field changes only when the port is open, so after a failed open the
                        // getter keeps returning false.
                        _FilteringEnable = value;
                        SetFiltering(_FilteringEnable);
                    }
                }
                catch (Exception e)
                {
                    e.ToString();
                }
            }
        }

        public ulong PreScaleVal
        {
            get
            {
                return _Prescaleval;
            }
            set
            {
                try
                {
                    if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
                    {
                        // As with filtering, the cached value changes only when it can also be
                        // sent to the native side.
                        _Prescaleval = value;
                        SetADCPrescale(_Prescaleval);
                    }
                }
                catch (Exception e)
                {
                    e.ToString();
                }
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
