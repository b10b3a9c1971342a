/*
 * Declares P/Invoke entry points into coredll.dll, the Windows CE core library, for setting the
 * local clock, reading and writing the wave-out volume, and creating, signalling and closing
 * events. Callers elsewhere use them directly. SetLastError is set on each import, so a failing
 * call's error code can be read with Marshal.GetLastWin32Error right after the call.
 */
using System;
using System.Runtime.InteropServices;

namespace TimeManager
{
	/// <summary>
	/// Coredll-Lib-Funktionen
	/// </summary>
	public class CoredllLib
	{
		[DllImport("coredll.dll", SetLastError = true)] 
		public static extern bool  SetLocalTime(ref SYSTEMTIME theDateTime); 

		[DllImport("coredll.dll", SetLastError = true)] 
		public static extern int waveOutGetVolume(int hwo , ref uint theVolume); 

		[DllImport("coredll.dll", SetLastError = true)] 
		public static extern int waveOutSetVolume(int hwo , uint theVolume); 

		/// <summary>
		/// Passing a name makes the event shareable between processes; if an event of that name
		/// already exists, a handle to that event is returned.
		/// </summary>
		[DllImport("coredll.dll", SetLastError = true)] 
		public static extern IntPtr CreateEvent (IntPtr lpEventAttributes,  bool bManualReset,  bool bInitialState,  string lpName);

		[DllImport("coredll.dll", SetLastError = true)] 
		public static extern bool SetEvent (IntPtr hEvent);

		[DllImport("coredll.dll", SetLastError = true)] 
		public static extern bool EventModify (IntPtr hEvent,  int ef);

		[DllImport("coredll.dll", SetLastError = true)] 
		internal extern static int CloseHandle(IntPtr hObject);

		[DllImport("coredll.dll", SetLastError = true)]
		public static extern bool PulseEvent(IntPtr hEvent);

		[DllImport("coredll.dll", SetLastError = true)] 
		public static extern bool PostMessage (IntPtr hWnd,  uint Msg,  int wParam,  int lParam);

	}
}
