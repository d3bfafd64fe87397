/*
 * Controls sound playback through IEC667HWCON.dll: a file path, a volume from 0 to 0xFFFF, and
 * play, stop, pause and is-playing calls. The path and volume are cached and pushed to the library
 * when set. Every native call except the one in IsPlay is gated on the module mode. Volume
 * stepping works on the cached value through the Volume setter and clamps at both ends of the
 * range, using the step held in UpDownVolumeStep.
 */
using System;
using System.Runtime.InteropServices;

namespace CalnoRix
{
    public class SmartSound : System.ComponentModel.Component
    {
        #region private params
        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern void SetPlayFilePath(string szPath);

        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern ulong GetVolume();
        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern void SetVolume(ulong iVolume);
        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern bool Play_Sound();
        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern bool Stop_Sound();
        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern void Pause_Sound();
        [DllImport("\\Windows\\IEC667HWCON.dll")]
        private static extern bool Is_Play();

        private string m_strPlayFilePath = null;
        private ulong m_ulVol = 0;
        private uint m_uStepSize = 0;
        //--------------------------------------------------------------------
        // Macro : wxSMART MODULE mode enumuration.
        private enum WXSMARTM : byte
        {
            SMART_REALSTYLE = 0x00,  //*< 現場設備模式 >*
            SMART_SIMULATION_MODE = 0x01,   //*< 模擬模式 >*
        }

        // Smart Module status indicator 
        private WXSMARTM m_WXSMART_ModuleMode;

        private System.ComponentModel.IContainer components;
        #endregion

        ~SmartSound()
        {
        }


        public string PlayFilePath
        {
            get { return m_strPlayFilePath; }
            set
            {
                // The path is stored before the native call, so the getter returns it even if that
                // call threw.
                m_strPlayFilePath = value;
                try
                {
                    if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
                    {
                        SetPlayFilePath(m_strPlayFilePath);
                    }
                }
                catch (System.Exception e)
                {
                    #region $Exception handling
                    e.ToString();
                    #endregion
                }
            }
        }


        /// <summary>
        /// 設定/讀取目前 Volume 調整的 Step 值
        /// </summary>
        public uint UpDownVolumeStep
        {
            get { return m_uStepSize; }
            set
            {
                // A value above 0xFFFF is ignored and the old step stays. This bound keeps the sum
                // in UpStepVolume small.
                if (value <= 0xFFFF)
                {
                    m_uStepSize = value;
                }
            }
        }

        // 設定/讀取目前所控制的音量大小
        public ulong Volume
        {
            // Returns the value cached by this setter, not one read back from the library.
            get { return m_ulVol; }
            set
            {
                // An out-of-range value is dropped without any error, so both the cached volume
                // and the device volume stay unchanged.
                if (value <= 0xFFFF)
                {
                    m_ulVol = value;
                    try
                    {
                        if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
                        {
                            SetVolume(m_ulVol);
                        }
                    }
                    catch (System.Exception e)
                    {
                        #region $Exception handling 
                        e.ToString();
                        #endregion
                    }
                }
            }
        }

        //************************************************


        public bool Play()
        {
            if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
            {
                // Unlike Stop and Pause, this method has no exception handling, so a failing
                // native call reaches the caller.
                return Play_Sound();
            }
            return false;
        }

        public bool Stop()
        {
            bool b = false;
            try
            {
                if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
                {
                    b = Stop_Sound();
                }
            }
            catch (System.Exception e)
            {
                #region $Exception handling
                e.ToString();
                // Simulation mode and a caught exception both report false, so callers cannot tell
                // them apart.
                b = false;
                #endregion
            }
            return b;
        }

        public void Pause()
        {
            try
            {
                if (m_WXSMART_ModuleMode == WXSMARTM.SMART_REALSTYLE)
                {
                    Pause_Sound();
                }
            }
            catch (System.Exception e)
            {
                #region $Exception handling
                e.ToString();
                #endregion
            }
        }

        //************************************************

        public void UpStepVolume()
        {
            // With Volume 0xFFF0 and a step of 0x20, the sum 0x10010 passes 0xFFFF. Volume is then
            // clamped to 0xFFFF instead of being rejected by the setter.
            if (Volume + m_uStepSize > 0xFFFF)
                Volume = 0xFFFF;
            else
                Volume += m_uStepSize;
        }

        public void DownStepVolume()
        {
            // This check comes first because Volume is unsigned. With Volume 0x10 and a step of
            // 0x20, the subtraction would wrap to a huge value, so Volume is set to 0 instead.
            if (Volume < m_uStepSize)
                Volume = 0;
            else
                Volume -= m_uStepSize;
        }

        public bool IsPlay()
        {
            // Calls the library with no mode check and no exception handling, so it reaches the
            // native code even in simulation mode.
            return Is_Play();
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
            this.components = new System.ComponentModel.Container();
        }
    }
}
