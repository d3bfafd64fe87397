using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Hardware;

namespace CalnoRix
{
	/// <summary>
    /// SmartBattery Battery檢查功能類
    /// </summary>

	public class SmartBattery : System.ComponentModel.Component
	{
		#region "PRIVATE VARIABLES"

        //'* _hDeviceCALNORIX != 0: 模組未安裝, 若無安裝, 會直接跳過一切相關變量
		private DeviceDetector.DeviceState _hDeviceCALNORIX;

        /// <summary>
        /// 私有变量MaxVoltage 是SmartBattery 中MaxVoltage属性的内部存储值。
        /// </summary>
        private Double _MaxVoltage;

        /// <summary>
        /// 私有变量MinVoltage 是SmartBattery中MinVoltage属性的内部存储值。
        /// </summary>
        private Double _MinVoltage;

        /// <summary>
        /// 私有变量OffsetVoltage 是SmartBattery 中OffsetVoltage属性的内部存储值。
        /// </summary>
        private Double _OffsetVoltage;
		#endregion

		#region "NATIVE METHODS IMPORTS"
		//5030 GPIO
		[DllImport("\\Windows\\IEC266HWCON.dll")]
		static extern void SetBatteryVoltageLimit( double dblMaxLimit, double dblMinLimit);
		[DllImport("\\Windows\\IEC266HWCON.dll")]
		static extern void SetExtDCPowerInOffsetVoltage( double dblVoltage);

		[DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "IsExtDCPowerIN")]
		static extern bool NativeIsExtDCPowerIN();

		[DllImport("\\Windows\\IEC266HWCON.dll")]
		static extern void GetBatteryVoltage1(ref double pdblVoltage);

        #endregion

        private System.ComponentModel.IContainer components;

        #region "Constructor"

       [DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "GetBatteryPercent")]
       static extern int NativeGetBatteryPercent();
		
		[DllImport("\\Windows\\IEC266HWCON.dll", EntryPoint = "PowerOFF")]
		static extern void NativePowerOFF();

        //Component overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//NOTE: The following procedure is required by the Component Designer
		//It can be modified using the Component Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
		}
			
        public SmartBattery()
        {
            // Starts as NotInstalled so a failed detection leaves all battery reads returning
            // zero.
            _hDeviceCALNORIX = DeviceDetector.DeviceState.NotInstalled;
            //This call is required by the Component Designer.
            InitializeComponent();

            //'//* Default Value: MaxVoltage = 8.3
            //'//* Default Value: MinVoltage = 6.3

            _MaxVoltage = 8.3;
            _MinVoltage = 6.3;
            // These defaults are kept only on the managed side; the chip is not written until a
            // property setter runs.
            _OffsetVoltage = 0.35;

            try
            {
                _hDeviceCALNORIX = DeviceDetector.GetDeviceState();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        public SmartBattery(System.ComponentModel.IContainer container)
        {
            _hDeviceCALNORIX = DeviceDetector.DeviceState.NotInstalled;
            container.Add(this);
            //This call is required by the Component Designer.
            InitializeComponent();

            //'//* Default Value: MaxVoltage = 8.3
            //'//* Default Value: MinVoltage = 6.3

            _MaxVoltage = 8.3;
            _MinVoltage = 6.3;
            _OffsetVoltage = 0.35;

            try
            {
                _hDeviceCALNORIX = DeviceDetector.GetDeviceState();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion
		#region "PUBLIC PROPERTIES"
		public Double MaxVoltage
		{
			get
			{
				return _MaxVoltage;
			}
			set
			{
                _MaxVoltage = value;
                //写入芯片
				try
				{
					// The chip takes both limits in one call, so changing either limit resends the
					// other from its stored value.
					SetBatteryVoltageLimit(_MaxVoltage, _MinVoltage);
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

        /// <summary>
        /// 最小电压
        /// </summary>
		public Double MinVoltage
		{
			get
			{
				return _MinVoltage;
			}
			set
			{
                _MinVoltage = value;
                
				try
				{
					SetBatteryVoltageLimit(_MaxVoltage, _MinVoltage);
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			}
		}

		public Double OffsetVoltage
		{
			get
			{
				return _OffsetVoltage;
			}
			set
			{
                _OffsetVoltage = value;
				
				try
				{
					SetExtDCPowerInOffsetVoltage(_OffsetVoltage);
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
			} 
		}

		#endregion
		#region "PUBLIC METHODS"
        /// <summary>
        /// 判断是否接入外部电源器。
        /// </summary>
        /// <value>布尔型值，是为true ； 否为false。</value>
		public bool IsExtDCPowerIN()
		{
			// Unlike the other calls, this does not check the module state, so without the
			// installed library the call can throw.
			return (NativeIsExtDCPowerIN());
		}

        /// <summary>
        /// 关闭电源。
        /// </summary>
		public  void  PowerOFF()
		{
			// Also unguarded by the module check; the library exports the power-off call.
			NativePowerOFF();
		}

		/// <summary>
		/// 获得电池电压.
		/// </summary>
		public Double GetBatteryVoltage()
		{
			double dblVoltage = 0.0;

			// Without the module this returns 0.0, which callers cannot tell apart from an empty
			// battery.
			if (_hDeviceCALNORIX == 0)
			{
				GetBatteryVoltage1(ref dblVoltage);
				return dblVoltage;
			}
			return 0.0;
		}


        /// <summary>
        /// 获得电池电量百分比.
        /// </summary>
		public int GetBatteryPercent()
		{
			if (_hDeviceCALNORIX == 0)
			{
				return (NativeGetBatteryPercent());
			}
			// Returns 0 without the module, the same value as an empty battery.
			return 0;
		}
		#endregion
	}

}
