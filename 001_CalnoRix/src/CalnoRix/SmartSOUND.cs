/*
 * Controls sound playback through native routines. The constructor opens the port, stores the
 * outcome in _ePE, and sets an empty file path, a mid-range volume and a step size. PlayFilePath
 * and Volume cache their value and forward it to the native side when the port is open. Play, Stop
 * and Pause are gated the same way; IsPlay is not. UpStepVolume and DownStepVolume go through the
 * Volume property, so each change stays within 0..65535 and is also sent to the hardware.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace CalnoRix
{
    public class SmartSound : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components;
        private string _PlayFilePath;
        private ulong _Volume;
        private uint _UpDownVolumeStep;
        IIC266HWCON.enuPORT_ERROR _ePE = IIC266HWCON.enuPORT_ERROR.NOERROR;

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static void SetPlayFilePath(string PlayFilePath);

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static ulong GetVolume();

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static void SetVolume(ulong ulVolume);

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static bool Play_Sound();

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static bool Stop_Sound();

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static void Pause_Sound();

        [DllImport("\\Windows\\IEC266HWCON.dll")]
        private extern static bool Is_Play();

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

        public SmartSound()
        {
            InitializeComponent();

            try
            {
                _ePE = IIC266HWCON.icOPENPORT();
            }
            catch (Exception e)
            {
                e.ToString();
            }
            _PlayFilePath = "";
            // Assigned through the property rather than the field, so SetVolume is called here
            // when the port opened.
            Volume = 32767;
            _UpDownVolumeStep = 2500;
        }

        ~SmartSound()
        {
        }

        public string PlayFilePath
        {            
            get
            {
                return _PlayFilePath;
            }
            set
            {
                // Cached before the port check, so the getter returns the path even if it was
                // never passed to the native side.
                _PlayFilePath = value;

                try
                {
                    if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
                    {
                        SetPlayFilePath(_PlayFilePath);
                    }
                }
                catch (Exception e)
                {
                    e.ToString();
                }
            }
        }

        public uint UpDownVolumeStep
        {
            get
            {
                return _UpDownVolumeStep;
            }
            set
            {
                // Values above 65535 are ignored and the previous step stays in place.
                if (value <= 65535)
                {
                    _UpDownVolumeStep = value;
                }
            }
        }

        public ulong Volume
        {
            get
            {
                return _Volume;
            }
            set
            {
                // Out-of-range values are dropped without notice. An accepted value is stored in
                // _Volume even if the native call is then skipped or fails.
                if (value <= 65535)
                {
                    _Volume = value;

                    try
                    {
                        if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
                        {
                            SetVolume(_Volume);
                        }
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                    }
                }
            }
        }

        [MTAThread]
        public bool Play()
        {
            if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
            {
                return Play_Sound();
            }
            else
            {
                return false;
            }
        }

        [MTAThread]
        public bool Stop()
        {
            try
            {
                if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
                {
                    return Stop_Sound();
                }
            }
            catch (Exception e)
            {
                e.ToString();
                // Both a caught exception and a closed port give false, so a false result alone
                // does not say which happened.
                return false;
            }
            return false;
        }

        [MTAThread]
        public void Pause()
        {
            try
            {
                if (_ePE == IIC266HWCON.enuPORT_ERROR.NOERROR)
                {
                    Pause_Sound();
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        [MTAThread]
        public void UpStepVolume()
        {
            // The sum is computed in ulong, so it cannot wrap. For example, Volume 64000 plus step
            // 2500 gives 66500, which is capped at 65535.
            if ((Volume + _UpDownVolumeStep) > 65535)
            {
                Volume = 65535;
            }
            else
            {
                Volume = Volume + _UpDownVolumeStep;
            }
        }

        [MTAThread]
        public void DownStepVolume()
        {
            // Checked first because Volume is unsigned. With Volume 1000 and step 2500,
            // subtracting would wrap, so the volume is set to 0 instead.
            if (Volume < _UpDownVolumeStep)
            {
                Volume = 0;
            }
            else
            {
                Volume = Volume - _UpDownVolumeStep;
            }
        }

        [MTAThread]
        public bool IsPlay()
        {
            // Calls the native routine directly, with no port check and no exception handling.
            return Is_Play();
        }
    }
}
