using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace CalnoRix
{
    /// <summary>
    /// 카메라 제어 클래스.
    /// </summary>
    public class SmartVideo : Component
    {
        /// <summary>
        /// 카메라 캡쳐 해상도 정의.
        /// </summary>
        public enum CAPTURERESOLUTIONS
        {
            /// <summary>
            /// The native selector is the zero-based position in this list, so members must keep
            /// their order.
            /// </summary>
            CAPTURE160X96 = 0,
            CAPTURE192X144,
            CAPTURE240X144,
            CAPTURE256X192,
            CAPTURE320X192,
            CAPTURE320X240,
            CAPTURE448X336,
            CAPTURE480X288,
            CAPTURE560X336,
            CAPTURE576X432,
            CAPTURE640X384,
            CAPTURE640X480,
            CAPTURE720X480,
        }

        /// <summary>
        /// 카메라 입력단 설정.
        /// </summary>
        public enum INPUTCHANNEL
        {
            /// <summary>
            /// These numbers start at 1, not 0, and are passed unchanged to SetSourceChannel.
            /// </summary>
            CHANNEL1 = 1,
            CHANNEL2 = 2,
            CHANNEL3 = 3,
            CHANNEL4 = 4,
        }

        /// <summary>
        /// 카메라 View 해상도 정의.
        /// </summary>
        public enum PREVIEWRESOLUTIONS
        {
            /// <summary>
            /// The native selector is the zero-based position in this list, so inserting or
            /// reordering members changes which resolution a stored value picks. For example,
            /// PREVIEW640X480 is 13.
            /// </summary>
            PREVIEW160X96 = 0,
            PREVIEW192X144,
            PREVIEW240X144,
            PREVIEW256X192,
            PREVIEW320X192,
            PREVIEW320X240,
            PREVIEW380X228,
            PREVIEW448X336,
            PREVIEW480X288,
            PREVIEW512X384,
            PREVIEW560X336,
            PREVIEW576X432,
            PREVIEW640X384,
            PREVIEW640X480,
            PREVIEW720X480,
            PREVIEW800X480,
            PREVIEW800X600,
        }

        #region .NET Component Designer generated code

        private System.ComponentModel.IContainer components;

        #endregion



        /// <summary>
        /// Dispose(사용된 리소스를 정리합니다.)
        /// </summary>
        /// <param name="disposing">
        /// 관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region .NET Component Designer generated code

        /// <summary>
        /// Designer를 지원하는 데 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region "Video APIs"
        [DllImport(@"\Windows\SmartVideoCoreDll.dll")]
        private static extern bool Initialization(int nSec);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll")]
        private static extern void SetPreviewWindowHandle(IntPtr hWnd);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "Play")]
        private static extern bool NativePlay();

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "Stop")]
        private static extern bool NativeStop();

        [DllImport(@"\Windows\SmartVideoCoreDll.dll")]
        private static extern bool SetPreviewResolution(int nSel);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "GetPreviewResolution")]
        private static extern void NativeGetPreviewResolution(ref int pWidth, ref int pHeight);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll")]
        private static extern bool SetCaptureResolution(int nSel);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "GetCaptureResolution")]
        private static extern void NativeGetCaptureResolution(ref int pWidth, ref int pHeight);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll")]
        private static extern bool ImageMemoryCapture1(byte[] pRawByte);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "CaptureStillImage")]
        private static extern bool NativeCaptureStillImage(String strImgPathName);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "SetEncodingParameter1")]
        private static extern void NativeSetEncodingParameter1(String strOutFilePathName, uint iframe_rate, uint ibitrate);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "SetEncodingParameter2")]
        private static extern void NativeSetEncodingParameter2(uint igop_num, uint iIntraqp, uint iqpmax, float fgamma);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "InitEncoding")]
        private static extern bool NativeInitEncoding();

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "RunEncoding")]
        private static extern bool NativeRunEncoding();

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "EndEncoding")]
        private static extern bool NativeEndEncoding();

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "StopEncoding")]
        private static extern bool NativeStopEncoding();

        [DllImport(@"\Windows\SmartVideoCoreDll.dll")]
        private static extern void SetSourceChannel(int nSel);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll")]
        private static extern void SetBrightnessControl(int nValue);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll")]
        private static extern void SetHueControl(int nValue);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll")]
        private static extern void SetContrastControl(int nValue);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll")]
        private static extern void SetColorSaturationControl(int nValue);

        [DllImport(@"\Windows\SmartVideoCoreDll.dll", EntryPoint = "SetDefaultControl")]
        private static extern void NativeSetDefaultControl();
        #endregion


        public SmartVideo()
        {
            m_ErrorCode = SmartDynmcs.GetErrorCode();
            InitializeComponent();
        }

        private bool m_bFlag_Initialization = false;
        private IntPtr m_hWnd;
        private INPUTCHANNEL m_eCh;
        private int m_nBrightness = 128;
        private int m_nHue = 0;
        private int m_nContrast = 128;
        private int m_nSaturation = 128;


        /// <summary>
        /// Every method that checks this field returns false, or does nothing, unless it equals
        /// NONE. Nothing in this class assigns it after construction.
        /// </summary>
        private ERRORCODES m_ErrorCode = (ERRORCODES)2;
        /// <summary>
        /// "카메라 제어" Class의 초기화 함수
        /// </summary>
        /// <param name="ePreviewResolution"></param>
        /// <returns></returns>
        public bool Initialization(PREVIEWRESOLUTIONS ePreviewResolution)
        {
            // When this check fails, the flag stays false and the method returns false without
            // calling the native library.
            if (m_ErrorCode == ERRORCODES.NONE)
            {
                // Only the int overload is native, so the enum is cast to pick it; without the
                // cast this call would recurse into itself. The flag takes the native result, so
                // after a failed start the picture setters forward nothing.
                return m_bFlag_Initialization = Initialization((int)ePreviewResolution);  
            }
            return false;
        }

        /// <summary>
        /// Video를 표시할 Window의 Handle
        /// </summary>
        public IntPtr PreviewWindowHandle
        {
            get
            {
                return m_hWnd;
            }
            set
            {
                try
                {
                    m_hWnd = value;
                    // The native call runs even if Initialization has not happened yet. Any
                    // exception is swallowed, so the getter can return a handle the native side
                    // never accepted.
                    SetPreviewWindowHandle(m_hWnd);
                }
                catch (Exception ex)
                {
                    // Exceptions from the native call end here and are not rethrown, so callers
                    // see no failure.
                    String strEx = ex.ToString();
                }
            }
        }


        /// <summary>
        /// Play the live play of the images from the camera.
        /// </summary>
        /// <returns></returns>
        public bool Play()
        {
            // Returns false without touching the native library unless the error code is NONE.
            return (m_ErrorCode == ERRORCODES.NONE) ? NativePlay() : false;
        }



        /// <summary>
        /// Stop the live play.
        /// </summary>
        /// <returns></returns>
        public bool Stop()
        {
            // Not gated by the error code, so Stop can be called even when Play was refused.
            return NativeStop();
        }



        /// <summary>
        /// Set the resolution of live play.
        /// </summary>
        /// <param name="ePreviewResolution"></param>
        /// <returns></returns> 
        public bool SetPreviewResolution(PREVIEWRESOLUTIONS ePreviewResolution)
        {
            // The enum is cast to int to select the native overload; without the cast this method
            // would call itself.
            return (m_ErrorCode == ERRORCODES.NONE) ? SetPreviewResolution((int)ePreviewResolution) : false;
        }


        /// <summary>
        /// Get the resolution of the live play.
        /// </summary>
        /// <param name="pWidth"></param>
        /// <param name="pHeight"></param>
        public void GetPreviewResolution(ref int pWidth, ref int pHeight)
        {
            // Both refs are written by the native side. Whatever the caller passed in is
            // overwritten.
            NativeGetPreviewResolution(ref pWidth, ref pHeight);
        }


        /// <summary>
        /// Set the resolution of the capture.
        /// </summary>
        /// <param name="eCaptureResolution"></param>
        /// <returns></returns>
        public bool SetCaptureResolution(CAPTURERESOLUTIONS eCaptureResolution)
        {
            // The enum is cast to int to select the native overload. The cast value is the enum's
            // position in CAPTURERESOLUTIONS, counted from 0, so CAPTURE640X480 is sent as 11.
            return (m_ErrorCode == ERRORCODES.NONE) ? SetCaptureResolution((int)eCaptureResolution) : false;
        }



        /// <summary>
        /// Get the resolution of the capture.
        /// </summary>
        /// <param name="pWidth"></param>
        /// <param name="pHeight"></param>
        public void GetCaptureResolution(ref int pWidth, ref int pHeight)
        {
            NativeGetCaptureResolution(ref pWidth, ref pHeight);
        }



        /// <summary>
        /// Display on the LCD Window and Save in Raw byte format on memory.
        /// </summary>
        /// <param name="pRawByte"></param>
        /// <returns></returns> 
        public bool ImageMemoryCapture(byte[] pRawByte)
        {
            // The native side writes into this caller-owned array. The array must already be large
            // enough for one frame at the current capture resolution, because no length is passed.
            return ImageMemoryCapture1(pRawByte);
        }



        /// <summary>
        /// Display on the LCD Window and Save to JPG format still image.
        /// </summary>
        /// <param name="strImgPathName"></param>
        /// <returns></returns>
        public bool CaptureStillImage(string strImgPathName)
        {
            return NativeCaptureStillImage(strImgPathName);
        }



        /// <summary>
        /// Function of setting H.264 encoding parameters
        /// </summary>
        /// <param name="strOutFilePathName"> OutFilePathName </param>
        /// <param name="iframe_rate"> Frame Rate ( Ex : 1 ~ 30 ) </param>
        /// <param name="ibitrate"> Bit rate ( Ex : 100000 ~ 5000000 ) </param>
        public void SetEncodingParameter1(string strOutFilePathName, uint iframe_rate, uint ibitrate)
        {
            // Only stores settings. InitEncoding and RunEncoding come after both
            // SetEncodingParameter calls.
            NativeSetEncodingParameter1(strOutFilePathName, iframe_rate, ibitrate);
        }



        /// <summary>
        /// Function of setting H.264 encoding parameters
        /// </summary>
        /// <param name="igop_num"> GOP Number ( Ex : 1 ~ 30 ) </param>
        /// <param name="iIntraqp"> IntraQuantization ( Ex : 1 ~ 40 ) </param>
        /// <param name="iqpmax"> Quantization ( Ex : 1 ~ 40 ) </param>
        /// <param name="fgamma"> ( Always Off : 0, Always On : 1 ) </param>
        public void SetEncodingParameter2(uint igop_num, uint iIntraqp, uint iqpmax, float fgamma)
        {
            NativeSetEncodingParameter2(igop_num, iIntraqp, iqpmax, fgamma);
        }



        /// <summary>
        /// Function of setting H.264 encoding Initialization.
        /// </summary>
        /// <returns></returns>
        public bool InitEncoding()
        {
            // Not gated by the error code, although RunEncoding is.
            return NativeInitEncoding();
        }



        /// <summary>
        /// Function of setting H.264 encoding Parameters.
        /// </summary>
        /// <returns></returns>
        public bool RunEncoding()
        {
            // Returns false without encoding unless the error code is NONE.
            return (m_ErrorCode == ERRORCODES.NONE) ? NativeRunEncoding() : false;
        }



        /// <summary>
        /// Function of setting H.264 encoding Parameters.
        /// </summary>
        /// <returns></returns>
        public bool EndEncoding()
        {
            return NativeEndEncoding();
        }



        /// <summary>
        /// Function of setting H.264 encoding Parameters.
        /// </summary>
        /// <returns></returns>
        public bool StopEncoding()
        {
            return NativeStopEncoding();
        }



        /// <summary>
        /// 입력단 Channel을 설정
        /// </summary>
        public INPUTCHANNEL SourceChannel
        {
            get
            {
                return m_eCh;
            }
            set
            {
                m_eCh = value;
                try
                {
                    // Before Initialization the channel is only stored and not sent; nothing in
                    // this class replays the stored value to the native side later.
                    if (m_bFlag_Initialization == true)
                        SetSourceChannel((int)m_eCh);
                }
                catch (Exception ex)
                {
                    String strEx = ex.ToString();
                }
            }
        }


        /// <summary>
        /// Brightness 조절
        /// </summary>
        /// <param name="nValue">0 ~ 255</param>
        public int BrightnessControl
        {
            get
            {
                return m_nBrightness;
            }
            set
            {
                try
                {
                    m_nBrightness = value;
                    // Before Initialization the value is only stored, so BrightnessControl can
                    // read back a value the camera never received.
                    if (m_bFlag_Initialization == true)
                        SetBrightnessControl(m_nBrightness);
                }
                catch (Exception ex)
                {
                    String strEx = ex.ToString();
                }
            }
        }


        /// <summary>
        /// Hue 조절
        /// </summary>
        /// <param name="nValue">-100 ~ 100</param>
        public int HueControl
        {
            get
            {
                return m_nHue;
            }
            set
            {
                try
                {
                    m_nHue = value;
                    // Before Initialization the value is only stored. The range comment allows
                    // negative values, unlike the other controls.
                    if (m_bFlag_Initialization == true)
                        SetHueControl(m_nHue);
                }
                catch (Exception ex)
                {
                    String strEx = ex.ToString();
                }
            }
        }


        /// <summary>
        /// Contrast 조절
        /// </summary>
        public int ContrastControl
        {
            get
            {
                return m_nContrast;
            }
            set
            {
                try
                {
                    m_nContrast = value;
                    // Before Initialization the value is only stored, not sent.
                    if (m_bFlag_Initialization == true)
                        SetContrastControl(m_nContrast);
                }
                catch (Exception ex)
                {
                    String strEx = ex.ToString();
                }
            }
        }


        /// <summary>
        /// Stores the saturation and forwards it to the camera only after Initialization.
        /// </summary>
        public int ColorSaturationControl
        {
            get
            {
                return m_nSaturation;
            }
            set
            {
                try
                {
                    m_nSaturation = value;
                    // Before Initialization the value is only stored, not sent.
                    if (m_bFlag_Initialization == true)
                        SetColorSaturationControl(m_nSaturation);
                }
                catch (Exception ex)
                {
                    String strEx = ex.ToString();
                }
            }
        }

        public void SetDefaultControl()
        {
            // These fields are reset without calling the individual setters. The values match the
            // field initialisers, so the getters agree with the defaults that SetDefaultControl
            // applies.
            m_nBrightness = 128;
            m_nHue = 0;
            m_nContrast = 128;
            m_nSaturation = 128;
            // Unlike the picture setters, this call is not gated by the initialisation flag or the
            // error code.
            NativeSetDefaultControl();
        }
    }
}
