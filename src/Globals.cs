/*
 * Process-wide static state shared through the Globals class. It holds export and import folder
 * names, the CSV file name, registry paths, mode flags, the shared AppClass instance, a resource
 * manager, a Windows-1252 encoding and per-category lookup arrays. Every field is static and
 * mutable or constant, so any code in the program reads and writes the same values.
 */
using System.Resources;
using System.Reflection;

namespace TimeManager
{
	public static class Globals
	{
		/// <summary>
		/// Starts empty until something assigns it. The Export and Import constants begin with a
		/// backslash so they can be appended directly to this name.
		/// </summary>
		public static string APPLICATION_DIRECTORY_NAME = "";
		public const string WINSEND_DIRECTORY_NAME = "\\Export";
		public const string WINREC_DIRECTORY_NAME = "\\Import";
		public const string STAMMDATEN_NAME = "ZeiterfassungExport.csv";
		public static string g_sVersionNumber = "1.10";
		public const string sRegistry = "\\Software\\SENSE\\Zeiterfassung\\";
		/// <summary>
		/// Same key path as sRegistry, prefixed with the hive name, the full form that
		/// Microsoft.Win32.Registry.GetValue and SetValue take.
		/// </summary>
		public const string sRegistry_KeyName = "HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\";
		public static int g_typeDisplayList;
		public static int g_iDueMode;
		public static int g_iDemo = 15;
		public static bool g_bModemDial;
		public static AppClass theApp;
		/// <summary>
		/// The base name must match the embedded resource name, or lookups through rm fail at
		/// runtime.
		/// </summary>
		public static ResourceManager rm = new ResourceManager("TimeManager.Resources", Assembly.GetExecutingAssembly());
		public static long ID_File;

		public static System.Text.Encoding codePage1252 = System.Text.Encoding.GetEncoding( 1252 );
		public static bool bStammdatenExist = false;
		/// <summary>
		/// Fixes the length of every lookup array below. An index of 500 or more throws
		/// IndexOutOfRangeException.
		/// </summary>
		public const int arraySize = 500;

		//Arrays for the .csv files
		public static string[] uAuftrag = new string[arraySize];
		/// <summary>
		/// Each category has a u-prefixed and an s-prefixed array of the same length. uWaldort is
		/// the only one holding long values.
		/// </summary>
		public static string[] sAuftrag = new string[arraySize];
		public static string[] uArbeiter = new string[arraySize];
		public static string[] sArbeiter = new string[arraySize];
		public static string[] uMaschine = new string[arraySize];
		public static string[] sMaschine = new string[arraySize];
		public static string[] uLohnart = new string[arraySize];
		public static string[] sLohnart = new string[arraySize];
		public static string[] uKostentrager = new string[arraySize];
		public static string[] sKostentrager = new string[arraySize];
		public static string[] uTatigkeiten = new string[arraySize];
		public static string[] sTatigkeiten = new string[arraySize];
		public static string[] uKostenart = new string[arraySize];
		public static string[] sKostenart = new string[arraySize];
		public static string[] uProjekt = new string[arraySize];
		public static string[] sProjekt = new string[arraySize];
		public static string[] uVerfahren = new string[arraySize];
		public static string[] sVerfahren = new string[arraySize];
		public static string[] uBetriebsnummer = new string[arraySize];
		public static string[] sBetriebsnummer = new string[arraySize];
		public static string[] uBezogen_auf = new string[arraySize];
		public static string[] sBezogen_auf = new string[arraySize];
		public static long[] uWaldort = new long[arraySize];
		public static string[] sWaldort = new string[arraySize];
	}
}
