using System;
using System.Windows.Forms;
using System.ComponentModel;
using Hardware;

namespace CalnoRix
{
	/// <summary>
    /// SmartIEC-266 DAC輸出控制類。
    /// </summary>

	public class SmartDAC : System.ComponentModel.Component
	{
		#region "PROTECTED VARIABLES"
        //'* DAC可輸出通道
		public enum DACOUTCHANNEL : int
		{
			/// <summary>
			/// These values are the command bytes sent as the first byte of each I2C write, not
			/// channel indexes.
			/// </summary>
			DAC_CHANNEL1 = 0x98,
			DAC_CHANNEL2 = 0x9A
		}
		#endregion
		#region "PRIVATE VARIABLES"
        //'* 私有变量，实例化一个SmartIIC类
		private SmartIIC _objDAC;
        //'* if _hDeviceCALNORIX != 0 ,表示SmartX模组并无安装
		//'* 若无安装，會直接跳過一切相關變量
		private DeviceDetector.DeviceState _hDeviceCALNORIX;
		//'* 私有变量，DAC输出通道选择量。
		private DACOUTCHANNEL _CNChannel;
		#endregion

		private System.ComponentModel.IContainer components;

		/// <summary>
		///  Component overrides dispose to clean up the component list.
		///	 覆盖Dispose来清洁组件列表。
		/// </summary>
		/// <param name="disposing"></param>
		/// <remarks>
		///	覆盖dispose以清理组件列表
		/// </remarks>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region "Constructor"
		//NOTE: The following procedure is required by the Component Designer
		//It can be modified using the Component Designer.
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param></param>
		/// <remarks>
		/// 相当于一个C++类中的构造函数， new 该类的时候会自动执行。
		/// </remarks>
		public SmartDAC()
		{
            //'* IEC_DAC是通过I2C输出的因此定义一个SmartIIC类 
			_objDAC = new SmartIIC();

			// This call is required by the Component Designer.
			InitializeComponent();

			try
			{
                //'* 判断是否存在IEC-266
				_hDeviceCALNORIX = DeviceDetector.GetDeviceState();
			}
			catch (Exception ex)
			{
				ex.ToString();
			}

			// The bus is set up even when the module is absent; only output is skipped.
			_objDAC.Initial();
			// 0xFFFF sets the longest ACK wait the property takes here; Speed 0 selects the bus
			// speed used for this DAC.
			_objDAC.ACKWaitInterval = 0xFFFF;
			_objDAC.Speed = 0;
			_CNChannel = DACOUTCHANNEL.DAC_CHANNEL1;
		}

        /// <summary>
        /// 构造函数，并将组件加入容器。
        /// </summary>
        /// <param></param>
		public SmartDAC(System.ComponentModel.IContainer container)
		{
			_objDAC = new SmartIIC();
			container.Add(this);

			// This call is required by the Component Designer.
			InitializeComponent();

			try
			{
				//'* 判断是否存在IEC-266
				_hDeviceCALNORIX = DeviceDetector.GetDeviceState();
			}
			catch (Exception ex)
			{
				ex.ToString();
			}

			_objDAC.Initial();
			_objDAC.ACKWaitInterval = 0xFFFF;
			_objDAC.Speed = 0;
			_CNChannel = DACOUTCHANNEL.DAC_CHANNEL1;
		}
		#endregion

		#region "PUBLIC PROPERTIES"
		/// <summary>DAC输出通道选择属性 </summary>
		/// <value>将私有变量_CNChannel赋值给该属性</value>
		/// <remarks>
		/// 设置DAC输出通道, 或是获取当前设定的DAC输出通道.
		/// </remarks>
		public DACOUTCHANNEL ChannelSelect
		{
			get
			{
				return _CNChannel;
			}
			set
			{
				_CNChannel = value;
			}
		}
		#endregion

		#region "PUBLIC METHODS"
        /// <summary>主要完成DAC输出动作。</summary>
        /// <param >iOutData-指定输出的值，该值是一个整型。</param>
		public void DAC_OutPut(int iOutData)
		{
			// Zero is DeviceState.Installed; without the module, output calls do nothing.
			if(_hDeviceCALNORIX == 0) {
				//'//* 第一字節是輸出通道, 其後是 DAC 的High與Low部分
				byte lCmd = Convert.ToByte(_CNChannel);
				// The high byte goes first. For example, 0x0ABC sends 0x0A then 0xBC; bits above 16
				// are dropped.
				byte hData = (byte)((iOutData & 0xFF00) >> 8);
				byte lData = (byte)(iOutData & 0x00FF);

				_objDAC.Start_Signal();
				// The frame is always channel command, high byte, low byte, between one start and
				// one stop signal.
				_objDAC.Write_Byte(lCmd);
				_objDAC.Write_Byte(hData);
				_objDAC.Write_Byte(lData);
				_objDAC.Stop_Signal();
			}
		}

        /// <summary>输出DAC值重载函数1。</summary>
        /// <param >
        /// outSelectCh-DAC输出通道选择
        /// iOutData-指定输出的值，该值是一个整型。</param>
        public void DAC_OutPut(DACOUTCHANNEL outSelectCh, int iOutData)
        {
            // Changes the stored channel, so later single-argument calls keep using this channel.
            _CNChannel = outSelectCh;
            
            DAC_OutPut(iOutData);  
        }

        /// <summary>输出DAC值重载函数。</summary>
        /// <param >iOutData_Ch1-通道1输出DAC值，iOutData_Ch2-通道2输出DAC值，均是整型。</param>
		public void DAC_OutPut(int iOutData_Ch1, int iOutData_Ch2)
		{
			// Channel 2 is written last, so ChannelSelect is left at channel 2 afterwards.
			DAC_OutPut(DACOUTCHANNEL.DAC_CHANNEL1, iOutData_Ch1);
			DAC_OutPut(DACOUTCHANNEL.DAC_CHANNEL2, iOutData_Ch2);
		}
		#endregion
	}

}
