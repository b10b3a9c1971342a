/*
 * A Windows CE forms application is run from here. InitApp detects screen and device type, builds
 * the datasets, reads registry options and the master-data file, creates every screen form and
 * opens the first one; ExitApp disposes them again. ReadBooks parses a semicolon-separated
 * master-data file into typed in-memory lists. The lookup helpers and the SetKeyboardValues
 * overloads then search those lists by number or ID to fill paged selection keyboards. WinSend and
 * WinRec exchange files with a desktop by creating a marker file and polling once per second for
 * start and end marker files, while serial, licence and demo-counter methods derive device-bound
 * numbers and WriteToLogFile records errors to a size-capped log.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;
using Sense.Db;
using Sense.Forms;

namespace TimeManager
{
    /// <summary>
    /// Holds the forms, datasets and master-data lists as public fields so forms can reach them
    /// through Globals.theApp, which InitApp points at this instance.
    /// </summary>
    public class AppClass : ClassDbAppBase
    {
        /// <summary>
        /// Device kind chosen by GetMobileDeviceType from which vendor DLL exists; it selects the
        /// GetSerialNumber branch used in GetMySerialNumber.
        /// </summary>
        public enum _mobiledevices
        {
            TDSNomad = 0,			// .\Windows\awclib.dll
            NautizX7 = 1,			// .\Windows\externapi.dll
            Any = 2					// no scanhandler installed
        }

        /// <summary>
        /// Stays Any until InitApp calls GetMobileDeviceType, so serial numbers read before then
        /// take the generic branch.
        /// </summary>
        private _mobiledevices mMobileDevice = _mobiledevices.Any;

        // Screen Forms
        public FormMainChoose				formMainChoose;
        /// <summary>
        /// Each form is created once in InitApp, after the master data has been read, and disposed
        /// in ExitApp; the fields are null before InitApp runs.
        /// </summary>
        public FormSystem                   formSystem;
        public FormSystemInfo				formSystemInfo;
        public FormSetUp                    formSetUp;
        public FormMain						formMain;
        public FormWeek						formWeek;
        public FormWeekList					formWeekList;
        public FormDetail					formDetail;
        public FormComm						formComm;
        public FormLizenz					formLizenz;
        public FormProgress					formProgress;

        // DataSets
        public ManagmentDataset				dsManagment;
        public StammdatenDataset            dsStammdaten;
        public SettingsDataset				dsSettings;
        public TempDataset					dsTemp;

        // BookLists
        public Collection<LabelText>		listLabelText				= new Collection<LabelText>();
        /// <summary>
        /// ReadBooks clears and refills these lists, one per record type of the master-data file;
        /// the lookup helpers scan them in file order and return the first match.
        /// </summary>
        public Collection<Auftrag>			listAuftrag					= new Collection<Auftrag>();
        public Collection<BookEx>			listArbeiter				= new Collection<BookEx>();
        public Collection<BookEx>			listMaschine				= new Collection<BookEx>();
		public Collection<Lohnart>			listLohnart					= new Collection<Lohnart>();
        public Collection<BookEx>			listKostentrager			= new Collection<BookEx>();
        public Collection<Tatigkeiten>		listTatigkeiten				= new Collection<Tatigkeiten>();
        public Collection<BookEx>			listKostenart				= new Collection<BookEx>();
        public Collection<BookEx>			listProjekt					= new Collection<BookEx>();
        public Collection<BookEx>			listVerfahren				= new Collection<BookEx>();
        public Collection<BookEx>			listBetriebsnummer			= new Collection<BookEx>();
        public Collection<BookEx>			listBezogen_auf				= new Collection<BookEx>();
        public Collection<Book>				listWaldort					= new Collection<Book>();
        public Collection<Book>				listEinheit					= new Collection<Book>();
        public Collection<MTM_Presets>		listMTM_Presets				= new Collection<MTM_Presets>();

        // Timeout Ethernet
        private const ushort timeoutWinRec              = 60;       // Sekunden
        /// <summary>
        /// The timeouts count one-second polling steps: WinRec waits up to timeoutWinRec for
        /// start.tmp and up to the same again for end.tmp, while WinSend waits timeoutWinSend_1 for
        /// start.tmp and timeoutWinSend_2 more for end.tmp.
        /// </summary>
        private const ushort timeoutWinSend_1           = 10;       // Sekunden
        private const ushort timeoutWinSend_2           = 120;      // Sekunden


        /// <summary>
        /// Both imports are named GetSerialNumber and differ only in buffer type, so a
        /// StringBuilder argument binds to awclib.dll and a byte array to Externapi.dll. A P/Invoke
        /// DLL is loaded on first call, so a device lacking one of them still runs as long as that
        /// branch is not taken.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("awclib.dll")]
        static extern bool GetSerialNumber(System.Text.StringBuilder SerialNumber, int Size); // 260 == MAX_PATH

        [System.Runtime.InteropServices.DllImport("Externapi.dll")]
        static extern bool GetSerialNumber(Byte[] OutputBuffer, int OutputBufferSize);


        /// <summary>
        /// Read-only view of the device type detected during InitApp.
        /// </summary>
        public AppClass._mobiledevices MOBILEDEVICE
        {
            get { return this.mMobileDevice; }
        }


        /// <summary>
        /// Order matters here: Format and FormFactor are set before base.InitApp, and
        /// Globals.theApp before any form is built. The datasets must exist before
        /// Init_Konfiguration, which resets dsManagment and runs ReadBooks into dsStammdaten. The
        /// forms come last, after the master-data lists are filled.
        /// </summary>
        public override void InitApp()
        {
            System.Drawing.Rectangle bounds = Screen.PrimaryScreen.Bounds;

            // Only a screen whose bottom edge is 320 and right edge 240 gets FormFactor 1; every
            // other size, including 320 high but wider than 240, gets FormFactor 2, and Format is
            // 0 in all cases.
            if (bounds.Bottom == 320)               // 320x240
            {
                if (Screen.PrimaryScreen.Bounds.Right == 240)
                {
                    Format = 0;
                    FormFactor = 1;
                }
                else
                {
                    Format = 0;
                    FormFactor = 2;
                }
            }
            else
            {
                Format = 0;
                FormFactor = 2;
            }
            
            base.InitApp();
            
            Globals.theApp = this;			// Referenz für globale Variable

            // ReadBooks and WinRec build the master-data file path from this folder, the one
            // holding the executable.
            Globals.APPLICATION_DIRECTORY_NAME = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            
            // The progress window stays visible while start-up runs and is hidden once the forms
            // and folders exist.
            formProgress = new FormProgress();
            formProgress.SetLabelsText("MobileForst", "Zeiterfassung \n\rwird gestartet...");
            formProgress.ShowWindow_Extra(true);
            // Detected before configuration so that later serial-number and licence calls take the
            // right branch.
            this.mMobileDevice = this.GetMobileDeviceType();


            // DataSets
            dsManagment	= new ManagmentDataset();
            dsStammdaten = new StammdatenDataset();
            dsSettings	= new SettingsDataset();
            dsTemp		= new TempDataset();

            // Konfiguration
            this.Init_Konfiguration();

            // Format is set to 0 again after configuration has been read and before the forms are
            // created.
            Format = 0;

            // Screen Forms
            formMainChoose	= new FormMainChoose();
			formSystem		= new FormSystem();
            formSystemInfo = new FormSystemInfo();
            formSetUp       = new FormSetUp();
            formMain		= new FormMain();
            formWeek		= new FormWeek();
            formWeekList	= new FormWeekList();
            formDetail		= new FormDetail();
            formLizenz		= new FormLizenz();
            formComm		= new FormComm();
            

            // The send and receive folders are created if absent, because WinSend and WinRec list
            // and delete files in them.
            if (Directory.Exists(Globals.WINSEND_DIRECTORY_NAME) == false)
            {
                Directory.CreateDirectory(Globals.WINSEND_DIRECTORY_NAME);
            }

            if (Directory.Exists(Globals.WINREC_DIRECTORY_NAME) == false)
            {
                Directory.CreateDirectory(Globals.WINREC_DIRECTORY_NAME);
            }

            // Initialisieren
            formProgress.ShowWindow_Extra(false);

            // Opening the first screen is the final step of start-up.
            Globals.theApp.SwitchToForm(Globals.theApp.formMainChoose);
        }

        
        /// <summary>
        /// formProgress is disposed first, then the other forms in roughly reverse creation order,
        /// and only then the base class shuts down. InitApp must have run, since each form field is
        /// dereferenced.
        /// </summary>
        public override void ExitApp()
        {
            formProgress.Dispose();

            formLizenz.Dispose();
            formComm.Dispose();
            formDetail.Dispose();
            formWeekList.Dispose();
            formWeek.Dispose();
            formMain.Dispose();
            formSetUp.Dispose();
            formSystemInfo.Dispose();
            formSystem.Dispose();
            formMainChoose.Dispose();
            base.ExitApp();
        }

        /// <summary>
        /// Checks for the vendor DLLs in a fixed order, so a device carrying both files is reported
        /// as TDSNomad; any exception from the file checks is logged and falls back to Any.
        /// </summary>
        private _mobiledevices GetMobileDeviceType()
        {
            try
            {
                if (File.Exists("Windows\\awclib.dll"))
                {
                    return (_mobiledevices.TDSNomad);
                }
                else if (File.Exists("Windows\\externapi.dll"))
                {
                    return (_mobiledevices.NautizX7);
                }
                else
                {
                    return (_mobiledevices.Any);
                }
            }
            catch (Exception eT)
            {
                WriteToLogFile(ToString() + " GetMobileDeviceType ", eT);
                return(_mobiledevices.Any);
            }
        }

        /// <summary>
        /// Returns an uppercase device identifier whose form depends on MOBILEDEVICE, or the fixed
        /// text 'Fehler - Seriennummer!' when the native call reports false or throws.
        /// GetULONGSerialnumber and CalcLicence hash whatever string comes back, including that
        /// text.
        /// </summary>
        public string GetMySerialNumber()
        {
            if (MOBILEDEVICE == _mobiledevices.TDSNomad)
            {
                try
                {
                    // The buffer capacity and the size passed to the native call are both 260, as
                    // the import's inline note gives.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(260);
                    bool b = false;
                    b = GetSerialNumber(sb, 260);

                    if (false == b)
                    {
                        return ("Fehler - Seriennummer!");
                    }
                    else
                    {
                        return (sb.ToString().ToUpper());
                    }
                }
                catch (Exception e0)
                {
                    WriteToLogFile(ToString() + " GetMySerialNumber 1 ", e0);
                    return ("Fehler - Seriennummer!");
                }
            }
            else if (MOBILEDEVICE == _mobiledevices.NautizX7)
            {
                try
                {
                    bool b = false;
                    // The call fills exactly 8 bytes; each byte becomes one character, so a
                    // successful result is always 8 characters long, zero bytes included.
                    Byte[] pb = new Byte[8];

                    b = GetSerialNumber(pb, 8);

                    if (b)
                    {
                        string sSerialNumber = "";
                        for (int i = 0; i < 8; i++)
                        {
                            sSerialNumber = sSerialNumber + (char)pb[i];
                        }
                        return sSerialNumber;
                    }
                    else
                    {
                        return ("Fehler - Seriennummer!");
                    }
                }
                catch (Exception e0)
                {
                    WriteToLogFile(ToString() + " GetMySerialNumber 2 ", e0);
                    return ("Fehler - Seriennummer!");
                }
            }
            else
            {
                try
                {
                    // Generic branch: the Windows CE device ID from OpenNETCF, uppercased, is
                    // reduced to a short hexadecimal checksum below.
                    string sCESerialNumber = OpenNETCF.WindowsCE.DeviceManagement.GetDeviceID().ToUpper();
                    string sSerialNumber = "";

                    for (int i = 0; i < sCESerialNumber.Length; i++)
                    {
                        if((sCESerialNumber[i] >= '0' && sCESerialNumber[i] <= '9') 
                            || (sCESerialNumber[i] >= 'A' && sCESerialNumber[i] <= 'Z'))
                        {
                            sSerialNumber = sSerialNumber + sCESerialNumber[i];
                        }
                    }

                    // The checksum reads the uppercased device ID two characters at a time. The
                    // first character of each pair is multiplied by a coefficient that doubles per
                    // pair (1, 2, 4, …) and the second is added as is. For 'AB12': 65*1 + 66 =
                    // 131, then 49*2 + 50 = 148, total 279, returned as hex '117'.
                    long uChecksum	= 0;
					int iCoef		= 1;

					for(int i = 0;i < sCESerialNumber.Length;i = i + 2)
					{
						uChecksum = uChecksum + (sCESerialNumber[i] * iCoef);
						
						if((i + 1) < sCESerialNumber.Length)
						{
							uChecksum = uChecksum + (int) sCESerialNumber[i + 1]; 
						}

						iCoef = iCoef + iCoef;
					}

					sSerialNumber = String.Format("{0:X}", uChecksum);
                    return (sSerialNumber.ToUpper());
                    
                }
                catch (Exception e0)
                {
                    WriteToLogFile(ToString() + " GetMySerialNumber 3 ", e0);
                    return ("Fehler - Seriennummer!");
                }
            }
        }

        /// <summary>
        /// Folds the serial string into a number below 100000. Each character code is multiplied by
        /// 2 to the power of its position, the sum is reduced by 43 and taken modulo 100000. For
        /// '117': 49*1 + 49*2 + 55*4 = 367, minus 43 gives 324. An exception during the calculation
        /// is logged and yields 0.
        /// </summary>
        public ulong GetULONGSerialnumber()
        {
            try
            {
                string sSerialNumber = this.GetMySerialNumber();

                long uChecksum	= 0;
				int iCoef		= 1;

                for (int i = 0; i < sSerialNumber.Length; i++)
				{
					uChecksum		= uChecksum + (sSerialNumber[i] * iCoef);
					iCoef			= iCoef + iCoef;
				}
				uChecksum		= uChecksum - 43;						// Just For Validation
				uChecksum		= uChecksum % 100000;

				return((ulong) uChecksum);
            }
            catch(Exception e)
            {
                WriteToLogFile(ToString() + " GetULONGSerialnumber ", e);
                return(0);
            }
        }

        /// <summary>
        /// Creates the registry keys that IsLicensed and ShowDemo read later, then loads DueMode
        /// and typeDisplayList, each defaulting to 1 when absent. A stored value that is not an
        /// integer makes the cast throw, which also sets both to 1. It ends by resetting
        /// dsManagment and reading the master-data file, so the datasets must already exist.
        /// </summary>
        private void Init_Konfiguration()
        {
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
            try 
            {  
                // Failures while creating the keys are swallowed so that start-up continues.
                key.CreateSubKey(@"\Software\SENSE\Zeiterfassung\OPTIONEN").Close();            
                key.CreateSubKey(@"\Software\SENSE\Zeiterfassung\Lizenz100").Close();            
                key.CreateSubKey(@"\Software\SENSE\Zeiterfassung\FTP").Close();            
                key.CreateSubKey(@"\Software\SENSE\Zeiterfassung\EMAIL").Close();            
                key.CreateSubKey(@"\Software\SENSE\Zeiterfassung\DATEI").Close();
            }
            catch
            {
                
            }

            try
            {
                // g_iDueMode selects the transfer path in WinSend: 1 uses ActiveSync marker files,
                // 2 FTP, 3 e-mail and 4 a file, per the branch comments there.
                Globals.g_iDueMode = (int)Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\OPTIONEN", "DueMode", 1);
                Globals.g_typeDisplayList = (int)Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\OPTIONEN", "typeDisplayList", 1);
            }
            catch
            {
                Globals.g_iDueMode = 1;
                Globals.g_typeDisplayList = 1;
            }

            dsManagment.Reset(null);
            ReadBooks();

        }

        /// <summary>
        /// Looks up a localized resource string by key through Globals.rm.
        /// </summary>
        public string GetString(string s)
        {
            return (Globals.rm.GetString(s));
        }

        /// <summary>
        /// Reads the system's non-client metrics into a structure whose cbSize must hold its own
        /// size before the call. The small-caption font found there replaces the caller's font
        /// through the ref parameter.
        /// </summary>
        public void GetDefaultFont(ref System.Drawing.Font f)
        {
            NONCLIENTMETRICS ncm = new NONCLIENTMETRICS();
            ncm.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(ncm);

            Externals.SystemParametersInfo(41, ncm.cbSize, ref ncm, 0);

            f = System.Drawing.Font.FromLogFont(ncm.lfntSMCaptionFont);
        }

        /// <summary>
        /// Places target relative to source; the offsets come as dy before dx, so SetLocation(a, b,
        /// 5, 0) puts b's top-left corner 5 pixels below a's.
        /// </summary>
        public void SetLocation(System.Windows.Forms.Control source, System.Windows.Forms.Control target, int dy, int dx)
        {
            target.Location = new System.Drawing.Point(source.Location.X + dx, source.Location.Y + dy);
        }

        /// <summary>
        /// Sets fonts on the direct children of the collection only, without descending into
        /// containers. Matching uses the exact runtime type name, so a subclass with another name
        /// keeps its font.
        /// </summary>
        public void SetFontControls(System.Windows.Forms.Control.ControlCollection controls)
        {
            foreach (Control ctrl in controls)
            {
                // Labels named lbCaptionLabel… get a 10-point monospace bold font; every other
                // label, whichever of the other two branches it takes, gets 9-point sans-serif
                // bold.
                if (ctrl.GetType().Name == "Label")
                {
                    if ((ctrl.Name.StartsWith("lbCaption") && !ctrl.Name.StartsWith("lbCaptionLabel")) 
                        || (ctrl.Name.IndexOf("tb") == 0 && ctrl.Name.IndexOf("_2") > 0))
                    {
                        ctrl.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9, System.Drawing.FontStyle.Bold);
                    }
                    else if (ctrl.Name.StartsWith("lbCaptionLabel"))
                    {
                        ctrl.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10, System.Drawing.FontStyle.Bold);

                    }
                    else
                    {
                        ctrl.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9, System.Drawing.FontStyle.Bold);
                    }
                }

                if (ctrl.GetType().Name == "ListBox")
                {
                    ctrl.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9, System.Drawing.FontStyle.Bold);
                }

                // Every listed input type gets 9-point sans-serif bold, while list boxes above get
                // 9-point monospace bold.
                if (ctrl.GetType().Name == "TextBox"
                    || ctrl.GetType().Name == "TextBoxDb"
                    || ctrl.GetType().Name == "TextBoxFi"
                    || ctrl.GetType().Name == "TabControl"
                    || ctrl.GetType().Name == "ComboBox"
                    || ctrl.GetType().Name == "DateTimePicker")
                {
                    ctrl.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9, System.Drawing.FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Returns year * 100 + week number, using the de-DE calendar's week rule with weeks
        /// starting on Monday. A January day that the rule puts in week 52 or 53 belongs to the
        /// previous year, so for a year Y it yields (Y-1)*100 + 53 rather than Y*100 + 53. December
        /// days keep their own year whatever week the rule gives.
        /// </summary>
        public long GetWeek(DateTime date)
        {
            CultureInfo de = new CultureInfo("de-DE");
            Calendar cal = de.Calendar;

            CalendarWeekRule calWeekRule = de.DateTimeFormat.CalendarWeekRule;
            DayOfWeek firstDayOfWeek = DayOfWeek.Monday;

            int iYear = date.Year;
            if (cal.GetWeekOfYear(date, calWeekRule, firstDayOfWeek) >= 52)
            {
                if (date.Month == 1)
                {
                    iYear = iYear - 1;
                }
            }
            return (iYear * 100 + cal.GetWeekOfYear(date, calWeekRule, firstDayOfWeek));
        }

		/// <summary>
		/// Clears all lists and dsStammdaten, then parses the master-data file line by line. A
		/// missing file sets bStammdatenExist false and still returns true. A line that fails to
		/// parse is logged with its text and makes the result false, but reading continues with the
		/// next line.
		/// </summary>
		public bool ReadBooks()
		{
			bool bret = true;

			
			// Lists
            listLabelText.Clear();
            listAuftrag.Clear();
            listArbeiter.Clear();
			listMaschine.Clear();
			listLohnart.Clear();
            listKostentrager.Clear();
            listTatigkeiten.Clear();
            listKostenart.Clear();
            listProjekt.Clear();
            listVerfahren.Clear();
            listBetriebsnummer.Clear();
            listBezogen_auf.Clear();
            listWaldort.Clear();
            listEinheit.Clear();
            listMTM_Presets.Clear();
			
			// Stammdatenimport
            
			dsStammdaten.DeleteTable();
			dsStammdaten.Reset(null);

            string f = Globals.APPLICATION_DIRECTORY_NAME + "\\" + Globals.STAMMDATEN_NAME;

            if(File.Exists(f) == false)
			{
				Globals.bStammdatenExist = false;
                return (bret);
			}

            // The file is decoded with the code page held in Globals.codePage1252.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(f, Globals.codePage1252))
			{
				Globals.bStammdatenExist = true;

                string s = string.Empty;
				long uline = 0;

                bool bWeitererAuftrag = false;

                while((s = sr.ReadLine()) != null)
                {
                    try
                    {
                        if (uline == 0)                     // Überschrift
                        {
                            uline++;
                            continue;
                        }
						
						if(s.StartsWith(";") == false)
						{
							if(uline < 17)					// Labeltexte
							{
								LabelText label = new LabelText();

								label.sKod		= GetEntry(s, 2);
								label.sLabel	= GetEntry(s, 3);

								listLabelText.Add(label);
							}
							else
							{
								// The first three characters give the record type; a line shorter
								// than three characters throws here and is logged by the catch
								// below.
								string sds  = s.Substring(0, 3);

                                // Once any Z01 line has been seen, every later line not starting
                                // with Z01 is read as a Z01_ sub-entry of the latest Auftrag. All
                                // other record types must therefore come before the first Z01 line
                                // in the file.
                                if (sds == "Z01")   // normaler Auftrag in der Import-Datei
                                {
                                    bWeitererAuftrag = true;
                                }

                                if (bWeitererAuftrag == true && sds != "Z01") // weiterer Auftrag zum Bestand in der Import-Datei
                                {
                                    sds = "Z01_";
                                }

                                // ID is cleared for every record, so Typ is written only for the
                                // types that set ID below (the BookEx, Book and Z04 cases); Z07,
                                // MTM, Z01 and Z01_ leave it null.
                                dsStammdaten.Field("ID").lVal = null;

								switch(sds)
								{
									case "Z02":
                                    case "Z03":
                                    case "Z06":
                                    case "Z08":
                                    case "Z09":
                                    case "Z10":
                                    case "Z11":
                                    case "Z12":						// Books mit ID/Number
									{	
										BookEx	bookEx			= new BookEx();

										// Field 2 is parsed as a long: an empty field becomes 0
										// through GetEntry, and a non-numeric one throws and skips
										// the line.
										bookEx.uID				= long.Parse(GetEntry(s, 2));
										bookEx.uNumber			= GetEntry(s, 3);
										bookEx.sName			= GetEntry(s, 4);

                                        dsStammdaten.Field("ID").lVal = bookEx.uID;
                                        dsStammdaten.Field("uField1").strVal = bookEx.uNumber;
                                        dsStammdaten.Field("sField1").strVal = bookEx.sName;
										switch(sds)
										{
											case "Z02":		listArbeiter.Add(bookEx); break;
                                            case "Z03":		listMaschine.Add(bookEx); break;
                                            case "Z06":		listKostentrager.Add(bookEx); break;
                                            case "Z08":		listKostenart.Add(bookEx); break;
                                            case "Z09":		listProjekt.Add(bookEx); break;
                                            case "Z10":		listVerfahren.Add(bookEx); break;
                                            case "Z11":		listBetriebsnummer.Add(bookEx); break;
                                            case "Z12":		listBezogen_auf.Add(bookEx); break;
										}
									}	break;

									case "Z13":
                                    case "Z15":						// Books mit ID/!Number
									{	
										Book	book			= new Book();

										book.uID				= long.Parse(GetEntry(s, 2));
										book.sName				= GetEntry(s, 3);

                                        dsStammdaten.Field("ID").lVal = book.uID;
                                        dsStammdaten.Field("sField1").strVal = book.sName;
										switch(sds)
										{
											case "Z13":		listWaldort.Add(book); break;
											case "Z15":		listEinheit.Add(book); break;
										}
									}	break;

									case "Z04":						// Lohnart
                                    {
										Lohnart lohnart		= new Lohnart();

										lohnart.uID				= long.Parse(GetEntry(s, 2));
										lohnart.uNumber			= GetEntry(s, 3);
										lohnart.sName			= GetEntry(s, 4);
										// Fields 5 to 7 must be numeric as well; an empty one
										// reads as 0.
										lohnart.uZ15			= long.Parse(GetEntry(s, 5));
										lohnart.uZ08			= long.Parse(GetEntry(s, 6));
                                        lohnart.uZ03			= long.Parse(GetEntry(s, 7));

										listLohnart.Add(lohnart);

                                        dsStammdaten.Field("ID").lVal = lohnart.uID;
                                        dsStammdaten.Field("uField1").strVal = lohnart.uNumber;
                                        dsStammdaten.Field("uField2").lVal = lohnart.uZ15;
                                        dsStammdaten.Field("uField3").lVal = lohnart.uZ08;
                                        dsStammdaten.Field("uField4").lVal = lohnart.uZ03;
                                        dsStammdaten.Field("sField1").strVal = lohnart.sName;
                                    } break;

									case "Z07":						// Tätigkeiten
                                    {
										Tatigkeiten	tatigkeit	= new Tatigkeiten();

										tatigkeit.uID			= long.Parse(GetEntry(s, 2));
										tatigkeit.uNumber		= GetEntry(s, 3);
										tatigkeit.sName			= GetEntry(s, 4);
										tatigkeit.uZ15			= long.Parse(GetEntry(s, 5));
										tatigkeit.uZ14			= long.Parse(GetEntry(s, 6));
										tatigkeit.uL03			= long.Parse(GetEntry(s, 7));
										tatigkeit.uZ06			= long.Parse(GetEntry(s, 8));

                                        listTatigkeiten.Add(tatigkeit);
									}	break;

                                    // MTM lines hold two text keys in fields 2 and 3 and two
                                    // numeric IDs in fields 4 and 5.
                                    case "MTM":						// MTM Presets
                                    {
                                        MTM_Presets mtmPresets = new MTM_Presets();

                                        mtmPresets.sKey1 = GetEntry(s, 2);
                                        mtmPresets.sKey2 = GetEntry(s, 3);
                                        mtmPresets.uID1 = long.Parse(GetEntry(s, 4));
                                        mtmPresets.uID2 = long.Parse(GetEntry(s, 5));

                                        listMTM_Presets.Add(mtmPresets);
                                    } break;

                                    // Each Z01 starts with an empty sub-list that the following
                                    // Z01_ lines fill.
                                    case "Z01":						// Auftrag
                                    {
                                        Auftrag auftrag = new Auftrag();
                                        Collection<AuftragList> list = new Collection<AuftragList>();

                                        auftrag.uID = long.Parse(GetEntry(s, 2));
                                        auftrag.uNumber = GetEntry(s, 3);
                                        auftrag.sName = GetEntry(s, 4);

                                        auftrag.List = list;

                                        listAuftrag.Add(auftrag);
                                    } break;

                                    // Appends to the last Auftrag in listAuftrag; field 1 is the
                                    // line's own record-type text, kept in sDS.
                                    case "Z01_":					// weiterer Auftrag zum Bestand
                                    {
                                        AuftragList list = new AuftragList();

                                        list.sDS = GetEntry(s, 1);
                                        list.uID = long.Parse(GetEntry(s, 2));

                                        this.listAuftrag[this.listAuftrag.Count - 1].List.Add(list);
                                    } break;

								}
							
								if(dsStammdaten.Field("ID").lVal != null)
								{
									dsStammdaten.Field("Typ").strVal = sds;
								}
							}
						}
                    }
                    catch (Exception e)
                    {
                        Globals.theApp.WriteToLogFile("ReadBooks() : input = " + s, e);
						bret		= false;
					}
					

					uline++;
                }
                
				sr.Close();
			}

			return (bret);
		}
		
        /// <summary>
        /// Returns the iEntry-th field, counting from 1, of a semicolon-separated line. For
        /// 'Z02;5;A1;Name', entry 2 is '5' and entry 4 is 'Name'. Past the last field the last one
        /// is returned, so 'a;b' gives 'b' for entry 3. An empty result, from an empty field or an
        /// empty line, becomes '0', so numeric fields parse as 0 and empty text fields read as '0'.
        /// </summary>
        private string GetEntry(string s1, int iEntry)
        {

            string s2 = "";

            for (int i = 0; (s1.Length > 0) && (i < iEntry); i++)
            {

                if (s1.IndexOf(";") >= 0)
                {

                    s2 = s1.Substring(0, s1.IndexOf(";", 0));

                    s1 = s1.Substring(s1.IndexOf(";", 0) + 1);

                }
                else
                {
					s2 = s1;

                    break;
                }

            }
            
			if(s2 == "")
			{
				s2 = "0";
			}

			return (s2);
        }


        /// <summary>
        /// Returns the label for a code from listLabelText, or an empty string when no code
        /// matches; with duplicate codes the first wins.
        /// </summary>
        public string GetBookText(string s)
		{
			foreach(LabelText l in this.listLabelText)
			{
				if(l.sKod == s)
				{
					return(l.sLabel);
				}
			}

			return("");
		}

		
		/// <summary>
		/// Finds the first entry with the given number; on a hit it writes that entry's ID to uID
		/// and returns its name, otherwise it sets uID to 0 and returns an empty string.
		/// </summary>
		public string GetBookText(ref long uID, string uNumber, Collection<BookEx> listBookEx)
		{
            foreach(BookEx b in listBookEx)
			{
				if(b.uNumber == uNumber)
				{
                    uID = b.uID;
					return(b.sName);
				}
			}

            uID = 0;
			return("");
		}

        /// <summary>
        /// Reverse lookup by ID: writes the number and returns the name of the first match, or
        /// clears uNumber and returns an empty string.
        /// </summary>
        public string GetBookText_(ref string uNumber, long uID, Collection<BookEx> listBookEx)
        {
            foreach (BookEx b in listBookEx)
            {
                if (b.uID == uID)
                {
                    uNumber = b.uNumber;
                    return (b.sName);
                }
            }

            uNumber = "";
            return ("");
        }

        /// <summary>
        /// The same ID lookup for plain books, which carry no number.
        /// </summary>
        public string GetBookText_(long uID, Collection<Book> listBookEx)
        {
            foreach (Book b in listBookEx)
            {
                if (b.uID == uID)
                {
                    return (b.sName);
                }
            }

            return ("");
        }


		/// <summary>
		/// Unlike GetBookText, a miss leaves uID at whatever value the caller passed in.
		/// </summary>
		public string GetAuftragText(ref long uID, string uNumber, Collection<Auftrag> listAuftrag)
		{
			foreach(Auftrag a in listAuftrag)
			{
				if(a.uNumber == uNumber)
				{
					uID = a.uID;
					return(a.sName);
				}
			}

			return("");
		}

        /// <summary>
        /// Resets the first values.Length slots of both arrays, so texts must be at least as long
        /// as values; a null or empty values array leaves both untouched.
        /// </summary>
        private void InitKeyboardValues(string[] texts, long[] values)
        {
            if (values != null)
            {
                if (values.Length > 0)
                {
                    for (int i = 0; i < values.GetLength(0); i++)
                    {
                        texts[i] = "";
                        values[i] = 0;
                    }
                }
            }
        }
        private void InitKeyboardValues(string[] texts, string[] values)
        {
            if (values != null)
            {
                if (values.Length > 0)
                {
                    for (int i = 0; i < values.GetLength(0); i++)
                    {
                        texts[i] = "";
                        values[i] = "";
                    }
                }
            }
        }

        /// <summary>
        /// Copies the collected names and keys into new arrays and hands them to the keyboard; the
        /// texts and values parameters are only reassigned locally. Pages hold four entries, so
        /// tot_pages is iCount / 4 rounded up: 9 entries give 2 + 1 = 3 pages. act_page is pulled
        /// back to the last page if it lies beyond. With no entries the arrays are cleared,
        /// tot_pages is 0 and act_page is 1.
        /// </summary>
        private void SetKeyboardValues(int iCount, string[] texts, string[] values, ArrayList sArray, ArrayList nArray, ClassKeyboard keyboard)
        {
            texts = (string[])sArray.ToArray(typeof(string));
            values = (string[])nArray.ToArray(typeof(string));

            if (texts.Length == 0)
            {
                keyboard.text_array = null;
                keyboard.value_text_array = null;
                keyboard.tot_pages = 0;
                keyboard.act_page = 1;
                return;
            }

            keyboard.text_array = texts;
            keyboard.value_text_array = values;

            keyboard.tot_pages = iCount / 4;

            if ((iCount % 4) != 0)
            {
                keyboard.tot_pages += 1;
            }

            if (keyboard.act_page > keyboard.tot_pages)
            {
                keyboard.act_page = keyboard.tot_pages;
            }
        }
        /// <summary>
        /// Long-valued variant: it fills value_long_array instead of value_text_array, and its
        /// empty case clears text_array and value_text_array.
        /// </summary>
        private void SetKeyboardValues(int iCount, string[] texts, long[] values, ArrayList sArray, ArrayList nArray, Sense.Forms.ClassKeyboard keyboard)
        {
            texts = (string[])sArray.ToArray(typeof(string));
            values = (long[])nArray.ToArray(typeof(long));

            if (texts.Length == 0)
            {
                keyboard.text_array = null;
                keyboard.value_text_array = null;
                keyboard.tot_pages = 0;
                keyboard.act_page = 1;
                return;
            }

            keyboard.text_array = texts;
            keyboard.value_long_array = values;

            keyboard.tot_pages = iCount / 4;

            if ((iCount % 4) != 0)
            {
                keyboard.tot_pages += 1;
            }

            if (keyboard.act_page > keyboard.tot_pages)
            {
                keyboard.act_page = keyboard.tot_pages;
            }
        }

        /// <summary>
        /// Builds keyboard choices from plain books, showing names and using IDs as values; values
        /// needs at least as many slots as the list has entries, or the indexing throws.
        /// </summary>
        public void SetKeyboardValues(Collection<Book> list, string[] texts, long[] values, ClassKeyboard keyboard)
        {
            this.InitKeyboardValues(texts, values);

            int i = 0;
            ArrayList strArray = new ArrayList();
            ArrayList longArray = new ArrayList();

            foreach (Book b in list)
            {
                longArray.Add(b.uID);
                strArray.Add(b.sName);
                values[i] = b.uID;
                i++;
            }

            SetKeyboardValues(i, texts, values, strArray, longArray, keyboard);
        }
        /// <summary>
        /// For BookEx entries the number, not the ID, is the value, with the same size requirement
        /// on values; the Auftrag, Lohnart and Tatigkeiten overloads below work the same way.
        /// </summary>
        public void SetKeyboardValues(Collection<BookEx> list, string[] texts, string[] values, ClassKeyboard keyboard)
        {
            this.InitKeyboardValues(texts, values);

            int i = 0;
            ArrayList strArray = new ArrayList();
            ArrayList longArray = new ArrayList();

            foreach (BookEx b in list)
            {
                longArray.Add(b.uNumber);
                strArray.Add(b.sName);
                values[i] = b.uNumber;
                i++;
            }

            SetKeyboardValues(i, texts, values, strArray, longArray, keyboard);
        }
        public void SetKeyboardValues(Collection<Auftrag> list, string[] texts, string[] values, ClassKeyboard keyboard)
        {
            this.InitKeyboardValues(texts, values);

            int i = 0;
            ArrayList strArray = new ArrayList();
            ArrayList longArray = new ArrayList();

            foreach (Auftrag a in list)
            {
                longArray.Add(a.uNumber);
                strArray.Add(a.sName);
                values[i] = a.uNumber;
                i++;
            }

            SetKeyboardValues(i, texts, values, strArray, longArray, keyboard);
        }
        public void SetKeyboardValues(Collection<Lohnart> list, string[] texts, string[] values, ClassKeyboard keyboard)
        {
            this.InitKeyboardValues(texts, values);

            int i = 0;
            ArrayList strArray = new ArrayList();
            ArrayList longArray = new ArrayList();

            foreach (Lohnart l in list)
            {
                longArray.Add(l.uNumber);
                strArray.Add(l.sName);
                values[i] = l.uNumber;
                i++;
            }

            SetKeyboardValues(i, texts, values, strArray, longArray, keyboard);
        }
        public void SetKeyboardValues(Collection<Tatigkeiten> list, string[] texts, string[] values, ClassKeyboard keyboard)
        {
            this.InitKeyboardValues(texts, values);

            int i = 0;
            ArrayList strArray = new ArrayList();
            ArrayList longArray = new ArrayList();
            
            foreach (Tatigkeiten t in list)
            {
                longArray.Add(t.uNumber);
                strArray.Add(t.sName);
                values[i] = t.uNumber;
                i++;
            }

            SetKeyboardValues(i, texts, values, strArray, longArray, keyboard);
        }
        /// <summary>
        /// Limits a keyboard to the entries that sublist references, each given as a record type
        /// plus an ID. When sublist holds exactly one entry, its number and name are written to the
        /// control and the description at once. After the choices are built, text already in the
        /// control is kept only if it matches one of the offered numbers, ignoring case; otherwise
        /// control and description are cleared.
        /// </summary>
        public void SetKeyboardValues(Collection<BookEx> list, Collection<keyboardValue> sublist, string[] texts, string[] values, TextBoxDb control, Control tbDesc)
        {
            if (sublist.Count == 1)
            {
                string sNumber = string.Empty;
                // Types other than Z01, Z04 and Z07 are resolved by ID in the passed list, so
                // callers must pass the list matching the sublist's record type. Z01 and Z04 get
                // no prefill here, and Z07 is looked up in listTatigkeiten below.
                if (sublist[0].ds != "Z01" && sublist[0].ds != "Z04" && sublist[0].ds != "Z07")
                {
                    this.GetBookText_(ref sNumber, sublist[0].value, list);
                    if (tbDesc != null)
                    {
                        tbDesc.Text = this.GetBookText_(ref sNumber, sublist[0].value, list);
                    }
                    // The control's value is set only while it is enabled; the description is set
                    // either way.
                    if (control.Enabled)
                    {
                        control.SetValue(sNumber);
                    }
                }
                if (sublist[0].ds == "Z07")
                {
                    foreach (Tatigkeiten tTG in listTatigkeiten)
                    {
                        if (tTG.uID == sublist[0].value)
                        {
                            if (tbDesc != null)
                            {
                                tbDesc.Text = tTG.sName;
                            }
                            if (control.Enabled)
                            {
                                control.SetValue(tTG.uNumber);
                            }
                            break;
                        }
                    }
                }
            }

            this.InitKeyboardValues(texts, values);

            int i = 0;

            ArrayList strArray = new ArrayList();
            ArrayList longArray = new ArrayList();

            // Every ID match in the relevant list is added, so duplicate IDs add several choices,
            // and record types not handled here, such as Z13 or Z15, add nothing.
            foreach (keyboardValue k in sublist)
            {
                switch (k.ds)
                {
                    case "Z02":
                    case "Z03":
                    case "Z06":
                    case "Z08":
                    case "Z09":
                    case "Z10":
                    case "Z11":
                    case "Z12":						// Books mit ID/Number
                        {
                            foreach (BookEx b in list)
                            {
                                if (b.uID == k.value)
                                {
                                    longArray.Add(b.uNumber);
                                    strArray.Add(b.sName);
                                    values[i] = b.uNumber;
                                    i++;
                                }
                            }
                        }
                        break;
                    case "Z01":
                        {
                            foreach (Auftrag a in listAuftrag)
                            {
                                if (a.uID == k.value)
                                {
                                    longArray.Add(a.uNumber);
                                    strArray.Add(a.sName);
                                    values[i] = a.uNumber;
                                    i++;
                                }
                            }
                        }
                        break;
                    case "Z04":						// Lohnart
                        {
                            foreach (Lohnart l in listLohnart)
                            {
                                if (l.uID == k.value)
                                {
                                    longArray.Add(l.uNumber);
                                    strArray.Add(l.sName);
                                    values[i] = l.uNumber;
                                    i++;
                                }
                            }
                        }
                        break;
                    case "Z07":						// Tätigkeiten
                        {
                            foreach (Tatigkeiten t in listTatigkeiten)
                            {
                                if (t.uID == k.value)
                                {
                                    longArray.Add(t.uNumber);
                                    strArray.Add(t.sName);
                                    values[i] = t.uNumber;
                                    i++;
                                }
                            }
                        }
                        break;
                }
            }

            // Paging uses the number of matches found, not the number of sublist entries.
            SetKeyboardValues(i, texts, values, strArray, longArray, control.Keyboard);

            if (control.Text.Length > 0)
            {
                bool bFound = false;
                // Text made only of spaces matches nothing, so such a control is cleared as well.
                if (control.Text.Trim().Length > 0)
                {
                    for (int c = 0; c < longArray.Count; c++)
                    {
                        if (string.Compare(control.Text, longArray[c].ToString(), true) == 0)
                        {
                            bFound = true;
                            break;
                        }
                    }
                }
                if (!bFound)
                {
                    control.Text = "";
                    if (tbDesc != null)
                    {
                        tbDesc.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the files directly inside the folder; subfolders and their contents stay.
        /// </summary>
        public void DeleteAllFiles(string sDirectory)
        {
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(sDirectory);

            foreach (System.IO.FileInfo file in dir.GetFiles("*.*"))
            {
                file.Delete();
            }
        }
        /// <summary>
        /// Plays the beep before the standard OK message box and returns that box's result.
        /// </summary>
        public DialogResult ShowMessageOk_withBeep(string text)
        {
            Externals.MessageBeep(0x00000040); // Problemmeldung (Caution-Beep)
            return (base.ShowMessageOk(text));
        }
	
        /// <summary>
        /// In mode 1, \Export\export.tmp is created as a request, then \Export is polled once per
        /// second: up to timeoutWinSend_1 seconds for start.tmp, then until the shared counter
        /// reaches timeoutWinSend_1 + timeoutWinSend_2, 10 plus 120, for end.tmp. Success clears
        /// the send folder and returns true; a timeout also clears it, shows an error and returns
        /// false. Modes 2 to 4 return the result of their transfer methods, and any other mode
        /// returns false.
        /// </summary>
        public bool WinSend()
        {
            if (Globals.g_iDueMode == 1)
            {
	            // Txt-Datei erzeugen die ActiveSync bedient!
	            Globals.theApp.formProgress.SetLabelsText("ActiveSync", "Warten auf Computeranfrage");
	            Globals.theApp.formProgress.ShowWindow_Extra(true);
	            FileStream export;
	            try
	            {
	                // CreateNew throws if export.tmp already exists; the error message is shown
	                // but polling still goes ahead.
	                export = File.Open("\\Export\\export.tmp", FileMode.CreateNew);
	                export.Close();
	            }
	            catch
	            {
	                Globals.theApp.ShowMessageOk("Datei kann nicht erzeugt werden!");
	            }
	            DirectoryInfo dir = new DirectoryInfo("\\Export\\");

	            int i = 0;
	            bool bReady = false;

	            do
	            {
	                // Wait up to timeoutWinSend_1 seconds for the desktop to respond
	                System.Threading.Thread.Sleep(1000);
	                Globals.theApp.formProgress.updateProgressText();

	                foreach (FileInfo fi in dir.GetFiles("start.tmp"))
	                {
	                    bReady = true;
	                    break;
	                }
	                i++;
	            }
	            while (!bReady && i < timeoutWinSend_1);

	            if (bReady)
	            {
	                Globals.theApp.formProgress.SetLabelsText("ActiveSync", "Datenübertragung läuft");
	                Globals.theApp.formProgress.updateProgressText();

	                // Wait max timeoutWinSend seconds for the desktop to read the data and delete the txt-file
	                bReady = false;
	                // i is not reset after the first phase, so this loop stops once the total
	                // count reaches 130.
	                do
	                {
	                    Globals.theApp.formProgress.updateProgressText();
	                    System.Threading.Thread.Sleep(1000);


	                    foreach (FileInfo fi in dir.GetFiles("end.tmp"))
	                    {
	                        bReady = true;
	                        break;
	                    }
	                    i++;
	                }
	                while (!bReady && i < (timeoutWinSend_1 + timeoutWinSend_2));

	                if (bReady)
	                {
	                    Globals.theApp.DeleteAllFiles(Globals.WINSEND_DIRECTORY_NAME);
                        Globals.theApp.formProgress.ShowWindow_Extra(false);
						return(true);
	                }

	            }

	            // Reached when either waiting phase runs out without its marker file.
	            Globals.theApp.DeleteAllFiles(Globals.WINSEND_DIRECTORY_NAME);
                Globals.theApp.formProgress.ShowWindow_Extra(false);
	            Globals.theApp.ShowMessageOk("Fehler bei der Übertragung!");
				return(false);
            }
            else if (Globals.g_iDueMode == 2) // FTP
            {
                return (TransferFtp());
            }
            else if (Globals.g_iDueMode == 3) // EMAIL
            {
                return (TransferEmail());
            }
            else if (Globals.g_iDueMode == 4) // DATEI
            {
                return (TransferDatei());
            }

            return (false);
        }

        /// <summary>
        /// Receives a master-data file over ActiveSync. It empties the receive folder, creates
        /// \Import\import.tmp as a request, then polls \Import once per second: up to 60 seconds
        /// for start.tmp and, with the counter running on to timeoutWinRec * 2, up to 60 more for
        /// end.tmp. On success both markers are removed and one .dat file is moved into the receive
        /// folder under the master-data name; true is returned even if no .dat file was found. A
        /// timeout empties the folder, shows an error and returns false.
        /// </summary>
        public bool WinRec()
        {	
			// Txt-Datei erzeugen die ActiveSync bedient!
			Globals.theApp.formProgress.SetLabelsText("ActiveSync", "Warten auf Datenempfang");
			Globals.theApp.formProgress.ShowWindow_Extra(true);
			// MoveTo throws when its target already exists, so the receive folder is emptied
			// before anything is moved into it.
			Globals.theApp.DeleteAllFiles(Globals.WINREC_DIRECTORY_NAME);
			FileStream import;
			try
			{
				import = File.Open("\\Import\\import.tmp", FileMode.CreateNew);
                import.Close();
			}
			catch
			{
				Globals.theApp.ShowMessageOk("Datei kann nicht erzeugt werden!");
			}
			DirectoryInfo dir = new DirectoryInfo("\\Import\\");

			int i				= 0;
			bool bReady			= false;

			do
			{
				// Wait up to 60 seconds for the desktop to respond
				System.Threading.Thread.Sleep(1000);
				Globals.theApp.formProgress.updateProgressText();

				foreach (FileInfo fi in dir.GetFiles("start.tmp"))
				{
					bReady		= true;
					break;
				}
				i				= i + 1;
            }
			while(!bReady && i < timeoutWinRec);

			if(bReady)
			{
				bReady			= false;
				do
				{
                    Globals.theApp.formProgress.updateProgressText();
					System.Threading.Thread.Sleep(1000);


					foreach (FileInfo fi in dir.GetFiles("end.tmp"))
					{
						bReady	= true;
						break;
					}
					i			= i + 1;
                }
                while (!bReady && i < (timeoutWinRec * 2));

				if(bReady)
				{
					File.Delete("\\Import\\start.tmp");
					File.Delete("\\Import\\end.tmp");

					foreach(FileInfo fi in dir.GetFiles("*.dat"))
					{

						// Only a file whose attributes go no further than Normal and Archive is
						// taken, so read-only, hidden or system files are skipped; the first such
						// file wins.
						if ((fi.Attributes & ~(FileAttributes.Normal | FileAttributes.Archive)) == 0)
						{
							fi.MoveTo(Globals.WINREC_DIRECTORY_NAME + "\\" + Globals.STAMMDATEN_NAME);
							break;
						}
					}

                    Globals.theApp.formProgress.ShowWindow_Extra(false);
					return(true);
				}

			}

			Globals.theApp.DeleteAllFiles(Globals.WINREC_DIRECTORY_NAME);
            Globals.theApp.formProgress.ShowWindow_Extra(false);
			Globals.theApp.ShowMessageOk("Fehler bei der Übertragung!");
			return(false);
        }

		/// <summary>
		/// Builds a licence code from the numeric serial and the program version. The version text
		/// is parsed with '.' as decimal separator and cast to int before the multiplication, so
		/// '2.5' gives 2 * 100 = 200. Then (200 / 10) % 10 = 0 and 200 / 100 = 2 are added, turning
		/// serial 324 into 326.
		/// </summary>
		public string CalcLicence()
		{
			ulong uSerialnumber	= this.GetULONGSerialnumber();
            string sSerialnumber = this.GetMySerialNumber();

            
            NumberFormatInfo provider = new CultureInfo("de-DE", false).NumberFormat;
            provider.NumberDecimalSeparator = ".";
            int iVersion = (int)decimal.Parse(Globals.g_sVersionNumber, provider) * 100;
            
            // Checksumme zu Seriennummer addieren
            ulong uNumber = uSerialnumber;
            uNumber += (ulong)((iVersion / (int)10) % (int)10);
            uNumber += (ulong)(iVersion / (int)100);
            
            // Verschlüsselungscode berechnen
            ulong uCode = (uNumber % 10) + 1;
            
            string sLicence = String.Empty;  // Lizenzcode erstellen,
            
            // Digits are taken from the least significant upward; each digit's character code (48
            // to 57) is XORed with the key and written as two digits. For 326 the key is 7, and
            // digits 6, 2, 3 give 54^7 = 49, 50^7 = 53, 51^7 = 52, so the code is '495352'. A
            // number of 0 yields an empty string.
            for (; uNumber > 0; uNumber /= 10)
            {
                string sPart;
                ulong uPart = uNumber % 10;
                uPart = uPart + 48;
                uPart = uPart ^ uCode;
                sPart = String.Format("{0,2:00}", uPart);
                sLicence = String.Format("{0}{1}", sLicence, sPart);
            }

			
			return (sLicence);
		}

        /// <summary>
        /// Returns 999 when the Lizenz100 value Temp is 999; otherwise returns the usage counter
        /// kept in Times. The counter rises by one whenever the stored Date, a day of the month,
        /// differs from today's day, and Date is then set to today. The values must be stored as
        /// integers, since the results are cast to int.
        /// </summary>
        public int IsLicensed()
        {
            if ((int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\Lizenz100", "Temp", 0) == (int)999)
            {
                return (999);
            }
            else
            {
                int iday = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\Lizenz100", "Date", int.Parse("0"));
                int iTimesCount = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\Lizenz100", "Times", int.Parse("0"));

                if (iday != System.DateTime.Now.Day)
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\Lizenz100", "Date", System.DateTime.Now.Day);
                    iTimesCount += 1;
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\Lizenz100", "Times", iTimesCount);
                }
                return (iTimesCount);
            }
        }
        /// <summary>
        /// Subtracts the IsLicensed counter from Globals.g_iDemo; a negative remainder shows the
        /// expiry message. Otherwise the remaining-days message, 1 + remainder, is shown unless the
        /// stored Nummer equals a fixed string. With g_iDemo 30 and a counter of 28 it reports 3
        /// days.
        /// </summary>
        public void ShowDemo()
        {
            int ret = Globals.g_iDemo - IsLicensed();
            if (ret < 0)
            {
                Globals.theApp.ShowMessageOk("Demo-Zeitraum abgelaufen, bitte erwerben sie eine Vollversion!");
            }
            else
            {
                // Nummer is read as text, falling back to '0' when the value is absent.
                string sNumber = string.Format("{0}", Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\SENSE\\Zeiterfassung\\Lizenz100", "Nummer", "0"));
                if (sNumber != "47380     ")
                {
                    string text = string.Format("Sie arbeiten mit einer Demoversion!\n\rDemo-Zeitraum: {0} Tag(e)", 1 + ret);
                    Globals.theApp.ShowMessageOk(text);
                }
            }
        }


        bool TransferFtp()
        {
            return(false);
        }

        bool TransferEmail()
        {
            return(false);
        }

        bool TransferDatei()
        {
            return(false);
        }


        /// <summary>
        /// Logs the text without exception details.
        /// </summary>
        public void WriteToLogFile(string text)
        {
            WriteToLogFile(text, null);
        }
        /// <summary>
        /// Appends a timestamped entry to Log.txt beside the executable; once the file has grown
        /// past 500000 bytes it is deleted first, so the log starts over. With an exception, its
        /// message and the first 200 characters of the stack trace are added. If building that text
        /// fails, for example on a null stack trace, the plain text is written instead, and write
        /// failures are ignored.
        /// </summary>
        public void WriteToLogFile(string text, Exception ex)
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    
            path = path + "\\Log.txt";
            FileInfo fInfo;
            try
            {
                if (File.Exists(path))// Delete Old Files
                {
                    fInfo = new FileInfo(path);
                    if (fInfo.Length > 500000)
                        fInfo.Delete();
                }
            }
            catch (Exception)
            {
            }

            StreamWriter writer = new StreamWriter(path, true);

            if (ex != null)
            {
                try
                {
                    text = text + "\r\nExeption Message: " + ex.Message + "\r\nStackTrace: " +
                        ((ex.StackTrace.Length > 200) ? ex.StackTrace.Substring(0, 200) : ex.StackTrace);
                }
                catch (Exception)
                {
                }
            }

            try
            {
                writer.Write(String.Format("\r\n{0:G} ", System.DateTime.Now) + text);
                writer.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
