using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VelnoVo.DeviceConfigTool
{
	public partial class COMConfigForm : Form
	{
		/// <summary>
		/// Fixed at 3 bytes; static, so one copy is shared by every form instance.
		/// </summary>
		private static byte[] deviceId = new byte[3];

		private static byte[] deviceSignature = new byte[2];

		private static byte[] wiegandOperationStatus = new byte[2];

		/// <summary>
		/// Fields map in declared order with no gaps, so the marshalled message is 16 bytes
		/// (1+1+2+4+2+1+4+1); reordering or resizing a field shifts every later offset.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct Wake2
		{
			/// <summary>
			/// Each array must hold exactly SizeConst bytes when marshalled to unmanaged memory.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			public byte[] TelegrammTyp;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			public byte[] WeckQuelle;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] Signatur;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] Seriennummer;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
			public byte[] SoftwareVersion;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			public byte[] Devicetyp;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] DateTime;

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
			public byte[] Nullbyte;
		}
	}
}
