/*
 * Builds the program's fixed set of ClassKeyboard objects and exposes them as public static
 * fields. Button images are read from the assembly's embedded resources into static Bitmap fields.
 * Static ClassKey arrays list each keyboard's entries with their numbers, labels and images. The
 * static constructor then wraps each array in a ClassKeyboard. C# runs static field initializers
 * in the order they are written, before the static constructor, so that order must be kept:
 * resource manager, then bitmaps and KeyFlagIcon, then key arrays, then the keyboards.
 */
using System.Drawing;
using System.Reflection;
using System.Resources;
using Sense.Forms;

namespace TimeManager
{
	/// <summary>
	/// All state is static. The instance constructor below adds nothing, so creating an instance
	/// gives no access to anything the static fields do not already hold.
	/// </summary>
	internal class Keyboards
	{
        public Keyboards()
        {

        }
        /// <summary>
        /// Looks up resources named "TimeManager.Resources" in this assembly. It must stay above
        /// every bitmap field, because those initializers call it; moved below them, they would run
        /// while rm is still null and type initialization would fail.
        /// </summary>
        private static ResourceManager rm = new ResourceManager("TimeManager.Resources",Assembly.GetExecutingAssembly());
        /// <summary>
        /// This is a plain static field, not a const, so it is set in textual order like the
        /// others. Any key array declared above it would read 0 instead of 770.
        /// </summary>
        private static int KeyFlagIcon = 770;

        /// <summary>
        /// Each image is loaded once, during type initialization. GetObject returns null for a name
        /// it cannot find, and casting null to Bitmap keeps it null without throwing. Since
        /// IgnoreCase is not set, names must match exactly, so "esc" and "Esc_Pressed" are two
        /// separate lookups.
        /// </summary>
        private static Bitmap bmpNew = (Bitmap)rm.GetObject("NEW");
        private static Bitmap bmpNewPressed = (Bitmap)rm.GetObject("NEW_Pressed");
        private static Bitmap bmpOpen = (Bitmap)rm.GetObject("OPEN");
        private static Bitmap bmpOpenPressed = (Bitmap)rm.GetObject("OPEN_Pressed");
        private static Bitmap bmpDelete = (Bitmap)rm.GetObject("DELETE");
        private static Bitmap bmpDeletePressed = (Bitmap)rm.GetObject("DELETE_Pressed");
        private static Bitmap bmpAnsicht = (Bitmap)rm.GetObject("Ansicht");
        private static Bitmap bmpAnsichtPressed = (Bitmap)rm.GetObject("Ansicht_Pressed");
        private static Bitmap bmpInfo = (Bitmap)rm.GetObject("Info");
        private static Bitmap bmpInfoPressed = (Bitmap)rm.GetObject("Info_Pressed");
        private static Bitmap bmpSetUp = (Bitmap)rm.GetObject("Setup");
        private static Bitmap bmpSetUpPressed = (Bitmap)rm.GetObject("Setup_Pressed");
        private static Bitmap bmpSendData = (Bitmap)rm.GetObject("Sendwin");
        private static Bitmap bmpSendDataPressed = (Bitmap)rm.GetObject("Sendwin_Pressed");
        private static Bitmap bmpRecData = (Bitmap)rm.GetObject("Recdata");
        private static Bitmap bmpRecDataPressed = (Bitmap)rm.GetObject("Recdata_Pressed");
        private static Bitmap bmpPageUp = (Bitmap)rm.GetObject("PageUp");
        private static Bitmap bmpPageUpPressed = (Bitmap)rm.GetObject("PageUp_Pressed");
        private static Bitmap bmpPageDown = (Bitmap)rm.GetObject("PageDown");
        private static Bitmap bmpPageDownPressed = (Bitmap)rm.GetObject("PageDown_Pressed");
        private static Bitmap bmpMobileForst = (Bitmap)rm.GetObject("MobileForst_Small");
        private static Bitmap bmpBraronix = (Bitmap)rm.GetObject("braronix_logo_small");
        private static Bitmap bmpReset = (Bitmap)rm.GetObject("reset");
        private static Bitmap bmpComm = (Bitmap)rm.GetObject("COMM");
        private static Bitmap bmpLizenz = (Bitmap)rm.GetObject("Lizenz");
        private static Bitmap bmpEsc = (Bitmap)rm.GetObject("esc");
        private static Bitmap bmpEscPressed = (Bitmap)rm.GetObject("Esc_Pressed");
        private static Bitmap bmp123 = (Bitmap)rm.GetObject("_123");
        private static Bitmap bmp123Pressed = (Bitmap)rm.GetObject("_123_Pressed");
        private static Bitmap bmpInp = (Bitmap)rm.GetObject("inp");
        private static Bitmap bmpInpPressed = (Bitmap)rm.GetObject("inp_Pressed");
        private static Bitmap bmpBs = (Bitmap)rm.GetObject("bs");
        private static Bitmap bmpBsPressed = (Bitmap)rm.GetObject("bs_Pressed");
        private static Bitmap bmpDel = (Bitmap)rm.GetObject("del");
        private static Bitmap bmpDelPressed = (Bitmap)rm.GetObject("Del_Pressed");
        private static Bitmap bmpEnter = (Bitmap)rm.GetObject("Enter");
        private static Bitmap bmpEnterPressed =(Bitmap)rm.GetObject("Enter_Pressed") ;

		// Keyboards...

		private static ClassKey[] alpha_keys = 
		{
			new ClassKey(1,0,33+0,27+0, "a", "A"),
			new ClassKey(35,0,33+0,27+0, "b", "B"),
			new ClassKey(69,0,33+0,27+0, "c", "C"),
			new ClassKey(103,0,33+0,27+0, "d", "D"),
			new ClassKey(137,0,33+0,27+0, "e", "E"),
			new ClassKey(171,0,33+0,27+0, "f", "F"),
            new ClassKey(205,0,33+0,27+0, "ß", "ß"),
			
            new ClassKey(1,28,33+0,27+0, "g", "G"),
			new ClassKey(35,28,33+0,27+0, "h", "H"),
			new ClassKey(69,28,33+0,27+0, "i", "I"),
			new ClassKey(103,28,33+0,27+0, "j", "J"),
			new ClassKey(137,28,33+0,27+0, "k", "K"),
			new ClassKey(171,28,33+0,27+0, "l", "L"),
            new ClassKey(205,28,33+0,27+0, "ü", "Ü"),

			new ClassKey(1,56,33+0,27+0, "m", "M"),
			new ClassKey(35,56,33+0,27+0, "n", "N"),
			new ClassKey(69,56,33+0,27+0, "o", "O"),
			new ClassKey(103,56,33+0,27+0, "p", "P"),
			new ClassKey(137,56,33+0,27+0,"q", "Q"),
			new ClassKey(171,56,33+0,27+0, "r", "R"),
            new ClassKey(205,56,33+0,27+0, "ö", "Ö"),

			new ClassKey(1,84,33+0,27+0, "s", "S"),
			new ClassKey(35,84,33+0,27+0, "t", "T"),
			new ClassKey(69,84, 33+0,27+0,"u", "U"),
			new ClassKey(103,84, 33+0,27+0, "v", "V"),
			new ClassKey(137,84, 33+0,27+0,"w", "W"),
			new ClassKey(171,84, 33+0,27+0,"x", "X"),
            new ClassKey(205,84, 33+0,27+0,"ä", "Ä"),

			new ClassKey(1,112, 33+0,28+0,"y", "Y"),
			new ClassKey(35,112,33+0,28+0, "z", "Z"),
			new ClassKey(69,112,67+0,28+0,  " ", " "),

			new ClassKey(137,112,33+0,28+0,"123", "bt123", null, 4),
			new ClassKey(171,112,33+0,28+0,"&!?", "btChars", null, 4),
			new ClassKey(205,112,33+0,28+0, "^", "btShift", null, 4)
		};

		/// <summary>
		/// Six columns at 1, 40, 80, 120, 160 and 200. Outer widths are 38 and inner ones 39, so
		/// for example 1 + 38 = 39 leaves a one-step gap before 40, and the row ends at 200 + 38 =
		/// 238. "bt123" and "btChars" also appear in alpha_keys, and "btABC" also appears in
		/// num_keys.
		/// </summary>
		private static ClassKey[] chars_keys = 
		{
			new ClassKey(1,0,38+0,27+0, "!", "!"),
			new ClassKey(40,0,39+0,27+0, "@", "@"),
			new ClassKey(80,0,39+0,27+0,  "#", "#"),
			new ClassKey(120,0,39+0,27+0,  "$", "$"),
			new ClassKey(160,0,39+0,27+0,  "%", "%"),
			new ClassKey(200,0,38+0,27+0,  "^", "^"),

			new ClassKey(1,28,38+0,27+0,  "&", "&"),
			new ClassKey(40,28,39+0,27+0,  "*", "*"),
			new ClassKey(80,28,39+0,27+0,  "(", "("),
			new ClassKey(120,28,39+0,27+0,  ")", ")"),
			new ClassKey(160,28,39+0,27+0,  "=", "="),
			new ClassKey(200,28,38+0,27+0,  "?", "?"),

			new ClassKey(1,56,38+0,27+0,  "+", "+"),
			new ClassKey(40,56,39+0,27+0,  "-", "-"),
			new ClassKey(80,56,39+0,27+0, "[", "["),
			new ClassKey(120,56,39+0,27+0, "]", "]"),
			new ClassKey(160,56,39+0,27+0, "{", "{"),
			new ClassKey(200,56,38+0,27+0, "}", "}"),

			new ClassKey(1,84,38+0,27+0, ";", ";"),
			new ClassKey(40,84,39+0,27+0, ",", ","),
			new ClassKey(80,84,39+0,27+0, ".", "."),
			new ClassKey(120,84,39+0,27+0,  "_", "_"),
			new ClassKey(160,84,39+0,27+0, "\"", "\""),
			new ClassKey(200,84,38+0,27+0, "\\", "\\"),

			new ClassKey(1,112,38+0,28+0, "'", "'"),
			new ClassKey(40,112,39+0,28+0, "/", "/"),
			new ClassKey(80,112,39+0,28+0, ":", ":"),
			new ClassKey(120,112,39+0,28+0, " ", " "),

			new ClassKey(160,112,39+0,28+0,"123", "bt123", null, 4),
			new ClassKey(200,112,38+0,28+0,"abc", "btABC",null, 4)
		};

		/// <summary>
		/// Three columns of width 78 or 79, with rows at 0, 35, 70 and 105. The last row is 35
		/// high, so it ends at 140, inside the 141 height passed for this keyboard. The
		/// bottom-right cell is split into two entries of width 39 and 38 at 160 and 200.
		/// </summary>
		private static ClassKey[] num_keys = 
		{
			new ClassKey(1,0,78+0,34+0, "7", "7"),
			new ClassKey(80,0,79+0,34+0, "8", "8"),
			new ClassKey(160,0,78+0,34+0, "9",  "9"),

			new ClassKey(1,35, 78+0,34+0,"4", "4"),
			new ClassKey(80,35,79+0,34+0, "5", "5"),
			new ClassKey(160,35,78+0,34+0, "6", "6"),

			new ClassKey(1,70, 78+0,34+0,"1", "1"),
			new ClassKey(80,70,79+0,34+0, "2", "2"),
			new ClassKey(160,70,78+0,34+0, "3", "3"),

			new ClassKey(1,105,78+0,35+0, "0", "0"),
			new ClassKey(80,105,79+0,35+0, ".", "."),

			new ClassKey(160,105,39+0,35+0, "&!?", "btChars", null, 4),
			new ClassKey(200,105,38+0,35+0, "abc", "btABC", null, 4),
		};


		/// <summary>
		/// A two-by-two grid of 88-by-53 entries at 25/125 across and 40/125 down. The lowest ends
		/// at 125 + 53 = 178, within the 5 + 175 = 180 height given to keyb_main.
		/// </summary>
		private static ClassKey[] main_keys =
		{
            new ClassKey(25,40,88,53,"Neue\nWoche","btNew",null,KeyFlagIcon,new Bitmap[]{bmpNew,bmpNewPressed}),
			new ClassKey(125,40,88,53,"Wochen-\nauswahl", "btOpen",null,KeyFlagIcon,new Bitmap[]{bmpOpen,bmpOpenPressed}),
            new ClassKey(25,125,88,53,"System-\nInfo", "btInfo",null,KeyFlagIcon,new Bitmap[]{bmpInfo,bmpInfoPressed}),
            new ClassKey(125,125,88,53,"Funktionen/\nEinstellungen", "btSetup",null,KeyFlagIcon,new Bitmap[]{bmpSetUp,bmpSetUpPressed})
		};

        /// <summary>
        /// Each entry passes the same bitmap twice, so the two image slots are identical here.
        /// </summary>
        private static ClassKey[] setup_keys =
		{
			new ClassKey(15,10,98,53,"Kommuni-\nkation", "btComm",null,KeyFlagIcon,new Bitmap[]{bmpComm,bmpComm}),
            new ClassKey(125,10,98,53,"System", "btSystem",null,KeyFlagIcon,new Bitmap[]{bmpSetUp,bmpSetUp}),
			new ClassKey(15,125,98,53,"Lizenznummer-\neingeben", "btLizenz",null,KeyFlagIcon,new Bitmap[]{bmpLizenz,bmpLizenz}),
			new ClassKey(125,125,98,53,"Reset", "btReset",null,KeyFlagIcon,new Bitmap[]{bmpReset,bmpReset})
		};
        
        /// <summary>
        /// Every entry gets new Bitmap[2], an array holding two null elements, rather than loaded
        /// images. Three entries use 1000 as their second value, well beyond the 38 + 221 = 259
        /// height passed for keyb_due.
        /// </summary>
        private static ClassKey[] due_keys =
		{
			new ClassKey(15,10,98,40,"ActiveSync", "btActiveSync",null,2,new Bitmap[2]),
            new ClassKey(15,1000,98,40,"FTP", "btFTP",null,2,new Bitmap[2]),
			new ClassKey(125,1000,98,40,"Einstellungen", "btFTP_Einstellungen",null,2,new Bitmap[2]),
			new ClassKey(15,130,98,40,"E-Mail", "btEmail",null,2,new Bitmap[2]),
			new ClassKey(125,130,98,40,"Einstellungen", "btEmail_Einstellungen",null,2,new Bitmap[2]),
			new ClassKey(15,1000,98,40,"Datei", "btDatei",null,2,new Bitmap[2]),
			new ClassKey(125,1000,98,40,"Einstellungen", "btDatei_Einstellungen",null,2,new Bitmap[2])
		};

		/// <summary>
		/// The first three entries are identical in content to edit_keys. Only the fourth, at 180,
		/// is extra.
		/// </summary>
		private static ClassKey[] WeekList_keys =
		{
			new ClassKey(1,0,59+0,53+0, "Neu","btNew",null,KeyFlagIcon,new Bitmap[]{bmpNew,bmpNewPressed}),
			new ClassKey(60,0,59+0,53+0, "Öffnen", "btEnter",null,KeyFlagIcon,new Bitmap[]{bmpOpen,bmpOpenPressed}),
            new ClassKey(119,0,59+0,53+0, "Löschen", "btDelete",null,KeyFlagIcon,new Bitmap[]{bmpDelete,bmpDeletePressed}),
            new ClassKey(180,0,59+0,53+0, "Ansicht", "btAnsicht",null,KeyFlagIcon,new Bitmap[]{bmpAnsicht,bmpAnsichtPressed}),
		};
        /// <summary>
        /// The same "btEnter" name is also used by the last entry of navigation_keys.
        /// </summary>
        private static ClassKey[] edit_keys =
		{
			new ClassKey(1,0,59+0,53+0, "Neu","btNew",null,KeyFlagIcon,new Bitmap[]{bmpNew,bmpNewPressed}),
			new ClassKey(60,0,59+0,53+0, "Öffnen", "btEnter",null,KeyFlagIcon,new Bitmap[]{bmpOpen,bmpOpenPressed}),
			new ClassKey(119,0,59+0,53+0, "Löschen", "btDelete",null,KeyFlagIcon,new Bitmap[]{bmpDelete,bmpDeletePressed}),
		};

		/// <summary>
		/// Two entries of width 84 at 1 and 85, so the second starts right after the first ends (1
		/// + 84 = 85).
		/// </summary>
		private static ClassKey[] sendData_keys =
		{
			new ClassKey(1,0,84+0,53+0,"Daten\nsenden","btDU",null,KeyFlagIcon,new Bitmap[]{bmpSendData,bmpSendDataPressed}),
            new ClassKey(85,0,84+0,53+0,"Stammdaten\nladen","btStammdaten",null,KeyFlagIcon,new Bitmap[]{bmpRecData,bmpRecDataPressed}),
		};
        /// <summary>
        /// This single entry reuses the name "btDU" from the first entry of sendData_keys, but with
        /// the receive images and label.
        /// </summary>
        private static ClassKey[] recStammdaten_keys =
		{
			new ClassKey(1,0,84+0,53+0,"Stammdaten\nladen","btDU",null,KeyFlagIcon,new Bitmap[]{bmpRecData,bmpRecDataPressed}),
		};


		/// <summary>
		/// Labels are empty, so the bitmap pairs are the only content. Height 21 matches the 21
		/// passed for keyb_navigation, and the widths follow the same 38/39 pattern as chars_keys.
		/// </summary>
		private static ClassKey[] navigation_keys =
		{
			new ClassKey(1,0,38+0,21+0, "", "btClose",null, 512, new Bitmap[]{bmpEsc,bmpEscPressed}),
			new ClassKey(40,0,39+0,21+0, "", "bt123", null, 512, new Bitmap[]{bmp123,bmp123Pressed}),
			new ClassKey(80,0,39+0,21+0,"", "btTab", null, 512, new Bitmap[]{bmpInp,bmpInpPressed}),
			new ClassKey(120,0,39+0,21+0,"", "btLeft", null, 512, new Bitmap[]{bmpBs,bmpBsPressed}),
			new ClassKey(160,0,39+0,21+0,"", "btDel", null, 512, new Bitmap[]{bmpDel,bmpDelPressed}),
			new ClassKey(200,0,39+0,21+0,"", "btEnter", null, 512, new Bitmap[]{bmpEnter,bmpEnterPressed})
		};

		/// <summary>
		/// The five rows use the six-argument form, with fifth values 0 to 4. Their heights
		/// alternate 27 and 28 so that tops 0, 28, 57, 85 and 113 stay one apart and the last ends
		/// at 140. This same array instance is passed to all twelve list keyboards built in the
		/// static constructor.
		/// </summary>
		private static ClassKey[] book_keys =
		{
			// List rows...
			new ClassKey(1,0,207,27,0,2),
			new ClassKey(1,28,207,28,1,2),
			new ClassKey(1,57,207,27,2,2),
			new ClassKey(1,85,207,28,3,2),
			new ClassKey(1,113,207,27,4,2),
			// Page up / down buttons...
			new ClassKey(209,0,30+0,70+0, "", "page_up",null, 2, new Bitmap[]{bmpPageUpPressed,bmpPageUp}),
            new ClassKey(209,70,30+0,70+0, "", "page_down",null, 2, new Bitmap[]{bmpPageDownPressed,bmpPageDown}),
		};

		/// <summary>
		/// These fields hold null until the static constructor assigns them. They are not readonly,
		/// so other code can replace them.
		/// </summary>
		public static ClassKeyboard keyb_navigation;
	
		public static ClassKeyboard keyb_edit;
        public static ClassKeyboard keyb_WeekList;
        public static ClassKeyboard keyb_sendData;
        public static ClassKeyboard keyb_recStammdaten;

        public static ClassKeyboard keyb_main;
        public static ClassKeyboard keyb_setup;
        public static ClassKeyboard keyb_alpha;
		public static ClassKeyboard keyb_num;
		public static ClassKeyboard keyb_chars;

        public static ClassKeyboard keyb_due;

		/// <summary>
		/// Each of these fields is built from book_keys together with its own pair of Globals
		/// values and "tbZ" string.
		/// </summary>
		public static ClassKeyboard keyb_auftrag;
		public static ClassKeyboard keyb_arbeiter;
		public static ClassKeyboard keyb_maschine;		
		public static ClassKeyboard keyb_lohnart;		
		public static ClassKeyboard keyb_kostentrager;
		public static ClassKeyboard keyb_tatigkeiten;
		public static ClassKeyboard keyb_kostenart;
		public static ClassKeyboard keyb_projekt;
		public static ClassKeyboard keyb_verfahren;		
		public static ClassKeyboard keyb_betriebsnummer;		
		public static ClassKeyboard keyb_bezogen_auf;
		public static ClassKeyboard keyb_waldort;
        /// <summary>
        /// Runs once, after every static field initializer above has finished. An exception thrown
        /// during resource loading or here is reported as a TypeInitializationException on the
        /// first access to Keyboards.
        /// </summary>
        static Keyboards()
		{
			// Must be built first: every constructor below passes keyb_navigation as its last
			// argument and would otherwise pass null.
			keyb_navigation = new ClassKeyboard(0, 300, 240, 21, navigation_keys, null);

            // These four share one area: top 233 and height 72.
            keyb_edit = new ClassKeyboard(0, 233, 240, 72, edit_keys, keyb_navigation);
            keyb_WeekList = new ClassKeyboard(0, 233, 240, 72, WeekList_keys, keyb_navigation);
            keyb_sendData = new ClassKeyboard(0, 233, 240, 72, sendData_keys, keyb_navigation);
            keyb_recStammdaten = new ClassKeyboard(0, 233, 240, 72, recStammdaten_keys, keyb_navigation);
            // keyb_main, keyb_setup and keyb_due all start at top 40, with heights written as sums
            // (13 + 227 = 240 wide; 5 + 175 = 180 or 38 + 221 = 259 high).
            keyb_main = new ClassKeyboard(0, 40, 13+227, 5+175, main_keys, keyb_navigation);
            keyb_setup = new ClassKeyboard(0, 40, 13+227, 38+221, setup_keys, keyb_navigation);
			// The alpha, numeric and character keyboards share the area from 158 to 158 + 141 =
			// 299, ending one short of keyb_navigation's top of 300.
			keyb_alpha = new ClassKeyboard(0, 158, 240, 141, alpha_keys, keyb_navigation);
			keyb_num = new ClassKeyboard(0, 158, 240, 141, num_keys, keyb_navigation);
			keyb_chars = new ClassKeyboard(0, 158, 240, 141, chars_keys, keyb_navigation);
			keyb_due = new ClassKeyboard(0, 40, 13+227, 38+221, due_keys, keyb_navigation);

			// The list keyboards reuse the geometry of keyb_alpha. The 5 passed here matches the
			// five row entries in book_keys, and each call differs only in its Globals pair and
			// "tbZ" string.
			keyb_auftrag = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sAuftrag, Globals.uAuftrag, "tbZ01", 5, 100, keyb_navigation);
			keyb_arbeiter = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sArbeiter, Globals.uArbeiter, "tbZ02", 5, 100, keyb_navigation);
			keyb_maschine = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sMaschine, Globals.uMaschine, "tbZ03", 5, 100, keyb_navigation);
			keyb_lohnart = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sLohnart, Globals.uLohnart, "tbZ04", 5, 100, keyb_navigation);
			keyb_kostentrager = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sKostentrager, Globals.uKostentrager, "tbZ06", 5, 100, keyb_navigation);
			keyb_tatigkeiten = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sTatigkeiten, Globals.uTatigkeiten, "tbZ07", 5, 100, keyb_navigation);
			keyb_kostenart = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sKostenart, Globals.uKostenart, "tbZ08", 5, 100, keyb_navigation);
			keyb_projekt = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sProjekt, Globals.uProjekt, "tbZ09", 5, 100, keyb_navigation);
			keyb_verfahren = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sVerfahren, Globals.uVerfahren, "tbZ10", 5, 100, keyb_navigation);
			keyb_betriebsnummer = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sBetriebsnummer, Globals.uBetriebsnummer, "tbZ11", 5, 100, keyb_navigation);
			keyb_bezogen_auf = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sBezogen_auf, Globals.uBezogen_auf, "tbZ12", 5, 100, keyb_navigation);
			keyb_waldort = new ClassKeyboard(0, 158, 240, 141, book_keys, Globals.sWaldort, Globals.uWaldort, "tbZ13", 5, 100, keyb_navigation);
		}
	}
}
