/*
 * Declares P/Invoke entry points into coredll.dll, the Windows CE system library, together with
 * structures for marshaling. With SetLastError = true on each import, a caller can read the error
 * code through Marshal.GetLastWin32Error after a false result.
 */
using System;
using System.Runtime.InteropServices;

namespace TimeManager
{
	/// <summary>
	/// Coredll-Funktionen (Systemparameter, Signalton, Fenster, Reset)
	/// </summary>
	public class Externals
	{
		[DllImport("coredll.dll", SetLastError = true)]
		public static extern bool SystemParametersInfo(int uiAction, int uiParam, ref NONCLIENTMETRICS pvParam, int fWinIni);

		[DllImport("coredll.dll", SetLastError = true)]
		public static extern bool MessageBeep(uint uType);

		[DllImport("coredll.dll", SetLastError = true)]
		public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint);

		[DllImport("coredll.dll", SetLastError = true)]
		public static extern uint KernelIoControl(uint dwIoControlCode, IntPtr lpInBuf, int nInBufSize, IntPtr lpOutBuf, int nOutBufSize, ref uint lpBytesReturned);
	}

	/// <summary>
	/// Eight 16-bit fields in declared order, matching the native structure field by field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SYSTEMTIME
	{
		public short wYear;
		public short wMonth;
		public short wDayOfWeek;
		public short wDay;
		public short wHour;
		public short wMinute;
		public short wSecond;
		public short wMilliseconds;
	}

	/// <summary>
	/// Sequential Unicode layout; the face name is marshaled inline as a fixed 32-character buffer,
	/// so longer names are truncated.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct LOGFONT
	{
		public int lfHeight;
		public int lfWidth;
		public int lfEscapement;
		public int lfOrientation;
		public int lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string lfFaceName;
	}

	/// <summary>
	/// Passed by reference to SystemParametersInfo, so the call can read and fill it in place.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct NONCLIENTMETRICS
	{
		public int cbSize;
		public LOGFONT lfntSMCaptionFont;
	}
}
