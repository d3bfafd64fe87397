/*
 * Wraps the hardware DLL's battery routines as a component. The voltage limits and DC-in offset
 * are cached in fields and pushed to the DLL whenever their property is set. The query methods
 * read voltage, percentage and external power state from the DLL on every call. Max and min limits
 * always go to the DLL together, so each setter reuses the other cached value.
 */
using System;
using System.ComponentModel;

using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace CalnoRix
{
	/// <summary>
	/// Summary description for CTL_SmartBattery.
	/// </summary>
	public class SmartBattery : System.ComponentModel.Component
	{
		private System.ComponentModel.Container components = null;

		// 배터리 관련
		private double p_MaxVoltage;
		private double p_MinVoltage;
		private double p_OffsetVoltage;

		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi)]
		private extern static void SetBatteryVoltageLimit(double MaxVoltage,double MinVoltage);
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi)]
		private extern static void SetExtDCPowerInOffsetVoltage(double OffsetVoltage);
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi, EntryPoint="IsExtDCPowerIN")]
		private extern static bool HwIsExtDCPowerIN();
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi)]
		private extern static void GetBatteryVoltage1(ref double Voltage);
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi, EntryPoint="GetBatteryPercent")]
		private extern static int HwGetBatteryPercent();
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi, EntryPoint="PowerOFF")]
		private extern static void HwPowerOFF();

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region 배터리 프로퍼티.
		public double MaxVoltage 
		{
			get { return p_MaxVoltage; }
			// Sends the new maximum together with the cached minimum, which is 0 until MinVoltage
			// is set; setting 4.2 and then a minimum of 3.3 sends (4.2, 0) first and then (4.2,
			// 3.3).
			set 
			{
				p_MaxVoltage = value; 
				// Any exception from the native call is caught and dropped, so the field keeps the
				// new value whether or not the DLL took it.
				try	
				{
					SetBatteryVoltageLimit(p_MaxVoltage,p_MinVoltage);
				}
				catch(Exception e) 
				{
					e.ToString();
				}
			}
		}

		public double MinVoltage 
		{
			get { return p_MinVoltage; }
			// Sends the cached maximum with the new minimum, so the order in which the two limits
			// are set decides which pairs reach the DLL.
			set 
			{ 
				p_MinVoltage = value;
				try	
				{
					SetBatteryVoltageLimit(p_MaxVoltage,p_MinVoltage);
				}
				catch(Exception e) 
				{
					e.ToString();
				}
			}
		}


		/// <summary>
		/// 충전 디바이스가 인식되거나 분리될때 배터리 전압은 일정 폭으로 변동이 일어남.
		/// DC IN Battery 전압이 이 OffSet Voltage 만큼 높다면 충전이 시작됨.
		/// Volatge = V + OffsetVoltage(v)
		/// </summary>
		public double OffsetVoltage 
		{
			get { return p_OffsetVoltage; }
			set 
			{ 
				// Only the offset goes to the DLL here; the voltage limit pair is not resent.
				p_OffsetVoltage = value; 
				try	
				{
					SetExtDCPowerInOffsetVoltage(p_OffsetVoltage);
				}
				catch(Exception e) 
				{
					e.ToString();
				}
			}
		}
		#endregion
		#region 배터리 함수.
		public bool IsExtDCPowerIN()
		{
			return HwIsExtDCPowerIN();
		}

		public void PowerOFF()
		{
			HwPowerOFF();
		}
		public double GetBatteryVoltage()
		{

			// The DLL writes the voltage into rt through the reference; 0 is returned if it writes
			// nothing.
			double rt=0;

			GetBatteryVoltage1(ref rt);

			return rt;
		}


		public int 	GetBatteryPercent()
		{
			return HwGetBatteryPercent();
		}
		#endregion

	}
}
