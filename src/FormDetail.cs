/*
 * Edits one time-booking record of the application's management dataset. Its fields are date,
 * order, wage type, worker or machine, hours and cost codes, spread over four tabs. The
 * constructor lays out the controls and binds each text box to a dataset field, a page number and
 * a keyboard. It also fills captions and keyboards from the reference lists. InitDialog positions
 * the dataset on the record named by Globals.ID_File, or prepares a new record from the last one,
 * and PresetFields then runs Calc for every lookup field in a fixed order. Calc runs Calc_1, which
 * does the per-field lookups and dependencies, and then Inicialize_From_Book_Sub, which narrows or
 * restores the keyboards of dependent fields using the order lists and presets. btEnter_Click
 * validates and saves the record, then moves to the next record of the same week or to a fresh
 * one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OpenNETCF.WindowsCE;

using Sense.Forms;
using Sense.Db;

namespace TimeManager
{
    public class FormDetail : Sense.Db.FormDb
    {
        /// <summary>
        /// Control that had focus when bt123_Click switched to the numeric keyboard; it gets focus
        /// back when the keyboard is switched again.
        /// </summary>
        private Control focusedControl;
        /// <summary>
        /// Field that gets focus after a record is loaded or saved and when tab 0 is selected; the
        /// constructor sets it to the hours box tbL02.
        /// </summary>
        private System.Windows.Forms.Control SelfCentralField;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DateTimePicker tbL01;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label lbAuftrag;
        private System.Windows.Forms.Label lbMaschine;
        private System.Windows.Forms.Label lbLohnart;
        private System.Windows.Forms.Label lbStunden;
        private System.Windows.Forms.Label lbKostentrager;
        private System.Windows.Forms.Label lbTatigkeiten;
        private System.Windows.Forms.Label lbKostenart;
        private System.Windows.Forms.Label lbProjekt;
        private System.Windows.Forms.Label lbVerfahren;
        private System.Windows.Forms.Label lbBetriebsnummer;
        private System.Windows.Forms.Label lbBezogen_auf;
        private System.Windows.Forms.Label lbWaldort;
        private System.Windows.Forms.Label lbFlache;
        private System.Windows.Forms.Label lbMenge;
        private Sense.Db.TextBoxDb tbZ01;
        private Sense.Db.TextBoxDb tbZ06;
        private Sense.Db.TextBoxDb tbZ13;
        private Sense.Db.TextBoxDb tbZ03;
        private Sense.Db.TextBoxDb tbZ04;
        private Sense.Db.TextBoxDb tbL02;
        private Sense.Db.TextBoxDb tbZ07;
        private Sense.Db.TextBoxDb tbZ08;
        private Sense.Db.TextBoxDb tbZ09;
        private Sense.Db.TextBoxDb tbZ10;
        private Sense.Db.TextBoxDb tbZ11;
        private Sense.Db.TextBoxDb tbZ12;
        private Sense.Db.TextBoxDb tbL03;
        private Sense.Db.TextBoxDb tbZ14;
        private Sense.Db.TextBoxDb tbBemerkung;
        private System.Windows.Forms.Label lbBemerkung;
        /// <summary>
        /// The "_2" labels show the description found for the value in the text box of the same
        /// stem. Inicialize_From_Book_Sub finds them by the name "tb" + code + "_2", so the naming
        /// must stay in step with the text boxes.
        /// </summary>
        private System.Windows.Forms.Label tbZ01_2;
        private System.Windows.Forms.Label tbZ03_2;
        private System.Windows.Forms.Label tbZ04_2;
        private System.Windows.Forms.Label tbL02_2;
        private System.Windows.Forms.Label tbZ06_2;
        private System.Windows.Forms.Label tbZ07_2;
        private System.Windows.Forms.Label tbZ08_2;
        private System.Windows.Forms.Label tbZ09_2;
        private System.Windows.Forms.Label tbZ10_2;
        private System.Windows.Forms.Label tbZ11_2;
        private System.Windows.Forms.Label tbZ12_2;
        private System.Windows.Forms.Label lbL03_2;
        private System.Windows.Forms.Label tbZ14_2;
        private System.Windows.Forms.TabPage tabPage4;
        private Sense.Forms.ButtonKeyb btABC;
        private Sense.Forms.ButtonKeyb btChars;
        private System.Windows.Forms.Label lbDayOfWeek;
        private System.Windows.Forms.Label lbPrevRecord;
        private Sense.Db.TextBoxDb tbZ02;
        private System.Windows.Forms.Label lbArbeiter;
        private presetDS[] ds = new presetDS[11];

        public FormDetail()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // These values replace the designer sizes. The tab strip is 20 px high and its pages
            // have zero height, so the tabs only act as a selector and every field control sits
            // directly on the form.
            tabControl1.Location = new Point(0, 0);
            tabControl1.Size = new Size(252, 20);

            tabPage1.Location = new Point(0, 0);
            tabPage1.Size = new Size(252, 0);

            tabPage2.Location = new Point(0, 0);
            tabPage2.Size = new Size(244, 0);

            tabPage3.Location = new Point(0, 0);
            tabPage3.Size = new Size(244, 0);

            tabPage4.Location = new Point(0, 0);
            tabPage4.Size = new Size(244, 0);


            // Previous-record summary line, placed just under the 20 px tab strip.
            lbPrevRecord.Bounds = new Rectangle(1, 22 + 2, 238, 16);

            lbDate.Location = new System.Drawing.Point(0, 44);
            lbDate.Size = new System.Drawing.Size(100, 20);

            lbAuftrag.Location = new System.Drawing.Point(0, 68);
            lbAuftrag.Size = new System.Drawing.Size(100, 20);

            lbLohnart.Location = new System.Drawing.Point(0, 88);
            lbLohnart.Size = new System.Drawing.Size(100, 20);

            // lbArbeiter and lbMaschine share one position, and so do tbZ02 and tbZ03. Calc_1
            // enables only one box of each pair, chosen by the wage type, and InicializeLabels
            // gives both labels the same combined caption.
            lbArbeiter.Location = new System.Drawing.Point(0, 88 + 20);
            lbArbeiter.Size = new System.Drawing.Size(100, 20);

            lbMaschine.Location = new System.Drawing.Point(0, 88 + 20);
            lbMaschine.Size = new System.Drawing.Size(100, 20);

            lbStunden.Location = new System.Drawing.Point(0, 88 + 40);
            lbStunden.Size = new System.Drawing.Size(100, 20);

            lbKostentrager.Location = new System.Drawing.Point(0, 88 + 60);
            lbKostentrager.Size = new System.Drawing.Size(100, 20);

            lbTatigkeiten.Location = new System.Drawing.Point(0, 88 + 80);
            lbTatigkeiten.Size = new System.Drawing.Size(100, 20);

            lbKostenart.Location = new System.Drawing.Point(0, 88 + 100);
            lbKostenart.Size = new System.Drawing.Size(100, 20);

            lbProjekt.Location = new System.Drawing.Point(0, 88 + 120);
            lbProjekt.Size = new System.Drawing.Size(100, 20);

            lbVerfahren.Location = new System.Drawing.Point(0, 88 + 139);
            lbVerfahren.Size = new System.Drawing.Size(100, 20);

            lbBetriebsnummer.Location = new System.Drawing.Point(0, 88 + 159);
            lbBetriebsnummer.Size = new System.Drawing.Size(100, 20);

            lbBezogen_auf.Location = new System.Drawing.Point(0, 88 + 175);
            lbBezogen_auf.Size = new System.Drawing.Size(100, 20);

            lbWaldort.Location = new System.Drawing.Point(0, 88 + 194);
            lbWaldort.Size = new System.Drawing.Size(100, 20);

            lbFlache.Location = new System.Drawing.Point(0, 88 + 214);
            lbFlache.Size = new System.Drawing.Size(100, 20);

            // The quantity label sits in the right-hand column (x = 152) beside the activity row
            // instead of in the left caption column.
            lbMenge.Location = new System.Drawing.Point(152, 88 + 80 + 1);
            lbMenge.Size = new System.Drawing.Size(100, 20);

            lbBemerkung.Location = new System.Drawing.Point(0, 88 + 225);
            lbBemerkung.Size = new System.Drawing.Size(64, 20);



            tbL01.Location = new Point(100, 44);
            tbL01.Size = new Size(90, 20);

            lbDayOfWeek.Bounds = new Rectangle(194, 44, 20, 16);

            tbZ01.Location = new Point(100, 68);
            tbZ01.Size = new Size(48, 19);       //Auftrag 

            tbZ06.Location = new Point(100, 148);
            tbZ06.Size = new Size(48, 19);  // Kostenträger               

            tbZ13.Location = new Point(100, 88 + 194);
            tbZ13.Size = new Size(124, 19);     // Waldort 

            tbZ04.Location = new Point(100, 88);
            tbZ04.Size = new Size(48, 19);

            tbZ02.Location = new Point(100, 88 + 20);
            tbZ02.Size = new Size(48, 19);

            tbZ03.Location = new Point(100, 88 + 20);
            tbZ03.Size = new Size(48, 19);    // Masschine 






            tbL02.Location = new Point(100, 88 + 40);
            tbL02.Size = new Size(48, 19);

            tbZ07.Location = new Point(100, 165);
            tbZ07.Size = new Size(48, 19);      // Tätigkeiten 

            tbZ08.Location = new Point(100, 184);
            tbZ08.Size = new Size(48, 19);      // Kostenart

            tbZ09.Location = new Point(100, 204);
            tbZ09.Size = new Size(48, 19);      // Projekt 

            tbZ10.Location = new Point(100, 224);
            tbZ10.Size = new Size(48, 19);      // Verfahren

            tbZ11.Location = new Point(100, 244);
            tbZ11.Size = new Size(48, 19);      // Betriebsnummer

            tbZ12.Location = new Point(100, 264);
            tbZ12.Size = new Size(48, 19);      // Bezogen auf

            tbL03.Location = new Point(100, 88 + 194 + 15 + 1);
            tbL03.Size = new Size(48, 19);      // Flächein ha

            tbZ14.Location = new Point(152, 205);
            tbZ14.Size = new Size(48, 19);      // Mengenangabe in d,m.,Fstm. 

            tbBemerkung.Location = new Point(48, 88 + 225 + 1);
            tbBemerkung.Size = new Size(176, 19);       // Bemerkung 


            // All description labels start at one provisional spot; the SetLocation calls below
            // move each one next to its own text box.
            tbZ01_2.Location = new Point(100 + 56, 88 + 40);
            tbZ01_2.Size = new Size(90, 16);
            tbZ03_2.Location = new Point(100 + 56, 88 + 40);
            tbZ03_2.Size = new Size(90, 16);
            tbZ04_2.Location = new Point(100 + 56, 88 + 40);
            tbZ04_2.Size = new Size(90, 16);
            tbL02_2.Location = new Point(100 + 56, 88 + 40);
            tbL02_2.Size = new Size(90, 16);
            tbZ06_2.Location = new Point(100 + 56, 88 + 40);
            tbZ06_2.Size = new Size(90, 16);
            tbZ07_2.Location = new Point(100 + 56, 88 + 40);
            tbZ07_2.Size = new Size(90, 16);
            tbZ08_2.Location = new Point(100 + 56, 88 + 40);
            tbZ08_2.Size = new Size(90, 16);
            tbZ09_2.Location = new Point(100 + 56, 88 + 40);
            tbZ09_2.Size = new Size(90, 16);
            tbZ10_2.Location = new Point(100 + 56, 88 + 40);
            tbZ10_2.Size = new Size(90, 16);
            tbZ11_2.Location = new Point(100 + 56, 88 + 40);
            tbZ11_2.Size = new Size(90, 16);
            tbZ12_2.Location = new Point(100 + 56, 88 + 40);
            tbZ12_2.Size = new Size(90, 16);
            lbL03_2.Location = new Point(100 + 56, 88 + 40);
            lbL03_2.Size = new Size(90, 19);
            tbZ14_2.Location = new Point(100 + 56, 88 + 40);
            tbZ14_2.Size = new Size(90, 16);



            // Dataset must be set before the SetProperties calls below, which read fields through
            // Dataset.Field.
            Dataset = Globals.theApp.dsManagment;

            // Each call passes a reference control, the control to place and two offsets.
            Globals.theApp.SetLocation(tbL01, tbL01, 2, 0);
            Globals.theApp.SetLocation(lbDate, lbDate, 5, 0);
            Globals.theApp.SetLocation(tbL01, lbDayOfWeek, 0, 92);
            Globals.theApp.SetLocation(lbDayOfWeek, lbDayOfWeek, 3, 0);

            Globals.theApp.SetLocation(tbZ01, tbZ01, -1, 0);
            Globals.theApp.SetLocation(tbZ04, tbZ04, 1, 0);
            Globals.theApp.SetLocation(tbZ03, tbZ03, 3, 0);
            Globals.theApp.SetLocation(tbZ02, tbZ02, 3, 0);
            Globals.theApp.SetLocation(tbL02, tbL02, 5, 0);

            Globals.theApp.SetLocation(lbAuftrag, lbAuftrag, 1, 0);
            Globals.theApp.SetLocation(lbLohnart, lbLohnart, 3, 0);
            Globals.theApp.SetLocation(lbArbeiter, lbArbeiter, 5, 0);
            Globals.theApp.SetLocation(lbMaschine, lbMaschine, 5, 0);
            Globals.theApp.SetLocation(lbStunden, lbStunden, 7, 0);


            // Tabs 1–3 reuse the rows of tab 0. Their fields are placed against tbL01 and lbDate
            // with offsets 0, 22, 44 (43 for labels) and 66 (64 for labels), so every tab fills
            // the same area of the form.
            Globals.theApp.SetLocation(tbL01, tbZ06, 0, 0);
            Globals.theApp.SetLocation(lbDate, lbKostentrager, 0, 0);

            Globals.theApp.SetLocation(tbL01, tbZ07, 22, 0);
            Globals.theApp.SetLocation(lbDate, lbTatigkeiten, 22, 0);

            Globals.theApp.SetLocation(tbL01, tbZ08, 44, 0);
            Globals.theApp.SetLocation(lbDate, lbKostenart, 43, 0);

            Globals.theApp.SetLocation(tbL01, tbZ09, 66, 0);
            Globals.theApp.SetLocation(lbDate, lbProjekt, 64, 0);

            Globals.theApp.SetLocation(tbL01, tbZ10, 0, 0);
            Globals.theApp.SetLocation(lbDate, lbVerfahren, 0, 0);

            Globals.theApp.SetLocation(tbL01, tbZ11, 22, 0);
            Globals.theApp.SetLocation(lbDate, lbBetriebsnummer, 22, 0);

            Globals.theApp.SetLocation(tbL01, tbZ12, 44, 0);
            Globals.theApp.SetLocation(lbDate, lbBezogen_auf, 43, 0);

            Globals.theApp.SetLocation(tbL01, tbZ13, 0, 0);
            Globals.theApp.SetLocation(lbDate, lbWaldort, 0, 0);

            Globals.theApp.SetLocation(tbL01, tbL03, 22, 0);
            Globals.theApp.SetLocation(lbDate, lbFlache, 22, 0);

            Globals.theApp.SetLocation(tbL01, tbZ14, 44, 0);
            Globals.theApp.SetLocation(lbDate, lbMenge, 43, 0);

            // Each description label is placed against its text box with offsets 3 and 49; the
            // unit label of the area field uses 4.
            Globals.theApp.SetLocation(tbZ01, tbZ01_2, 3, 49);
            Globals.theApp.SetLocation(tbZ03, tbZ03_2, 3, 49);
            Globals.theApp.SetLocation(tbZ04, tbZ04_2, 3, 49);
            Globals.theApp.SetLocation(tbL02, tbL02_2, 3, 49);
            Globals.theApp.SetLocation(tbZ06, tbZ06_2, 3, 49);
            Globals.theApp.SetLocation(tbZ07, tbZ07_2, 3, 49);
            Globals.theApp.SetLocation(tbZ08, tbZ08_2, 3, 49);
            Globals.theApp.SetLocation(tbZ09, tbZ09_2, 3, 49);
            Globals.theApp.SetLocation(tbZ10, tbZ10_2, 3, 49);
            Globals.theApp.SetLocation(tbZ11, tbZ11_2, 3, 49);
            Globals.theApp.SetLocation(tbZ12, tbZ12_2, 3, 49);
            Globals.theApp.SetLocation(tbL03, lbL03_2, 4, 49);
            // The hectare label is hidden here; tabControl1_SelectedIndexChanged shows it only
            // while tab 3 is selected.
            lbL03_2.Visible = false;
            Globals.theApp.SetLocation(tbZ14, tbZ14_2, 3, 49);


            // The remark label is moved to 70 px below the date and hidden, and the remark box
            // fills the full 240 px width on the row below it.
            lbBemerkung.Location = new System.Drawing.Point(0, tbL01.Location.Y + 70);
            lbBemerkung.Size = new System.Drawing.Size(240, 19);
            lbBemerkung.Visible = false;

            tbBemerkung.Location = new Point(0, lbBemerkung.Location.Y + 19);
            tbBemerkung.Size = new Size(240, 19);       // Bemerkung 

            // Captions and keyboard contents are loaded before binding, so every keyboard already
            // holds its list when the fields are set up.
            Inicialize_From_Book();

            // Arguments are dataset field, page, keyboard, caption label and a following field.
            // Pages are 1, 2, 4 and 8 for the field groups of tabs 0–3. Only the wage-type box
            // gets a following field here (tbZ03), and Calc_1 later switches tbZ04.AfterInputField
            // between tbZ02 and tbZ03.
            tbZ01.SetProperties(Dataset.Field("Auftrag"), 1u, Keyboards.keyb_auftrag, lbAuftrag, null);
            tbZ04.SetProperties(Dataset.Field("Lohnart"), 1u, Keyboards.keyb_lohnart, lbLohnart, tbZ03);
            tbZ02.SetProperties(Dataset.Field("Arbeiter"), 1u, Keyboards.keyb_arbeiter, lbArbeiter, null);
            tbZ03.SetProperties(Dataset.Field("Maschine"), 1u, Keyboards.keyb_maschine, lbMaschine, null);
            tbL02.SetProperties(Dataset.Field("Stunden"), 1u, Keyboards.keyb_num, lbStunden, null);
            tbZ06.SetProperties(Dataset.Field("Kostentrager"), 2u, Keyboards.keyb_kostentrager, lbKostentrager, null);
            tbZ07.SetProperties(Dataset.Field("Tatigkeiten"), 2u, Keyboards.keyb_tatigkeiten, lbTatigkeiten, null);
            tbZ08.SetProperties(Dataset.Field("Kostenart"), 2u, Keyboards.keyb_kostenart, lbKostenart, null);
            tbZ09.SetProperties(Dataset.Field("Projekt"), 2u, Keyboards.keyb_projekt, lbProjekt, null);
            tbZ10.SetProperties(Dataset.Field("Verfahren"), 4u, Keyboards.keyb_verfahren, lbVerfahren, null);
            tbZ11.SetProperties(Dataset.Field("Betriebsnummer"), 4u, Keyboards.keyb_betriebsnummer, lbBetriebsnummer, null);
            tbZ12.SetProperties(Dataset.Field("Bezogen_auf"), 4u, Keyboards.keyb_bezogen_auf, lbBezogen_auf, null);
            tbZ13.SetProperties(Dataset.Field("Waldort"), 8u, Keyboards.keyb_alpha, lbWaldort, null);
            tbL03.SetProperties(Dataset.Field("Flache"), 8u, Keyboards.keyb_num, lbFlache, null);
            tbZ14.SetProperties(Dataset.Field("Menge"), 8u, Keyboards.keyb_num, lbMenge, null);
            tbBemerkung.SetProperties(Dataset.Field("Bemerkung"), 8u, Keyboards.keyb_alpha, lbBemerkung, null);

            Globals.theApp.SetFontControls(Controls);

            // The form opens with the navigation keyboard. The hours box is the field that gets
            // focus after loading or saving.
            Keyboard = Keyboards.keyb_navigation;
            SelfCentralField = tbL02;

            // The dd.MM.yyyy pattern is required because btEnter_Click parses tbL01.Text by fixed
            // positions: characters 0–1 are the day, 3–4 the month and 6–9 the year.
            tbL01.CustomFormat = "dd.MM.yyyy";
        }

        /// <summary>
        /// While Calc_1 runs, insideCalcFunction is true, which lets the wage-type branch move
        /// focus and call ShowPage. Nested Calc_1 calls from elsewhere do not run with the flag
        /// set. Afterwards the first text box of exact type TextBoxDb is looked up among the
        /// controls of Globals.theApp.formDetail. It must be named "tbZ" plus two characters and be
        /// bound to lastField. Its dependent keyboards are then rebuilt.
        /// </summary>
        public override void Calc(string lastField)
        {
            insideCalcFunction = true;
            Calc_1(lastField);
            insideCalcFunction = false;
            foreach (Control cont in Globals.theApp.formDetail.Controls)
            {
                // The full-name comparison matches TextBoxDb exactly, not subclasses. The length 5
                // check keeps only names like "tbZ04", so the hours box tbL02 never triggers a
                // keyboard rebuild.
                if (cont.GetType().FullName == "Sense.Db.TextBoxDb" && cont.Name.StartsWith("tbZ") && cont.Name.Length == 5 && ((TextBoxDb)cont).DbField.Name == lastField)
                {
                    Inicialize_From_Book_Sub(cont);
                    break;
                }
            }
        }

        /// <summary>
        /// Order id that was in the order box before its latest change. Inicialize_From_Book_Sub
        /// uses it to skip unchanged orders and to find which fields the previous order had
        /// narrowed.
        /// </summary>
        long oldValueZ01;

        /// <summary>
        /// True only during Calc's own call of Calc_1; it gates the focus move in the wage-type
        /// branch.
        /// </summary>
        bool insideCalcFunction;


        /// <summary>
        /// Resolves the text of one lookup field against its reference list. It writes the
        /// description into the matching "_2" label and stores the found id in the text box Tag. An
        /// empty field stores 0, and Inicialize_From_Book_Sub reads that 0 as "nothing selected".
        /// Tags are cast back with (long), so they must always hold a boxed long or null.
        /// </summary>
        public void Calc_1(string lastField)
        {
            // Stays 0 when a field is empty, so every branch that stores lBookId in a Tag marks an
            // empty field with 0.
            long lBookId = 0;

            switch (lastField)
            {
                case "Auftrag":
                    if (tbZ01.Text.Trim().Length > 0)
                        tbZ01_2.Text = Globals.theApp.GetAuftragText(ref lBookId, tbZ01.Text, Globals.theApp.listAuftrag);       // (Auftrag)
                    else
                    {
                        // Whitespace-only input is normalised to an empty string.
                        tbZ01.Text = "";
                        tbZ01_2.Text = "";
                    }


                    // A null Tag means PresetFields just loaded a record. The first id is taken as
                    // the baseline without clearing anything, so the saved worker, machine and
                    // wage type of a loaded record stay as they are.
                    if (tbZ01.Tag == null)
                    {
                        tbZ01.Tag = lBookId;
                        oldValueZ01 = lBookId;
                    }
                    else
                    {
                        // A real order change clears wage type, worker and machine with their
                        // descriptions. It disables both worker and machine until a wage type is
                        // chosen again, and makes the wage-type box continue to the worker box.
                        if ((long)tbZ01.Tag != lBookId)
                        {
                            //tag not null and bookId != tag (!= oldValue )

                            oldValueZ01 = (long)tbZ01.Tag;
                            tbZ01.Tag = lBookId;

                            tbZ02.Page = 1;
                            tbZ02.Enabled = false;
                            // Page 128 is outside the 1/2/4/8 values given to the tab groups in
                            // the constructor.
                            tbZ03.Page = 128;
                            tbZ03.Enabled = false;

                            tbZ04.AfterInputField = tbZ02;

                            tbZ02.Text = "";
                            tbZ03.Text = "";
                            tbZ04.Text = "";
                            tbL02_2.Text = "";
                            tbZ03_2.Text = "";
                            tbZ04_2.Text = "";
                        }
                    }

                    break;




                case "Arbeiter":

                    // tbZ03_2 is the shared description label for worker and machine, so it is
                    // cleared only when both boxes are empty.
                    if (tbZ02.Text.Trim().Length <= 0)
                    {
                        tbZ02.Text = "";
                        if (tbZ02.Text.Trim().Length == 0 && tbZ03.Text.Trim().Length == 0)
                            tbZ03_2.Text = "";
                    }
                    else
                        tbZ03_2.Text = Globals.theApp.GetBookText(ref lBookId, tbZ02.Text, Globals.theApp.listArbeiter);

                    // The id is stored even for an empty box, where it is 0.
                    tbZ02.Tag = lBookId;

                    break;

                case "Maschine":
                    if (tbZ03.Text.Trim().Length <= 0)
                    {
                        tbZ03.Text = "";
                        if (tbZ02.Text.Trim().Length == 0 && tbZ03.Text.Trim().Length == 0)
                            tbZ03_2.Text = "";
                    }
                    else
                        tbZ03_2.Text = Globals.theApp.GetBookText(ref lBookId, tbZ03.Text, Globals.theApp.listMaschine);

                    // The machine branch writes into the same shared description label tbZ03_2 as
                    // the worker branch.
                    tbZ03.Tag = lBookId;
                    break;

                case "Lohnart":
                    // Reset to 0 first. Only a matching wage type below replaces it with its uID,
                    // so an unknown number leaves 0 and does not touch the labels.
                    tbZ04.Tag = lBookId;
                    // An empty wage type gives the same reset as an order change: worker and
                    // machine are cleared and disabled, and input continues to the worker box.
                    if (tbZ04.Text.Trim().Length <= 0)
                    {
                        tbZ02.Page = 1;
                        tbZ02.Enabled = false;
                        tbZ03.Page = 128;
                        tbZ03.Enabled = false;
                        tbZ04.AfterInputField = tbZ02;
                        tbZ04_2.Text = "";
                        tbL02_2.Text = "";
                        tbZ03_2.Text = "";
                        tbZ02.Text = "";
                        tbZ03.Text = "";
                    }
                    else
                    {
                        // The search ignores case; the break at the end of the match keeps the
                        // first matching entry.
                        foreach (Lohnart lohnart in Globals.theApp.listLohnart)
                        {
                            if (String.Compare(lohnart.uNumber, tbZ04.Text, true /*ignorecase*/) == 0)
                            {
                                // uZ03 == 1 makes the machine box the active one: the worker value
                                // is removed from the dataset and the box. Any other value makes
                                // the worker box active and clears the machine. For example, with
                                // uZ03 = 1 tbZ03 gets page 1 and is enabled, and tbZ02 gets page
                                // 128 and is disabled.
                                if (lohnart.uZ03 == 1)
                                {
                                    // The dataset field is cleared as well as the box, so the
                                    // inactive choice is not saved.
                                    Dataset.Field("Arbeiter").strVal = String.Empty;
                                    tbZ03.Page = 1;
                                    tbZ04.AfterInputField = tbZ03;

                                    tbZ02.Page = 128;
                                    tbZ02.Text = "";
                                }
                                else
                                {
                                    Dataset.Field("Maschine").strVal = String.Empty;
                                    tbZ02.Page = 1;
                                    tbZ04.AfterInputField = tbZ02;

                                    tbZ03.Page = 128;
                                    tbZ03.Text = "";
                                }

                                if (tbZ02.Text.Trim().Length == 0 && tbZ03.Text.Trim().Length == 0)
                                    tbZ03_2.Text = "";

                                // A box is enabled only when it is on page 1 and a wage type is
                                // entered.
                                tbZ03.Enabled = ((tbZ03.Page == 1) && (tbZ04.Text.Trim().Length > 0));
                                tbZ02.Enabled = ((tbZ02.Page == 1) && (tbZ04.Text.Trim().Length > 0));



                                // The wage type's uZ08 chooses a default cost type by uID.
                                // SetValue plus the nested Calc_1 refreshes tbZ08_2 and tbZ08.Tag,
                                // but it does not rebuild keyboards that depend on the cost type.
                                foreach (BookEx kostenart in Globals.theApp.listKostenart)
                                {
                                    if (kostenart.uID == lohnart.uZ08)
                                    {
                                        tbZ08.SetValue(kostenart.uNumber);
                                        Calc_1("Kostenart");
                                        break;
                                    }
                                }

                                tbZ04.Tag = lohnart.uID;
                                tbZ04_2.Text = lohnart.sName;
                                // The unit text comes from listEinheit through uZ15; btEnter_Click
                                // saves this label text as Einheit.
                                tbL02_2.Text = Globals.theApp.GetBookText_(lohnart.uZ15, Globals.theApp.listEinheit);


                                break;
                            }
                        }
                    }

                    // Only when called from Calc does input jump to the active worker or machine
                    // box and ShowPage run. PresetFields calls Calc("Lohnart") too, but then sets
                    // focus again at its end.
                    if (insideCalcFunction)
                    {
                        tbZ04.AfterInputField.Focus();
                        ShowPage();
                    }
                    break;


                case "Kostentrager":
                    // Same pattern as the other simple lookups: clear text and description when
                    // empty, else resolve by GetBookText, then store the id (0 when empty).
                    if (tbZ06.Text.Trim().Length <= 0)
                    {
                        tbZ06.Text = "";
                        tbZ06_2.Text = "";
                    }
                    else
                        tbZ06_2.Text = Globals.theApp.GetBookText(ref lBookId, tbZ06.Text, Globals.theApp.listKostentrager);

                    tbZ06.Tag = lBookId;
                    break;



                case "Tatigkeiten":
                    // Reset to 0, then replaced by the uID of the matching activity, if there is
                    // one.
                    tbZ07.Tag = lBookId;
                    if (tbZ07.Text.Trim().Length <= 0)
                    {
                        tbZ07_2.Text = "";
                        // tbZ14_2 shows the unit of the quantity, so it is cleared together with
                        // the activity.
                        tbZ14_2.Text = "";
                    }
                    else
                    {
                        // This loop has no break, so if several activities match, the settings of
                        // the last one stay.
                        foreach (Tatigkeiten tatigkeit in Globals.theApp.listTatigkeiten)
                        {
                            if (String.Compare(tatigkeit.uNumber, tbZ07.Text, true /*ignorecase*/) == 0)
                            {
                                // The activity decides whether quantity (uZ14) and area (uL03) may
                                // be entered; a disabled box is emptied so that no old value
                                // remains.
                                tbZ14.Enabled = (tatigkeit.uZ14 == 1);
                                if (!tbZ14.Enabled)
                                    tbZ14.Text = "";

                                tbL03.Enabled = (tatigkeit.uL03 == 1);
                                if (!tbL03.Enabled)
                                    tbL03.Text = "";

                                tbZ07.Tag = tatigkeit.uID;

                                // The quantity unit comes from listEinheit through the activity's
                                // uZ15.
                                tbZ14_2.Text = Globals.theApp.GetBookText_(tatigkeit.uZ15, Globals.theApp.listEinheit);
                                tbZ07_2.Text = tatigkeit.sName;
                            }
                        }
                    }

                    break;

                // Cost type, project, method, operation number and reference all follow one
                // pattern: normalise empty input, look the text up in the list for that field,
                // show the description and store the id.
                case "Kostenart":
                    if (tbZ08.Text.Trim().Length <= 0)
                    {
                        tbZ08.Text = "";
                        tbZ08_2.Text = "";
                    }
                    else
                        tbZ08_2.Text = Globals.theApp.GetBookText(ref lBookId, tbZ08.Text, Globals.theApp.listKostenart);

                    tbZ08.Tag = lBookId;
                    break;

                case "Projekt":
                    if (tbZ09.Text.Trim().Length <= 0)
                    {
                        tbZ09.Text = "";
                        tbZ09_2.Text = "";
                    }
                    else
                        tbZ09_2.Text = Globals.theApp.GetBookText(ref lBookId, tbZ09.Text, Globals.theApp.listProjekt);

                    tbZ09.Tag = lBookId;
                    break;

                case "Verfahren":
                    if (tbZ10.Text.Trim().Length <= 0)
                    {
                        tbZ10.Text = "";
                        tbZ10_2.Text = "";
                    }
                    else
                        tbZ10_2.Text = Globals.theApp.GetBookText(ref lBookId, tbZ10.Text, Globals.theApp.listVerfahren);

                    tbZ10.Tag = lBookId;
                    break;

                case "Betriebsnummer":
                    if (tbZ11.Text.Trim().Length <= 0)
                    {
                        tbZ11.Text = "";
                        tbZ11_2.Text = "";
                    }
                    else
                        tbZ11_2.Text = Globals.theApp.GetBookText(ref lBookId, tbZ11.Text, Globals.theApp.listBetriebsnummer);

                    tbZ11.Tag = lBookId;
                    break;

                case "Bezogen_auf":
                    if (tbZ12.Text.Trim().Length <= 0)
                    {
                        tbZ12.Text = "";
                        tbZ12_2.Text = "";
                    }
                    else
                        tbZ12_2.Text = Globals.theApp.GetBookText(ref lBookId, tbZ12.Text, Globals.theApp.listBezogen_auf);

                    tbZ12.Tag = lBookId;
                    break;
            }
        }


        /// <summary>
        /// base.InitDialog runs first. All keyboards are then reloaded from the full lists, which
        /// undoes any narrowing by an earlier order, and tab 0 is selected.
        /// </summary>
        public override void InitDialog()
        {
            base.InitDialog();
            InicializeKeyboards("", false);
            

            tabControl1.SelectedIndex = 0;
            tabControl1_SelectedIndexChanged(tabControl1, EventArgs.Empty);     // Mono raises no SelectedIndexChanged for the first tab
            // ID_File of -1 means a new entry is wanted. The last record, if there is one, is read
            // into the controls so the new entry starts from its values, and its identity goes
            // into ID_File. MoveNext then leaves the dataset past the end, where the new record is
            // written.
            if (Globals.ID_File == -1)
            {
                Dataset.MoveLast();
                if (!Dataset.Eof)
                {
                    Globals.ID_File = (long)Globals.theApp.dsManagment.Identity;
                    Read();
                    Dataset.MoveNext();
                }

                // The next id_file is the largest id_file in Weeks plus 1. It stays 0 when the
                // query returns no row or a null maximum.
                long id = 0;
                Temp1Dataset dsTemp = new Temp1Dataset();
                dsTemp.Reset(null);
                dsTemp.ExecSql("select max(id_file) as id_file from Weeks");
                dsTemp.MoveFirst();
                if (!dsTemp.Eof)
                {
                    if (dsTemp.Load("id_file").lVal != null)
                        id = (long)(dsTemp.Load("id_file").lVal) + 1;
                }

                // Still -1 means the dataset had no records: all fields are cleared and id_file,
                // week, type 2 and today's date in dd.MM.yyyy are set. Otherwise the values of the
                // last record are kept, with a new id_file, hours 0, and remark and reference
                // cleared.
                if (Globals.ID_File == -1)
                {
                    ClearFields();
                    Dataset.Field("id_file").lVal = id;
                    Dataset.Field("Week").lVal = Globals.theApp.formWeekList.getWeek();
                    Dataset.Field("DS_Typ").lVal = 2;
                    Dataset.Field("Datum").strVal = string.Format("{0:dd.MM.yyyy}", DateTime.Now);
                    PresetFields(true);
                }
                else
                {
                    Dataset.Field("id_file").lVal = id;
                    tbL02.SetValue(0);
                    tbBemerkung.SetValue("");
                    tbZ12.SetValue("");
                    PresetFields(false);
                }
            }
            else
            {
                // Linear scan from the first record for the identity in ID_File. If none matches,
                // the loop ends at Eof and Read is called there.
                Globals.theApp.dsManagment.MoveFirst();
                while (!Globals.theApp.dsManagment.Eof)
                {
                    long? idtst = Globals.theApp.dsManagment.Identity;
                    if ((idtst == Globals.ID_File) && (idtst != null))
                        break;

                    Globals.theApp.dsManagment.MoveNext();
                }

                Read();
                PresetFields(false);
            }
        }

        /// <summary>
        /// Fills lbPrevRecord with a summary of the record before the current position, or leaves
        /// it empty at Bof. It steps back one record, reads it, and steps forward again, so the
        /// caller's position is unchanged. Globals.theApp.dsManagment is the object the constructor
        /// assigned to Dataset, so both names refer to that one dataset.
        /// </summary>
        private void presetPrevRecord()
        {
            lbPrevRecord.Text = string.Empty;

            if (Dataset.Bof)
                return;

            Dataset.MovePrev();

            string sArtVergabe;

            long lBookId = 0;
            // The worker description is shown when the previous record has a worker, otherwise the
            // machine description.
            if (Globals.theApp.dsManagment.Load("Arbeiter").strVal != null && Globals.theApp.dsManagment.Load("Arbeiter").strVal.Length > 0)
                sArtVergabe = Globals.theApp.GetBookText(ref lBookId, Globals.theApp.dsManagment.Load("Arbeiter").strVal, Globals.theApp.listArbeiter);
            else
                sArtVergabe = Globals.theApp.GetBookText(ref lBookId, Globals.theApp.dsManagment.Load("Maschine").strVal, Globals.theApp.listMaschine);

            // Stunden is stored in hundredths, so a stored 750 is shown as 7.5.
            lbPrevRecord.Text = GlobalFunctions.getFormattedData(25, Dataset.Load("Datum").strVal, sArtVergabe, Dataset.Load("Stunden").lVal.Value / 100.0, Dataset.Load("Einheit").strVal);
            Dataset.MoveNext();
        }
        /// <summary>
        /// Puts the current record's values on screen. Datum is split at fixed positions, which
        /// means it must be in dd.MM.yyyy form: characters 0–1 are the day, 3–4 the month and 6–9
        /// the year.
        /// </summary>
        private void PresetFields(bool newRecord)
        {
            presetPrevRecord();
            string s = Dataset.Field("Datum").strVal;
            int year  = int.Parse(s.Substring(6, 4));
            int month = int.Parse(s.Substring(3, 2));
            int day   = int.Parse(s.Substring(0, 2));

            DateTime dt = new DateTime(year, month, day);
            tbL01.Value = dt;
            
            lbDayOfWeek.Text = GlobalFunctions.getDayOfWeek(s);


            // A null Tag makes the following Calc("Auftrag") take the baseline path, which does
            // not clear the loaded worker, machine and wage type.
            tbZ01.Tag = null;
            tbZ14_2.Text = "";

            // The order matters. Auftrag comes first to set the baseline, and Lohnart comes before
            // Arbeiter and Maschine because it chooses which of them is active. Lohnart also
            // writes its default cost type when it maps to one, which replaces the loaded
            // Kostenart before that field is resolved.
            Calc("Auftrag");
            Calc("Lohnart");
            Calc("Arbeiter");
            Calc("Maschine");
            Calc("Kostentrager");
            Calc("Tatigkeiten");
            Calc("Kostenart");
            Calc("Projekt");
            Calc("Verfahren");
            Calc("Betriebsnummer");
            Calc("Bezogen_auf");

            // Each Calc may have moved focus; the hours box takes it back at the end.
            SelfCentralField.Focus();
        }



        /// <summary>
        /// Checks run in a fixed order: worker or machine present, wage type present, hours
        /// non-zero, date in the selected week. Each failure shows a message, selects tab 0,
        /// focuses the field involved and returns without saving.
        /// </summary>
        public override void btEnter_Click(object sender, EventArgs e)
        {

            if (tbZ02.Text.Trim().Length == 0 && tbZ03.Text.Trim().Length == 0)
            {
                Globals.theApp.ShowMessageOk_withBeep(Globals.theApp.GetString("ArbeiterMaschineNotInputed"));
                tabControl1.SelectedIndex = 0;
                if (tbZ03.Enabled)
                    tbZ03.Focus();
                else
                    tbZ02.Focus();
                return;
            }
            if (tbZ04.Text.Trim().Length == 0)
            {
                Globals.theApp.ShowMessageOk_withBeep(Globals.theApp.GetString("LohnartNotInputed"));
                tabControl1.SelectedIndex = 0;
                tbZ04.Focus();
                return;
            }
            // float.Parse uses the current culture, so "0" and "0,0" both count as missing hours.
            if (tbL02.Text.Trim().Length == 0 || float.Parse(tbL02.Text) == 0.0)
            {

                Globals.theApp.ShowMessageOk_withBeep(string.Format(Globals.theApp.GetString("FieldNotInputed"), lbStunden.Text));
                tabControl1.SelectedIndex = 0;
                tbL02.Focus();
                return;
            }

            DateTime dt = new DateTime( int.Parse(tbL01.Text.Substring(6, 4)),
                                        int.Parse(tbL01.Text.Substring(3, 2)),
                                        int.Parse(tbL01.Text.Substring(0, 2))
                                        );

            // The date's week must equal the week chosen in the week list. In the message the week
            // value is read as text: its first four characters are the year and the next two the
            // week number.
            long aktWeek = Globals.theApp.GetWeek(dt);

            if (aktWeek != Globals.theApp.formWeekList.getWeek())
            {
                string s = string.Format("{0:G}", Globals.theApp.formWeekList.getWeek());
                Globals.theApp.ShowMessageOk(string.Format("Das Datum muss innerhalb der {0:G} ten Woche des Jahres {1:G} liegen!", s.Substring(4, 2), s.Substring(0, 4)));
                tabControl1.SelectedIndex = 0;
                tbL01.Focus();
                return;
            }



            // Each save writes a new GUID as 32 hex digits without hyphens (format "N").
            Dataset.Field("GUID").strVal = Guid.NewGuid().ToString("N");

            // The unit label shown beside the hours is stored as the record's unit.
            Dataset.Field("Einheit").strVal = tbL02_2.Text;


            Dataset.Field("Datum").strVal = tbL01.Text;


            // SaveDs writes the record. MoveNext then starts a forward search for the next record
            // of the same week, which becomes the record being edited.
            SaveDs();

            Dataset.MoveNext();

            Globals.ID_File = -1;
            while (!Dataset.Eof)
            {
                if (Dataset.Load("Week").lVal.Value == Globals.theApp.formWeekList.getWeek())
                {
                    Globals.ID_File = (long)Dataset.Identity;
                    Read();
                    tabControl1.SelectedIndex = 0;
                    PresetFields(false);
                    return;
                }
                Dataset.MoveNext();
            }

            // No later record of this week was found, so a new record is prepared after the last
            // one. Its id_file is the last id_file plus 1; it keeps the values just saved, with
            // hours 0 and remark and reference cleared.
            Dataset.MoveLast();
            long id = (long)Dataset.Load("id_file").lVal + 1;

            Dataset.MoveNext();
            presetPrevRecord();
            Dataset.Field("id_file").lVal = id;
            tbL02.SetValue(0);
            tbBemerkung.SetValue("");
            tbZ12.SetValue("");
            tabControl1.SelectedIndex = 0;
            SelfCentralField.Focus();
        }
        /// <summary>
        /// Returns to the week list without saving.
        /// </summary>
        public override void btClose_Click(object sender, EventArgs e)
        {
            Globals.theApp.SwitchToForm(Globals.theApp.formWeekList);
        }

        /// <summary>
        /// After the base delete, an empty wage type also disables the machine box, because no wage
        /// type means no active worker or machine choice.
        /// </summary>
        protected override void btDel_Click(object sender, EventArgs e)
        {
            base.btDel_Click(sender, e);
            if (tbZ04.Text.Length == 0)
                tbZ03.Enabled = false;
        }

        /// <summary>
        /// Toggles numeric input. Switching on remembers which direct child of the form has focus.
        /// Switching off does not call SetKeyboard; it moves focus to the date picker and then back
        /// to the remembered control, if any.
        /// </summary>
        public override void bt123_Click(object sender, EventArgs e)
        {
            if (ActKeyboard != Keyboards.keyb_num)
            {
                SetKeyboard(Keyboards.keyb_num);
                foreach (Control cont in Globals.theApp.formDetail.Controls)
                {
                    if (cont.Focused)
                    {
                        focusedControl = cont;
                        break;
                    }
                }
            }
            else
            {
                tbL01.Focus();
                if (focusedControl != null)
                    focusedControl.Focus();
            }
        }

        /// <summary>
        /// Focuses the first field of the new tab and shows only the description labels of that
        /// tab's fields. Fields of different tabs share screen positions, so labels of other tabs
        /// would overlap. Any index of 3 or higher is treated as tab 3.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    SelfCentralField.Focus();
                    break;
                case 1:
                    tbZ06.Focus();
                    break;
                case 2:
                    tbZ10.Focus();
                    break;
                default:
                    tbZ13.Focus();
                    break;
            }


            tbL01.Visible = (tabControl1.SelectedIndex == 0);
            lbDate.Visible = (tabControl1.SelectedIndex == 0);
            lbDayOfWeek.Visible = (tabControl1.SelectedIndex == 0);
            tbZ01_2.Visible = (tabControl1.SelectedIndex == 0);
            tbZ03_2.Visible = (tabControl1.SelectedIndex == 0);
            tbZ04_2.Visible = (tabControl1.SelectedIndex == 0);
            tbL02_2.Visible = (tabControl1.SelectedIndex == 0);

            tbZ06_2.Visible = (tabControl1.SelectedIndex == 1);
            tbZ07_2.Visible = (tabControl1.SelectedIndex == 1);
            tbZ08_2.Visible = (tabControl1.SelectedIndex == 1);
            tbZ09_2.Visible = (tabControl1.SelectedIndex == 1);

            tbZ10_2.Visible = (tabControl1.SelectedIndex == 2);
            tbZ11_2.Visible = (tabControl1.SelectedIndex == 2);
            tbZ12_2.Visible = (tabControl1.SelectedIndex == 2);

            lbL03_2.Visible = (tabControl1.SelectedIndex == 3);
            tbZ14_2.Visible = (tabControl1.SelectedIndex == 3);
        }


        #region Inicialize fields
        /// <summary>
        /// Loads the captions by their field codes through GetBookText. Worker and machine share
        /// one row, so both get the combined "Z02/Z03" caption. Any exception is logged and gives
        /// false.
        /// </summary>
        private bool InicializeLabels()
        {
            try
            {
                lbDate.Text = Globals.theApp.GetBookText("L01");
                lbAuftrag.Text = Globals.theApp.GetBookText("Z01");
                lbArbeiter.Text = Globals.theApp.GetBookText("Z02") + '/' + Globals.theApp.GetBookText("Z03");
                lbMaschine.Text = lbArbeiter.Text;
                lbLohnart.Text = Globals.theApp.GetBookText("Z04");
                lbStunden.Text = Globals.theApp.GetBookText("L02");
                lbKostentrager.Text = Globals.theApp.GetBookText("Z06");
                lbTatigkeiten.Text = Globals.theApp.GetBookText("Z07");
                lbKostenart.Text = Globals.theApp.GetBookText("Z08");
                lbProjekt.Text = Globals.theApp.GetBookText("Z09");
                lbVerfahren.Text = Globals.theApp.GetBookText("Z10");
                lbBetriebsnummer.Text = Globals.theApp.GetBookText("Z11");
                lbBezogen_auf.Text = Globals.theApp.GetBookText("Z12");
                lbWaldort.Text = Globals.theApp.GetBookText("Z13");
                lbFlache.Text = Globals.theApp.GetBookText("L03");
                lbMenge.Text = Globals.theApp.GetBookText("Z14");
            }
            catch (Exception e)
            {
                Globals.theApp.WriteToLogFile("InicializeLabels() ", e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Empties the name array s and the id array u, then empties the text box keyboard, clears
        /// the box and runs Calc_1, which blanks the description and sets Tag to 0. The statements
        /// in the second loop run once for each entry of text_array, so with an empty text_array
        /// the box is left untouched.
        /// </summary>
        private void InitializeKeyboardEmpty(string[] s, long[] u, TextBoxDb dbTextBox, string sName)
        {
            for (int uu = 0; uu < u.GetLength(0); uu++)
            {
                s[uu] = "";
                u[uu] = 0;
            }

            for (int i = 0; i < dbTextBox.Keyboard.text_array.Length; i++)
            {
                dbTextBox.Keyboard.text_array[i] = "";
                dbTextBox.Keyboard.tot_pages = 0;
                dbTextBox.Keyboard.act_page = 1;

                dbTextBox.Text = "";
                Calc_1(sName);
            }
        }

        /// <summary>
        /// Same as the overload above for reference lists whose ids are held as strings.
        /// </summary>
        private void InitializeKeyboardEmpty(string[] s, string[] u, TextBoxDb dbTextBox, string sName)
        {
            for (int uu = 0; uu < u.GetLength(0); uu++)
            {
                s[uu] = "";
                u[uu] = "";
            }

            for (int i = 0; i < dbTextBox.Keyboard.text_array.Length; i++)
            {
                dbTextBox.Keyboard.text_array[i] = "";
                dbTextBox.Keyboard.tot_pages = 0;
                dbTextBox.Keyboard.act_page = 1;

                dbTextBox.Text = "";
                Calc_1(sName);
            }
        }

        /// <summary>
        /// An empty sField works on every lookup box from Z01 to Z13; a control name such as
        /// "tbZ07" works on just that box. bInitEmpty true empties the keyboard, while false fills
        /// it with the full reference list. Any exception is logged and gives false.
        /// </summary>
        private bool InicializeKeyboards(string sField, bool bInitEmpty)
        {
            try
            {

            if (sField.Length == 0 || sField == "tbZ01")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sAuftrag, Globals.uAuftrag, tbZ01, "Auftrag");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listAuftrag, Globals.sAuftrag, Globals.uAuftrag, Keyboards.keyb_auftrag);
            }

            if (sField.Length == 0 || sField == "tbZ02")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sArbeiter, Globals.uArbeiter, tbZ02, "Arbeiter");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listArbeiter, Globals.sArbeiter, Globals.uArbeiter, Keyboards.keyb_arbeiter);
            }

            if (sField.Length == 0 || sField == "tbZ03")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sMaschine, Globals.uMaschine, tbZ03, "Maschine");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listMaschine, Globals.sMaschine, Globals.uMaschine, Keyboards.keyb_maschine);

            }

            if (sField.Length == 0 || sField == "tbZ04")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sLohnart, Globals.uLohnart, tbZ04, "Lohnart");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listLohnart, Globals.sLohnart, Globals.uLohnart, Keyboards.keyb_lohnart);

            }

            if (sField.Length == 0 || sField == "tbZ06")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sKostentrager, Globals.uKostentrager, tbZ06, "Kostentrager");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listKostentrager, Globals.sKostentrager, Globals.uKostentrager, Keyboards.keyb_kostentrager);

            }

            if (sField.Length == 0 || sField == "tbZ07")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sTatigkeiten, Globals.uTatigkeiten, tbZ07, "Tatigkeiten");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listTatigkeiten, Globals.sTatigkeiten, Globals.uTatigkeiten, Keyboards.keyb_tatigkeiten);

            }

            if (sField.Length == 0 || sField == "tbZ08")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sKostenart, Globals.uKostenart, tbZ08, "Kostenart");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listKostenart, Globals.sKostenart, Globals.uKostenart, Keyboards.keyb_kostenart);

            }

            if (sField.Length == 0 || sField == "tbZ09")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sProjekt, Globals.uProjekt, tbZ09, "Projekt");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listProjekt, Globals.sProjekt, Globals.uProjekt, Keyboards.keyb_projekt);

            }

            if (sField.Length == 0 || sField == "tbZ10")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sVerfahren, Globals.uVerfahren, tbZ10, "Verfahren");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listVerfahren, Globals.sVerfahren, Globals.uVerfahren, Keyboards.keyb_verfahren);

            }

            if (sField.Length == 0 || sField == "tbZ11")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sBetriebsnummer, Globals.uBetriebsnummer, tbZ11, "Betriebsnummer");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listBetriebsnummer, Globals.sBetriebsnummer, Globals.uBetriebsnummer, Keyboards.keyb_betriebsnummer);

            }

            if (sField.Length == 0 || sField == "tbZ12")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sBezogen_auf, Globals.uBezogen_auf, tbZ12, "Bezogen_auf");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listBezogen_auf, Globals.sBezogen_auf, Globals.uBezogen_auf, Keyboards.keyb_bezogen_auf);

            }

            if (sField.Length == 0 || sField == "tbZ13")
            {
                if (bInitEmpty)
                    InitializeKeyboardEmpty(Globals.sWaldort, Globals.uWaldort, tbZ13, "Waldort");
                else
                    Globals.theApp.SetKeyboardValues(Globals.theApp.listWaldort, Globals.sWaldort, Globals.uWaldort, Keyboards.keyb_waldort);

            }

            }
            catch (Exception e)
            {
                Globals.theApp.WriteToLogFile("InicializeKeyboards() ", e);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Both steps always run; the result is true only when both succeed.
        /// </summary>
        public bool Inicialize_From_Book()
        {
            bool bRet = true;

            if (!InicializeLabels())
                bRet = false;

            if (!InicializeKeyboards("", false))
                bRet = false;
            
            return bRet;
        }

        /// <summary>
        /// Narrows or restores keyboards after a lookup box changed. Two sources give allowed
        /// values: the current order's List entries (field code sDS, id uID), and MTM_Presets,
        /// which tie an id in field sKey1 to an allowed id uID2 in field sKey2. kv collects (code,
        /// id) pairs, and DS_changed the codes whose keyboards are rebuilt from kv. Keyboard2init
        /// holds the preset target fields to reset, and ClearControls the fields narrowed by
        /// orders, which are restored when the changed box is empty.
        /// </summary>
        public void Inicialize_From_Book_Sub(Control textboxChanged)
        {
            Collection<keyboardValue> kv = new Collection<keyboardValue>();
            Collection<string>  DS_changed = new Collection<string>();
            Collection<string>  Keyboard2init = new Collection<string>();
            Collection<string> ClearControls = new Collection<string>();
            
            // Stays a blank Auftrag when no order matches. Its List is checked for null before the
            // preset step below reads it.
            Auftrag auftr = new Auftrag();

            // If the order box still holds the id it had before, the rebuild is skipped.
            if (textboxChanged.Name == "tbZ01" && oldValueZ01 == (long)tbZ01.Tag) return;


            // Every order is visited. The one whose uID matches tbZ01.Tag adds its allowed values
            // to kv and its field codes to DS_changed.
            foreach (Auftrag auftrag in Globals.theApp.listAuftrag)
            {
                if ((long)tbZ01.Tag == auftrag.uID)
                {
                    auftr = auftrag;
                    foreach (AuftragList auftragList in auftrag.List)
                    {
                        if (!DS_changed.Contains(auftragList.sDS))
                            DS_changed.Add(auftragList.sDS);

                        keyboardValue kc;
                        kc.ds = auftragList.sDS;
                        kc.value  = auftragList.uID;

                        kv.Add(kc);
                    }
                }
                // Only for a change in the order box. The previous order's fields are reloaded
                // right away with full lists. The fields of every other order, the current one
                // included, go to ClearControls.
                if (textboxChanged.Name == "tbZ01")
                {
                    // only for TextBox Auftrag!


                    if (oldValueZ01 == auftrag.uID) // textboxChanged changes from e.g Geb-1-Prod to Auftrag xy
                    {
                        // get list with DS to reinit after
                        Collection<string> list = new Collection<string>();

                        foreach (AuftragList auftragList in auftrag.List)
                        {
                            if (!list.Contains(auftragList.sDS))
                                list.Add(auftragList.sDS);
                        }

                        // make a reinit on changed DS from Auftrag
                        foreach (string ds in list)
                        {
                            // "tb" plus the field code is the control name, so code "Z07" gives
                            // "tbZ07".
                            InicializeKeyboards("tb" + ds, false);
                        }
                        continue;
                    }
                        // get list with DS to reinit after
                        foreach (AuftragList auftragList in auftrag.List)
                        {
                            if (!ClearControls.Contains(auftragList.sDS))
                                ClearControls.Add(auftragList.sDS);
                        }
                }
            }
            
           
 

            // A preset applies when its sKey1 names the changed box; for example sKey1 "Z04"
            // applies when tbZ04 changed. When no order is set (Tag 0), preset target fields are
            // removed from ClearControls, so they are not restored twice.
            foreach (MTM_Presets preset in Globals.theApp.listMTM_Presets)
            {
                if ((long)tbZ01.Tag == 0 && ClearControls.Contains(preset.sKey2))
                    ClearControls.Remove(preset.sKey2);

                if ("tb" + preset.sKey1 == textboxChanged.Name)
                {
                    bool bIgnore = false;

                    // Target fields that the current order already restricts are left to the
                    // order; presets do not touch them.
                    if (auftr.List != null)
                    {
                        foreach (AuftragList auftragList in auftr.List)
                        {
                            if (preset.sKey2 == auftragList.sDS)
                            {
                                bIgnore = true;
                                break;
                            }
                        }
                    }

                    if (!bIgnore)
                    {
                        // Every preset target of the changed box is reset, but only presets whose
                        // uID1 equals the id now in the box add allowed values.
                        if (!Keyboard2init.Contains(preset.sKey2))
                            Keyboard2init.Add(preset.sKey2);

                        // just for the currenct textbox

                        if (textboxChanged.Tag != null && (long)textboxChanged.Tag == preset.uID1)
                        {
                            if (!DS_changed.Contains(preset.sKey2))
                                DS_changed.Add(preset.sKey2);

                            keyboardValue kc;
                            kc.ds = preset.sKey2;
                            kc.value = preset.uID2;

                            kv.Add(kc);
                        }
                    }
                }
            }


            // Tag 0 means the changed box is empty or its value was not found: preset targets and
            // order-cleared fields get their full lists back. Otherwise the preset targets are
            // emptied first, so the loop below leaves them holding only the preset values.
            if (textboxChanged.Tag != null && (long)textboxChanged.Tag == 0)
            {
                foreach (string tt in Keyboard2init)
                {
                    InicializeKeyboards("tb" + tt, false);
                }
                foreach (string tt in ClearControls)
                {
                    InicializeKeyboards("tb" + tt, false);
                }

            }
            else
            {
                foreach (string tt in Keyboard2init)
                {
                    InicializeKeyboards("tb" + tt, true);
                }
            }

            // For each code with collected values, the text box and its "_2" label are found by
            // name, and the keyboard is filled from that code's pairs only. This happens only when
            // the changed box holds a non-zero id.
            foreach (string tt in DS_changed)
            {
                Control tb, label;

                tb = null;
                label = null;
                foreach (Control contr in Globals.theApp.formDetail.Controls)
                {
                    if (contr.Name == "tb" + tt)
                        tb = contr;

                    if (contr.Name == "tb" + tt + "_2")
                        label = contr;

                    // Stop searching once both controls are found.
                    if (tb != null && label != null)
                        break;
                }

                if (textboxChanged.Tag != null && (long)textboxChanged.Tag != 0)
                {
                    Collection<keyboardValue> kvv = new Collection<keyboardValue>();

                    foreach (keyboardValue kk in kv)
                    {
                        if (kk.ds == tt)
                            kvv.Add(kk);
                    }

                    // For Z01, Z04 and Z07 no reference list is passed, only the collected values.
                    switch (tt)
                    {
                        case "Z01":
                            Globals.theApp.SetKeyboardValues(null, kvv, Globals.sAuftrag, Globals.uAuftrag, (TextBoxDb)tb, label);
                            break;
                        case "Z02":
                            Globals.theApp.SetKeyboardValues(Globals.theApp.listArbeiter, kvv, Globals.sArbeiter, Globals.uArbeiter, (TextBoxDb)tb, label);
                            break;
                        case "Z03":
                            Globals.theApp.SetKeyboardValues(Globals.theApp.listMaschine, kvv, Globals.sMaschine, Globals.uMaschine, (TextBoxDb)tb, label);
                            break;
                        case "Z04":
                            Globals.theApp.SetKeyboardValues(null, kvv, Globals.sLohnart, Globals.uLohnart, (TextBoxDb)tb, label);
                            break;
                        case "Z06":
                            Globals.theApp.SetKeyboardValues(Globals.theApp.listKostentrager, kvv, Globals.sKostentrager, Globals.uKostentrager, (TextBoxDb)tb, label);
                            break;
                        case "Z07":
                            Globals.theApp.SetKeyboardValues(null, kvv, Globals.sTatigkeiten, Globals.uTatigkeiten, (TextBoxDb)tb, label);
                            break;
                        case "Z08":
                            Globals.theApp.SetKeyboardValues(Globals.theApp.listKostenart, kvv, Globals.sKostenart, Globals.uKostenart, (TextBoxDb)tb, label);
                            break;
                        case "Z09":
                            Globals.theApp.SetKeyboardValues(Globals.theApp.listProjekt, kvv, Globals.sProjekt, Globals.uProjekt, (TextBoxDb)tb, label);
                            break;
                        case "Z10":
                            Globals.theApp.SetKeyboardValues(Globals.theApp.listVerfahren, kvv, Globals.sVerfahren, Globals.uVerfahren, (TextBoxDb)tb, label);
                            break;
                        case "Z11":
                            Globals.theApp.SetKeyboardValues(Globals.theApp.listBetriebsnummer, kvv, Globals.sBetriebsnummer, Globals.uBetriebsnummer, (TextBoxDb)tb, label);
                            break;
                        case "Z12":
                            Globals.theApp.SetKeyboardValues(Globals.theApp.listBezogen_auf, kvv, Globals.sBezogen_auf, Globals.uBezogen_auf, (TextBoxDb)tb, label);
                            break;
                    }
                    // Calc_1 checks the box's current text against the new values and refreshes
                    // its description and Tag.
                    Calc_1(((TextBoxDb)tb).DbField.Name);
                }
            }
        }

        #endregion

        /// <summary>
        /// Switches to the alphabetic keyboard unless it is already active.
        /// </summary>
        private void btABC_Click(object sender, System.EventArgs e)
        {
            if (ActKeyboard != Keyboards.keyb_alpha)
            {
                SetKeyboard(Keyboards.keyb_alpha);
            }
        }

        /// <summary>
        /// Switches to the special-characters keyboard unless it is already active.
        /// </summary>
        private void btChars_Click(object sender, System.EventArgs e)
        {
            if (ActKeyboard != Keyboards.keyb_chars)
            {
                SetKeyboard(Keyboards.keyb_chars);
            }
        }

        /// <summary>
        /// The date picker always uses the numeric keyboard.
        /// </summary>
        private void tbL01_GotFocus(object sender, EventArgs e)
        {
            if (ActKeyboard != Keyboards.keyb_num)
                SetKeyboard(Keyboards.keyb_num);
        }

        private void tbL01_ValueChanged(object sender, EventArgs e)
        {
            // tbL01.Text is in dd.MM.yyyy form because of the CustomFormat set in the constructor,
            // the same form as the Datum string that PresetFields passes.
            lbDayOfWeek.Text = GlobalFunctions.getDayOfWeek(tbL01.Text);
        }

        private void FormDetail_KeyUp(object sender, KeyEventArgs e)
        {
            // F1 and F2 step through the four tabs and wrap around: F1 on tab 0 goes to tab 3, and
            // F2 on tab 3 goes to tab 0. Each change raises SelectedIndexChanged, which moves
            // focus and switches the description labels.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    if (tabControl1.SelectedIndex > 0)
                        tabControl1.SelectedIndex--;
                    else
                        tabControl1.SelectedIndex = 3;
                    break;
                case Keys.F2:
                    if (tabControl1.SelectedIndex < 3)
                        tabControl1.SelectedIndex++;
                    else
                        tabControl1.SelectedIndex = 0;
                    break;
            }
        }

        #region Generated by designer
        /// <summary>
        /// Cleanup whatever is necessary when we are done.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, before the base class
            // releases its own resources.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lbDate = new System.Windows.Forms.Label();
            this.lbAuftrag = new System.Windows.Forms.Label();
            this.lbMaschine = new System.Windows.Forms.Label();
            this.lbLohnart = new System.Windows.Forms.Label();
            this.lbStunden = new System.Windows.Forms.Label();
            this.lbKostentrager = new System.Windows.Forms.Label();
            this.lbTatigkeiten = new System.Windows.Forms.Label();
            this.lbKostenart = new System.Windows.Forms.Label();
            this.lbProjekt = new System.Windows.Forms.Label();
            this.lbVerfahren = new System.Windows.Forms.Label();
            this.lbBetriebsnummer = new System.Windows.Forms.Label();
            this.lbBezogen_auf = new System.Windows.Forms.Label();
            this.lbWaldort = new System.Windows.Forms.Label();
            this.lbFlache = new System.Windows.Forms.Label();
            this.lbMenge = new System.Windows.Forms.Label();
            this.lbBemerkung = new System.Windows.Forms.Label();
            this.tbL01 = new System.Windows.Forms.DateTimePicker();
            this.tbZ01 = new Sense.Db.TextBoxDb();
            this.tbZ06 = new Sense.Db.TextBoxDb();
            this.tbZ13 = new Sense.Db.TextBoxDb();
            this.tbZ03 = new Sense.Db.TextBoxDb();
            this.tbZ04 = new Sense.Db.TextBoxDb();
            this.tbL02 = new Sense.Db.TextBoxDb();
            this.tbZ07 = new Sense.Db.TextBoxDb();
            this.tbZ08 = new Sense.Db.TextBoxDb();
            this.tbZ09 = new Sense.Db.TextBoxDb();
            this.tbZ10 = new Sense.Db.TextBoxDb();
            this.tbZ11 = new Sense.Db.TextBoxDb();
            this.tbZ12 = new Sense.Db.TextBoxDb();
            this.tbL03 = new Sense.Db.TextBoxDb();
            this.tbZ14 = new Sense.Db.TextBoxDb();
            this.tbBemerkung = new Sense.Db.TextBoxDb();
            this.tbZ01_2 = new System.Windows.Forms.Label();
            this.tbZ03_2 = new System.Windows.Forms.Label();
            this.tbZ04_2 = new System.Windows.Forms.Label();
            this.tbL02_2 = new System.Windows.Forms.Label();
            this.tbZ06_2 = new System.Windows.Forms.Label();
            this.tbZ07_2 = new System.Windows.Forms.Label();
            this.tbZ08_2 = new System.Windows.Forms.Label();
            this.tbZ09_2 = new System.Windows.Forms.Label();
            this.tbZ10_2 = new System.Windows.Forms.Label();
            this.tbZ11_2 = new System.Windows.Forms.Label();
            this.tbZ12_2 = new System.Windows.Forms.Label();
            this.lbL03_2 = new System.Windows.Forms.Label();
            this.tbZ14_2 = new System.Windows.Forms.Label();
            this.btABC = new Sense.Forms.ButtonKeyb();
            this.btChars = new Sense.Forms.ButtonKeyb();
            this.lbDayOfWeek = new System.Windows.Forms.Label();
            this.lbPrevRecord = new System.Windows.Forms.Label();
            this.tbZ02 = new Sense.Db.TextBoxDb();
            this.lbArbeiter = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btEnter
            // 
            this.btEnter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(254, 20);
            this.tabControl1.TabIndex = 14;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(254, 0);
            this.tabPage1.Text = "Allg.";
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(246, 0);
            this.tabPage2.Text = "Betr.1";
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(246, 0);
            this.tabPage3.Text = "Betr.2";
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(0, 0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(246, 0);
            this.tabPage4.Text = "Sonst.";
            // 
            // lbDate
            // 
            this.lbDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbDate.Location = new System.Drawing.Point(0, 32);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(100, 20);
            this.lbDate.Text = "Datum";
            // 
            // lbAuftrag
            // 
            this.lbAuftrag.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbAuftrag.Location = new System.Drawing.Point(0, 48);
            this.lbAuftrag.Name = "lbAuftrag";
            this.lbAuftrag.Size = new System.Drawing.Size(100, 20);
            this.lbAuftrag.Text = "Auftrag";
            // 
            // lbMaschine
            // 
            this.lbMaschine.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbMaschine.Location = new System.Drawing.Point(0, 88);
            this.lbMaschine.Name = "lbMaschine";
            this.lbMaschine.Size = new System.Drawing.Size(100, 20);
            this.lbMaschine.Text = "Maschine";
            // 
            // lbLohnart
            // 
            this.lbLohnart.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbLohnart.Location = new System.Drawing.Point(0, 108);
            this.lbLohnart.Name = "lbLohnart";
            this.lbLohnart.Size = new System.Drawing.Size(100, 20);
            this.lbLohnart.Text = "Lohnart";
            // 
            // lbStunden
            // 
            this.lbStunden.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbStunden.Location = new System.Drawing.Point(0, 128);
            this.lbStunden.Name = "lbStunden";
            this.lbStunden.Size = new System.Drawing.Size(100, 20);
            this.lbStunden.Text = "Stunden/Mengen";
            // 
            // lbKostentrager
            // 
            this.lbKostentrager.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbKostentrager.Location = new System.Drawing.Point(0, 148);
            this.lbKostentrager.Name = "lbKostentrager";
            this.lbKostentrager.Size = new System.Drawing.Size(100, 20);
            this.lbKostentrager.Text = "Kostentrager";
            // 
            // lbTatigkeiten
            // 
            this.lbTatigkeiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbTatigkeiten.Location = new System.Drawing.Point(0, 168);
            this.lbTatigkeiten.Name = "lbTatigkeiten";
            this.lbTatigkeiten.Size = new System.Drawing.Size(100, 20);
            this.lbTatigkeiten.Text = "Tatigkeiten";
            // 
            // lbKostenart
            // 
            this.lbKostenart.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbKostenart.Location = new System.Drawing.Point(0, 188);
            this.lbKostenart.Name = "lbKostenart";
            this.lbKostenart.Size = new System.Drawing.Size(100, 20);
            this.lbKostenart.Text = "Kostenart";
            // 
            // lbProjekt
            // 
            this.lbProjekt.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbProjekt.Location = new System.Drawing.Point(0, 208);
            this.lbProjekt.Name = "lbProjekt";
            this.lbProjekt.Size = new System.Drawing.Size(100, 20);
            this.lbProjekt.Text = "Projekt";
            // 
            // lbVerfahren
            // 
            this.lbVerfahren.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbVerfahren.Location = new System.Drawing.Point(0, 227);
            this.lbVerfahren.Name = "lbVerfahren";
            this.lbVerfahren.Size = new System.Drawing.Size(100, 20);
            this.lbVerfahren.Text = "Verfahren";
            // 
            // lbBetriebsnummer
            // 
            this.lbBetriebsnummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbBetriebsnummer.Location = new System.Drawing.Point(0, 247);
            this.lbBetriebsnummer.Name = "lbBetriebsnummer";
            this.lbBetriebsnummer.Size = new System.Drawing.Size(100, 20);
            this.lbBetriebsnummer.Text = "Betriebsnummer";
            // 
            // lbBezogen_auf
            // 
            this.lbBezogen_auf.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbBezogen_auf.Location = new System.Drawing.Point(0, 263);
            this.lbBezogen_auf.Name = "lbBezogen_auf";
            this.lbBezogen_auf.Size = new System.Drawing.Size(100, 20);
            this.lbBezogen_auf.Text = "Bezogen_auf";
            // 
            // lbWaldort
            // 
            this.lbWaldort.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbWaldort.Location = new System.Drawing.Point(0, 282);
            this.lbWaldort.Name = "lbWaldort";
            this.lbWaldort.Size = new System.Drawing.Size(100, 20);
            this.lbWaldort.Text = "Waldort";
            // 
            // lbFlache
            // 
            this.lbFlache.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbFlache.Location = new System.Drawing.Point(0, 302);
            this.lbFlache.Name = "lbFlache";
            this.lbFlache.Size = new System.Drawing.Size(100, 20);
            this.lbFlache.Text = "Flache";
            // 
            // lbMenge
            // 
            this.lbMenge.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Bold);
            this.lbMenge.Location = new System.Drawing.Point(152, 169);
            this.lbMenge.Name = "lbMenge";
            this.lbMenge.Size = new System.Drawing.Size(100, 20);
            this.lbMenge.Text = "Menge";
            // 
            // lbBemerkung
            // 
            this.lbBemerkung.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.lbBemerkung.Location = new System.Drawing.Point(0, 313);
            this.lbBemerkung.Name = "lbBemerkung";
            this.lbBemerkung.Size = new System.Drawing.Size(64, 20);
            this.lbBemerkung.Text = "Bemerkung";
            // 
            // tbL01
            // 
            this.tbL01.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbL01.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbL01.Location = new System.Drawing.Point(100, 32);
            this.tbL01.Name = "tbL01";
            this.tbL01.Size = new System.Drawing.Size(100, 20);
            this.tbL01.TabIndex = 21;
            this.tbL01.ValueChanged += new System.EventHandler(this.tbL01_ValueChanged);
            this.tbL01.GotFocus += new System.EventHandler(this.tbL01_GotFocus);
            // 
            // tbZ01
            // 
            this.tbZ01.AfterInputField = null;
            this.tbZ01.Caret = 0;
            this.tbZ01.DbField = null;
            this.tbZ01.DecimalPlaces = 0;
            this.tbZ01.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ01.Keyboard = null;
            this.tbZ01.Label = null;
            this.tbZ01.LengthFieldDecimals = 1;
            this.tbZ01.Location = new System.Drawing.Point(100, 48);
            this.tbZ01.Name = "tbZ01";
            this.tbZ01.Page = ((uint)(0u));
            this.tbZ01.Size = new System.Drawing.Size(48, 19);
            this.tbZ01.TabIndex = 22;
            this.tbZ01.TabStop = false;
            this.tbZ01.Text = "Auftrag";
            this.tbZ01.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ06
            // 
            this.tbZ06.AfterInputField = null;
            this.tbZ06.Caret = 0;
            this.tbZ06.DbField = null;
            this.tbZ06.DecimalPlaces = 0;
            this.tbZ06.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ06.Keyboard = null;
            this.tbZ06.Label = null;
            this.tbZ06.LengthFieldDecimals = 1;
            this.tbZ06.Location = new System.Drawing.Point(100, 148);
            this.tbZ06.Name = "tbZ06";
            this.tbZ06.Page = ((uint)(0u));
            this.tbZ06.Size = new System.Drawing.Size(48, 19);
            this.tbZ06.TabIndex = 15;
            this.tbZ06.TabStop = false;
            this.tbZ06.Text = "Kostentrager";
            this.tbZ06.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ13
            // 
            this.tbZ13.AfterInputField = null;
            this.tbZ13.Caret = 0;
            this.tbZ13.DbField = null;
            this.tbZ13.DecimalPlaces = 0;
            this.tbZ13.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ13.Keyboard = null;
            this.tbZ13.Label = null;
            this.tbZ13.LengthFieldDecimals = 1;
            this.tbZ13.Location = new System.Drawing.Point(100, 282);
            this.tbZ13.Name = "tbZ13";
            this.tbZ13.Page = ((uint)(0u));
            this.tbZ13.Size = new System.Drawing.Size(124, 19);
            this.tbZ13.TabIndex = 17;
            this.tbZ13.TabStop = false;
            this.tbZ13.Text = "Waldort";
            this.tbZ13.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ03
            // 
            this.tbZ03.AfterInputField = null;
            this.tbZ03.Caret = 0;
            this.tbZ03.DbField = null;
            this.tbZ03.DecimalPlaces = 0;
            this.tbZ03.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ03.Keyboard = null;
            this.tbZ03.Label = null;
            this.tbZ03.LengthFieldDecimals = 1;
            this.tbZ03.Location = new System.Drawing.Point(100, 88);
            this.tbZ03.Name = "tbZ03";
            this.tbZ03.Page = ((uint)(0u));
            this.tbZ03.Size = new System.Drawing.Size(48, 19);
            this.tbZ03.TabIndex = 25;
            this.tbZ03.TabStop = false;
            this.tbZ03.Text = "Maschine";
            this.tbZ03.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ04
            // 
            this.tbZ04.AfterInputField = null;
            this.tbZ04.Caret = 0;
            this.tbZ04.DbField = null;
            this.tbZ04.DecimalPlaces = 0;
            this.tbZ04.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ04.Keyboard = null;
            this.tbZ04.Label = null;
            this.tbZ04.LengthFieldDecimals = 1;
            this.tbZ04.Location = new System.Drawing.Point(100, 108);
            this.tbZ04.Name = "tbZ04";
            this.tbZ04.Page = ((uint)(0u));
            this.tbZ04.Size = new System.Drawing.Size(48, 19);
            this.tbZ04.TabIndex = 23;
            this.tbZ04.TabStop = false;
            this.tbZ04.Text = "Lohnart";
            this.tbZ04.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbL02
            // 
            this.tbL02.AfterInputField = null;
            this.tbL02.Caret = 0;
            this.tbL02.DbField = null;
            this.tbL02.DecimalPlaces = 0;
            this.tbL02.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular);
            this.tbL02.Keyboard = null;
            this.tbL02.Label = null;
            this.tbL02.LengthFieldDecimals = 1;
            this.tbL02.Location = new System.Drawing.Point(100, 128);
            this.tbL02.Name = "tbL02";
            this.tbL02.Page = ((uint)(0u));
            this.tbL02.Size = new System.Drawing.Size(48, 19);
            this.tbL02.TabIndex = 26;
            this.tbL02.TabStop = false;
            this.tbL02.Text = "Stunden";
            this.tbL02.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ07
            // 
            this.tbZ07.AfterInputField = null;
            this.tbZ07.Caret = 0;
            this.tbZ07.DbField = null;
            this.tbZ07.DecimalPlaces = 0;
            this.tbZ07.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ07.Keyboard = null;
            this.tbZ07.Label = null;
            this.tbZ07.LengthFieldDecimals = 1;
            this.tbZ07.Location = new System.Drawing.Point(100, 165);
            this.tbZ07.Name = "tbZ07";
            this.tbZ07.Page = ((uint)(0u));
            this.tbZ07.Size = new System.Drawing.Size(48, 19);
            this.tbZ07.TabIndex = 36;
            this.tbZ07.TabStop = false;
            this.tbZ07.Text = "Tatigkeiten";
            this.tbZ07.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ08
            // 
            this.tbZ08.AfterInputField = null;
            this.tbZ08.Caret = 0;
            this.tbZ08.DbField = null;
            this.tbZ08.DecimalPlaces = 0;
            this.tbZ08.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ08.Keyboard = null;
            this.tbZ08.Label = null;
            this.tbZ08.LengthFieldDecimals = 1;
            this.tbZ08.Location = new System.Drawing.Point(100, 184);
            this.tbZ08.Name = "tbZ08";
            this.tbZ08.Page = ((uint)(0u));
            this.tbZ08.Size = new System.Drawing.Size(48, 19);
            this.tbZ08.TabIndex = 37;
            this.tbZ08.TabStop = false;
            this.tbZ08.Text = "Kostenart";
            this.tbZ08.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ09
            // 
            this.tbZ09.AfterInputField = null;
            this.tbZ09.Caret = 0;
            this.tbZ09.DbField = null;
            this.tbZ09.DecimalPlaces = 0;
            this.tbZ09.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ09.Keyboard = null;
            this.tbZ09.Label = null;
            this.tbZ09.LengthFieldDecimals = 1;
            this.tbZ09.Location = new System.Drawing.Point(100, 204);
            this.tbZ09.Name = "tbZ09";
            this.tbZ09.Page = ((uint)(0u));
            this.tbZ09.Size = new System.Drawing.Size(48, 19);
            this.tbZ09.TabIndex = 38;
            this.tbZ09.TabStop = false;
            this.tbZ09.Text = "Projekt";
            this.tbZ09.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ10
            // 
            this.tbZ10.AfterInputField = null;
            this.tbZ10.Caret = 0;
            this.tbZ10.DbField = null;
            this.tbZ10.DecimalPlaces = 0;
            this.tbZ10.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ10.Keyboard = null;
            this.tbZ10.Label = null;
            this.tbZ10.LengthFieldDecimals = 1;
            this.tbZ10.Location = new System.Drawing.Point(100, 224);
            this.tbZ10.Name = "tbZ10";
            this.tbZ10.Page = ((uint)(0u));
            this.tbZ10.Size = new System.Drawing.Size(48, 19);
            this.tbZ10.TabIndex = 39;
            this.tbZ10.TabStop = false;
            this.tbZ10.Text = "Verfahren";
            this.tbZ10.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ11
            // 
            this.tbZ11.AfterInputField = null;
            this.tbZ11.Caret = 0;
            this.tbZ11.DbField = null;
            this.tbZ11.DecimalPlaces = 0;
            this.tbZ11.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ11.Keyboard = null;
            this.tbZ11.Label = null;
            this.tbZ11.LengthFieldDecimals = 1;
            this.tbZ11.Location = new System.Drawing.Point(100, 244);
            this.tbZ11.Name = "tbZ11";
            this.tbZ11.Page = ((uint)(0u));
            this.tbZ11.Size = new System.Drawing.Size(48, 19);
            this.tbZ11.TabIndex = 40;
            this.tbZ11.TabStop = false;
            this.tbZ11.Text = "Betriebsnummer";
            this.tbZ11.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ12
            // 
            this.tbZ12.AfterInputField = null;
            this.tbZ12.Caret = 0;
            this.tbZ12.DbField = null;
            this.tbZ12.DecimalPlaces = 0;
            this.tbZ12.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ12.Keyboard = null;
            this.tbZ12.Label = null;
            this.tbZ12.LengthFieldDecimals = 1;
            this.tbZ12.Location = new System.Drawing.Point(100, 264);
            this.tbZ12.Name = "tbZ12";
            this.tbZ12.Page = ((uint)(0u));
            this.tbZ12.Size = new System.Drawing.Size(48, 19);
            this.tbZ12.TabIndex = 41;
            this.tbZ12.TabStop = false;
            this.tbZ12.Text = "Bezogen_auf";
            this.tbZ12.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbL03
            // 
            this.tbL03.AfterInputField = null;
            this.tbL03.Caret = 0;
            this.tbL03.DbField = null;
            this.tbL03.DecimalPlaces = 0;
            this.tbL03.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbL03.Keyboard = null;
            this.tbL03.Label = null;
            this.tbL03.LengthFieldDecimals = 1;
            this.tbL03.Location = new System.Drawing.Point(100, 298);
            this.tbL03.Name = "tbL03";
            this.tbL03.Page = ((uint)(0u));
            this.tbL03.Size = new System.Drawing.Size(48, 19);
            this.tbL03.TabIndex = 42;
            this.tbL03.TabStop = false;
            this.tbL03.Text = "Flache";
            this.tbL03.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ14
            // 
            this.tbZ14.AfterInputField = null;
            this.tbZ14.Caret = 0;
            this.tbZ14.DbField = null;
            this.tbZ14.DecimalPlaces = 0;
            this.tbZ14.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbZ14.Keyboard = null;
            this.tbZ14.Label = null;
            this.tbZ14.LengthFieldDecimals = 1;
            this.tbZ14.Location = new System.Drawing.Point(156, 216);
            this.tbZ14.Name = "tbZ14";
            this.tbZ14.Page = ((uint)(0u));
            this.tbZ14.Size = new System.Drawing.Size(48, 19);
            this.tbZ14.TabIndex = 60;
            this.tbZ14.TabStop = false;
            this.tbZ14.Text = "Menge";
            this.tbZ14.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbBemerkung
            // 
            this.tbBemerkung.AfterInputField = null;
            this.tbBemerkung.Caret = 0;
            this.tbBemerkung.DbField = null;
            this.tbBemerkung.DecimalPlaces = 0;
            this.tbBemerkung.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular);
            this.tbBemerkung.Keyboard = null;
            this.tbBemerkung.Label = null;
            this.tbBemerkung.LengthFieldDecimals = 1;
            this.tbBemerkung.Location = new System.Drawing.Point(48, 314);
            this.tbBemerkung.Name = "tbBemerkung";
            this.tbBemerkung.Page = ((uint)(0u));
            this.tbBemerkung.Size = new System.Drawing.Size(176, 19);
            this.tbBemerkung.TabIndex = 78;
            this.tbBemerkung.TabStop = false;
            this.tbBemerkung.Text = "Bemerkung";
            this.tbBemerkung.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // tbZ01_2
            // 
            this.tbZ01_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ01_2.Location = new System.Drawing.Point(156, 128);
            this.tbZ01_2.Name = "tbZ01_2";
            this.tbZ01_2.Size = new System.Drawing.Size(90, 16);
            this.tbZ01_2.Text = "tbZ01_2";
            // 
            // tbZ03_2
            // 
            this.tbZ03_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ03_2.Location = new System.Drawing.Point(160, 116);
            this.tbZ03_2.Name = "tbZ03_2";
            this.tbZ03_2.Size = new System.Drawing.Size(60, 12);
            this.tbZ03_2.Text = "tbZ03_2";
            // 
            // tbZ04_2
            // 
            this.tbZ04_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ04_2.Location = new System.Drawing.Point(156, 106);
            this.tbZ04_2.Name = "tbZ04_2";
            this.tbZ04_2.Size = new System.Drawing.Size(64, 14);
            this.tbZ04_2.Text = "tbZ04_2";
            // 
            // tbL02_2
            // 
            this.tbL02_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.tbL02_2.Location = new System.Drawing.Point(154, 94);
            this.tbL02_2.Name = "tbL02_2";
            this.tbL02_2.Size = new System.Drawing.Size(72, 16);
            this.tbL02_2.Text = "tbL02_2";
            // 
            // tbZ06_2
            // 
            this.tbZ06_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ06_2.Location = new System.Drawing.Point(154, 80);
            this.tbZ06_2.Name = "tbZ06_2";
            this.tbZ06_2.Size = new System.Drawing.Size(66, 16);
            this.tbZ06_2.Text = "tbZ06_2";
            // 
            // tbZ07_2
            // 
            this.tbZ07_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ07_2.Location = new System.Drawing.Point(156, 68);
            this.tbZ07_2.Name = "tbZ07_2";
            this.tbZ07_2.Size = new System.Drawing.Size(64, 14);
            this.tbZ07_2.Text = "tbZ07_2";
            // 
            // tbZ08_2
            // 
            this.tbZ08_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ08_2.Location = new System.Drawing.Point(154, 260);
            this.tbZ08_2.Name = "tbZ08_2";
            this.tbZ08_2.Size = new System.Drawing.Size(64, 16);
            this.tbZ08_2.Text = "tbZ08_2";
            // 
            // tbZ09_2
            // 
            this.tbZ09_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ09_2.Location = new System.Drawing.Point(154, 198);
            this.tbZ09_2.Name = "tbZ09_2";
            this.tbZ09_2.Size = new System.Drawing.Size(66, 18);
            this.tbZ09_2.Text = "tbZ09_2";
            // 
            // tbZ10_2
            // 
            this.tbZ10_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ10_2.Location = new System.Drawing.Point(158, 54);
            this.tbZ10_2.Name = "tbZ10_2";
            this.tbZ10_2.Size = new System.Drawing.Size(64, 18);
            this.tbZ10_2.Text = "tbZ10_2";
            // 
            // tbZ11_2
            // 
            this.tbZ11_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ11_2.Location = new System.Drawing.Point(154, 240);
            this.tbZ11_2.Name = "tbZ11_2";
            this.tbZ11_2.Size = new System.Drawing.Size(70, 16);
            this.tbZ11_2.Text = "tbZ11_2";
            // 
            // tbZ12_2
            // 
            this.tbZ12_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ12_2.Location = new System.Drawing.Point(154, 156);
            this.tbZ12_2.Name = "tbZ12_2";
            this.tbZ12_2.Size = new System.Drawing.Size(64, 18);
            this.tbZ12_2.Text = "tbZ12_2";
            // 
            // lbL03_2
            // 
            this.lbL03_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.lbL03_2.Location = new System.Drawing.Point(154, 182);
            this.lbL03_2.Name = "lbL03_2";
            this.lbL03_2.Size = new System.Drawing.Size(36, 19);
            this.lbL03_2.Text = "ha";
            // 
            // tbZ14_2
            // 
            this.tbZ14_2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.tbZ14_2.Location = new System.Drawing.Point(154, 144);
            this.tbZ14_2.Name = "tbZ14_2";
            this.tbZ14_2.Size = new System.Drawing.Size(64, 18);
            this.tbZ14_2.Text = "tbZ14_2";
            // 
            // btABC
            // 
            this.btABC.Location = new System.Drawing.Point(146, 20);
            this.btABC.Name = "btABC";
            this.btABC.Size = new System.Drawing.Size(60, 20);
            this.btABC.TabIndex = 114;
            this.btABC.Text = "ABC";
            this.btABC.Click += new System.EventHandler(this.btABC_Click);
            // 
            // btChars
            // 
            this.btChars.Location = new System.Drawing.Point(84, 20);
            this.btChars.Name = "btChars";
            this.btChars.Size = new System.Drawing.Size(60, 20);
            this.btChars.TabIndex = 115;
            this.btChars.Text = "Chars";
            this.btChars.Click += new System.EventHandler(this.btChars_Click);
            // 
            // lbDayOfWeek
            // 
            this.lbDayOfWeek.Location = new System.Drawing.Point(200, 32);
            this.lbDayOfWeek.Name = "lbDayOfWeek";
            this.lbDayOfWeek.Size = new System.Drawing.Size(24, 20);
            this.lbDayOfWeek.Text = "??";
            // 
            // lbPrevRecord
            // 
            this.lbPrevRecord.Location = new System.Drawing.Point(4, 20);
            this.lbPrevRecord.Name = "lbPrevRecord";
            this.lbPrevRecord.Size = new System.Drawing.Size(222, 16);
            this.lbPrevRecord.Text = "lbPrevRecord";
            // 
            // tbZ02
            // 
            this.tbZ02.AfterInputField = null;
            this.tbZ02.Caret = 0;
            this.tbZ02.DbField = null;
            this.tbZ02.DecimalPlaces = 0;
            this.tbZ02.Keyboard = null;
            this.tbZ02.Label = null;
            this.tbZ02.LengthFieldDecimals = 1;
            this.tbZ02.Location = new System.Drawing.Point(100, 68);
            this.tbZ02.Name = "tbZ02";
            this.tbZ02.Page = ((uint)(0u));
            this.tbZ02.Size = new System.Drawing.Size(48, 21);
            this.tbZ02.TabIndex = 24;
            this.tbZ02.TabStop = false;
            this.tbZ02.Text = "Arbeiter";
            this.tbZ02.ValidateFor = Sense.Forms.ValidationType.number;
            // 
            // lbArbeiter
            // 
            this.lbArbeiter.Location = new System.Drawing.Point(2, 68);
            this.lbArbeiter.Name = "lbArbeiter";
            this.lbArbeiter.Size = new System.Drawing.Size(100, 20);
            this.lbArbeiter.Text = "Arbeiter";
            // 
            // FormDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.lbArbeiter);
            this.Controls.Add(this.tbZ02);
            this.Controls.Add(this.lbPrevRecord);
            this.Controls.Add(this.lbDayOfWeek);
            this.Controls.Add(this.btChars);
            this.Controls.Add(this.btABC);
            this.Controls.Add(this.tbZ14_2);
            this.Controls.Add(this.lbL03_2);
            this.Controls.Add(this.tbZ12_2);
            this.Controls.Add(this.tbZ11_2);
            this.Controls.Add(this.tbZ10_2);
            this.Controls.Add(this.tbZ09_2);
            this.Controls.Add(this.tbZ08_2);
            this.Controls.Add(this.tbZ07_2);
            this.Controls.Add(this.tbZ06_2);
            this.Controls.Add(this.tbL02_2);
            this.Controls.Add(this.tbZ04_2);
            this.Controls.Add(this.tbZ03_2);
            this.Controls.Add(this.tbZ01_2);
            this.Controls.Add(this.lbBemerkung);
            this.Controls.Add(this.tbBemerkung);
            this.Controls.Add(this.tbZ14);
            this.Controls.Add(this.lbMenge);
            this.Controls.Add(this.tbL03);
            this.Controls.Add(this.tbZ12);
            this.Controls.Add(this.tbZ11);
            this.Controls.Add(this.tbZ10);
            this.Controls.Add(this.tbZ09);
            this.Controls.Add(this.tbZ08);
            this.Controls.Add(this.tbZ07);
            this.Controls.Add(this.lbFlache);
            this.Controls.Add(this.lbWaldort);
            this.Controls.Add(this.lbBezogen_auf);
            this.Controls.Add(this.lbBetriebsnummer);
            this.Controls.Add(this.lbVerfahren);
            this.Controls.Add(this.lbProjekt);
            this.Controls.Add(this.lbKostenart);
            this.Controls.Add(this.lbTatigkeiten);
            this.Controls.Add(this.lbKostentrager);
            this.Controls.Add(this.lbStunden);
            this.Controls.Add(this.lbLohnart);
            this.Controls.Add(this.lbMaschine);
            this.Controls.Add(this.lbAuftrag);
            this.Controls.Add(this.lbDate);
            this.Controls.Add(this.tbL02);
            this.Controls.Add(this.tbZ04);
            this.Controls.Add(this.tbZ03);
            this.Controls.Add(this.tbZ13);
            this.Controls.Add(this.tbZ01);
            this.Controls.Add(this.tbZ06);
            this.Controls.Add(this.tbL01);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormDetail";
            this.Text = "FormDetail";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormDetail_KeyUp);
            this.Controls.SetChildIndex(this.keybpanel, 0);
            this.Controls.SetChildIndex(this.btEnter, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.tbL01, 0);
            this.Controls.SetChildIndex(this.tbZ06, 0);
            this.Controls.SetChildIndex(this.tbZ01, 0);
            this.Controls.SetChildIndex(this.tbZ13, 0);
            this.Controls.SetChildIndex(this.tbZ03, 0);
            this.Controls.SetChildIndex(this.tbZ04, 0);
            this.Controls.SetChildIndex(this.tbL02, 0);
            this.Controls.SetChildIndex(this.lbDate, 0);
            this.Controls.SetChildIndex(this.lbAuftrag, 0);
            this.Controls.SetChildIndex(this.lbMaschine, 0);
            this.Controls.SetChildIndex(this.lbLohnart, 0);
            this.Controls.SetChildIndex(this.lbStunden, 0);
            this.Controls.SetChildIndex(this.lbKostentrager, 0);
            this.Controls.SetChildIndex(this.lbTatigkeiten, 0);
            this.Controls.SetChildIndex(this.lbKostenart, 0);
            this.Controls.SetChildIndex(this.lbProjekt, 0);
            this.Controls.SetChildIndex(this.lbVerfahren, 0);
            this.Controls.SetChildIndex(this.lbBetriebsnummer, 0);
            this.Controls.SetChildIndex(this.lbBezogen_auf, 0);
            this.Controls.SetChildIndex(this.lbWaldort, 0);
            this.Controls.SetChildIndex(this.lbFlache, 0);
            this.Controls.SetChildIndex(this.tbZ07, 0);
            this.Controls.SetChildIndex(this.tbZ08, 0);
            this.Controls.SetChildIndex(this.tbZ09, 0);
            this.Controls.SetChildIndex(this.tbZ10, 0);
            this.Controls.SetChildIndex(this.tbZ11, 0);
            this.Controls.SetChildIndex(this.tbZ12, 0);
            this.Controls.SetChildIndex(this.tbL03, 0);
            this.Controls.SetChildIndex(this.lbMenge, 0);
            this.Controls.SetChildIndex(this.tbZ14, 0);
            this.Controls.SetChildIndex(this.tbBemerkung, 0);
            this.Controls.SetChildIndex(this.lbBemerkung, 0);
            this.Controls.SetChildIndex(this.tbZ01_2, 0);
            this.Controls.SetChildIndex(this.tbZ03_2, 0);
            this.Controls.SetChildIndex(this.tbZ04_2, 0);
            this.Controls.SetChildIndex(this.tbL02_2, 0);
            this.Controls.SetChildIndex(this.tbZ06_2, 0);
            this.Controls.SetChildIndex(this.tbZ07_2, 0);
            this.Controls.SetChildIndex(this.tbZ08_2, 0);
            this.Controls.SetChildIndex(this.tbZ09_2, 0);
            this.Controls.SetChildIndex(this.tbZ10_2, 0);
            this.Controls.SetChildIndex(this.tbZ11_2, 0);
            this.Controls.SetChildIndex(this.tbZ12_2, 0);
            this.Controls.SetChildIndex(this.lbL03_2, 0);
            this.Controls.SetChildIndex(this.tbZ14_2, 0);
            this.Controls.SetChildIndex(this.btABC, 0);
            this.Controls.SetChildIndex(this.btChars, 0);
            this.Controls.SetChildIndex(this.lbDayOfWeek, 0);
            this.Controls.SetChildIndex(this.lbPrevRecord, 0);
            this.Controls.SetChildIndex(this.tbZ02, 0);
            this.Controls.SetChildIndex(this.lbArbeiter, 0);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
