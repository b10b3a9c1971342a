/*
 * Describes the "Weeks" table for the ClassDbDataset base: the constructor names the table and
 * hands over a fixed array of 22 field definitions, one per column. The trailing index comments
 * give each field's position in the array, 0 to 21. Any code that addresses fields by position
 * depends on this order, so inserting or reordering entries shifts every later index.
 */
using Sense.Db;
using Sense.Forms;



namespace TimeManager
{
	/// <summary>
	/// Summary description for ManagmentDataset.
	/// </summary>
    public class ManagmentDataset : ClassDbDataset
    {
        /// <summary>
        /// Integer entries carry one more argument than Alpha entries. Stunden and Menge, for
        /// example, pass 7, 2 where Week and Flache pass 6, 0. id_file is the one entry ending in
        /// 1, while all others end in 8. Verfahren is the one Alpha entry with the longer argument
        /// list, passing 15, 0 before the 8.
        /// </summary>
        private ClassDbField[] kopf_fields = new ClassDbField[] {
                                                                  new ClassDbField("id_file", ValidationType.Integer, 8, 0, 1) //0
                                                                  ,new ClassDbField("DS_Typ", ValidationType.Integer, 1, 0, 8) //1
                                                                  ,new ClassDbField("Week", ValidationType.Integer, 6, 0, 8) //2
                                                                  ,new ClassDbField("Datum", ValidationType.Alpha, 10, 8) //3
                                                                  ,new ClassDbField("Auftrag", ValidationType.Alpha, 15, 8) //4
                                                                  ,new ClassDbField("Arbeiter", ValidationType.Alpha, 15, 8) //5
                                                                  ,new ClassDbField("Maschine", ValidationType.Alpha, 15, 8) //6
                                                                  ,new ClassDbField("Lohnart", ValidationType.Alpha, 15, 8) //7
                                                                  ,new ClassDbField("Stunden", ValidationType.Integer, 7, 2, 8) //8
                                                                  ,new ClassDbField("Einheit", ValidationType.Alpha, 10, 8) //9
                                                                  ,new ClassDbField("Kostentrager", ValidationType.Alpha, 15, 8) //10
                                                                  ,new ClassDbField("Tatigkeiten", ValidationType.Alpha, 15, 8) //11
                                                                  ,new ClassDbField("Kostenart", ValidationType.Alpha, 15, 8) //12
                                                                  ,new ClassDbField("Projekt", ValidationType.Alpha, 15, 8) //13
                                                                  ,new ClassDbField("Verfahren", ValidationType.Alpha, 15, 0, 8) //14
                                                                  ,new ClassDbField("Betriebsnummer", ValidationType.Alpha, 15, 8) //15
                                                                  ,new ClassDbField("Bezogen_auf", ValidationType.Alpha, 15, 8) //16
                                                                  ,new ClassDbField("Waldort", ValidationType.Alpha, 30, 8) //17
                                                                  ,new ClassDbField("Flache", ValidationType.Integer, 6, 0, 8) //18
                                                                  ,new ClassDbField("Menge", ValidationType.Integer, 7, 2, 8) //19
                                                                  ,new ClassDbField("Bemerkung", ValidationType.Alpha, 250, 8) //20
                                                                  ,new ClassDbField("GUID", ValidationType.Alpha, 32, 8) //21

                                                              };


        public ManagmentDataset()
        {
        	// Both are assigned in the constructor, so every new instance already carries the full
        	// table name and column list.
        	TableName = "Weeks";
			Fields = kopf_fields;
        }
    }
}
