using System;

namespace TALRANIA.Net.NonExecutableUpdate
{
	/// <summary>
	/// Tells whether the operating system is 64-bit (Register_Dlls then uses the 32-bit regsvr32 of SysWOW64).
	/// </summary>
	public class CheckOSVersion
	{
		public bool Is64Bit()
		{
			return Environment.Is64BitOperatingSystem;
		}
	}
}
