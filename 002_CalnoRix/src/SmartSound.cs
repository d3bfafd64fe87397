/*
 * Drives audio playback and volume through the hardware DLL. The file path and volume are cached
 * in fields and forwarded when set, while play, stop, pause and status calls pass straight
 * through. Volume stays between 0 and 65535, and the step methods move it by UpDownVolumeStep
 * through the Volume setter, so the clamped value also reaches the DLL.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CalnoRix
{
	/// <summary>
	/// Summary description for SoundPlay.
	/// </summary>
	public class SmartSound  :System.ComponentModel.Component
	{
		private System.ComponentModel.Container components = null;
		
		private string p_FilePath;
		
		/// <summary>
		/// Holds only the last value set through Volume; it starts at 0 and the getter returns it
		/// rather than asking the DLL.
		/// </summary>
		private ulong p_Volume;
		private uint p_UpDownVolumeStep;

		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi)]
		private extern static void SetPlayFilePath(string file_path);
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi)]
		private extern static ulong GetVolume();
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi)]
		private extern static void SetVolume(ulong lVol);
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi)]
		private extern static bool Play_Sound();
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi)]
		private extern static bool Stop_Sound();
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi)]
		private extern static void Pause_Sound();
		[DllImport(@"\Windows\IEC1000HWCON.DLL", CharSet=CharSet.Ansi)]
		private extern static bool Is_Play();

		~SmartSound()
		{
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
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

		#region 속성
		public string PlayFilePath
		{
			get { return p_FilePath; }
			set 
			{ 
				p_FilePath = value;
				try	
				{
					SetPlayFilePath(p_FilePath);
				}
				catch(Exception e)
				{
					e.ToString();
				}
			}
		}
		public uint UpDownVolumeStep
		{
			get { return p_UpDownVolumeStep; }
			// Values above 65535 are ignored and the old step kept; with the default step of 0
			// both step methods leave the volume unchanged.
			set { if(value<=65535)p_UpDownVolumeStep = value; }
		}

		/// <summary>
		/// 0~65535 까지의 값.
		/// </summary>
		public ulong Volume
		{
			get { return p_Volume; }
			set 
			{  
				// A value over 65535 is dropped without error and nothing is sent to the DLL.
				if(value<=65535)
				{
					p_Volume = value;
				
					try	
					{
						SetVolume(p_Volume);
					}
					catch(Exception e)
					{
						e.ToString();
					}
				}
			
			}
		}

		#endregion
		#region 함수.
		/// <summary>
		/// Unlike Stop and Pause, Play and IsPlay let exceptions from the DLL reach the caller.
		/// </summary>
		public bool Play()
		{
			return Play_Sound();
		}
		public bool Stop()
		{
			try
			{	// Dispose시 예외 발생.
				return Stop_Sound();
			}
			catch(Exception e)
			{
				e.ToString();
				return false;
			}
		}
		public void  Pause()
		{
			try
			{
				Pause_Sound();
			}
			catch(Exception e)
			{
				e.ToString();
			}
		}
		public void UpStepVolume()
		{
			// Clamps at the top: volume 65000 with step 1000 would give 66000, so 65535 is set
			// instead.
			if(Volume+p_UpDownVolumeStep>65535) 
				Volume = 65535;
			else
				Volume +=p_UpDownVolumeStep;

		}
		public void DownStepVolume()
		{
			// Checks before subtracting because the value is unsigned: volume 500 with step 1000
			// would wrap around, so 0 is set instead.
			if(Volume<p_UpDownVolumeStep) 
				Volume = 0;
			else
				Volume	-=p_UpDownVolumeStep;
		}

		public bool IsPlay()
		{
			return Is_Play();
		}

		#endregion

	}
}
