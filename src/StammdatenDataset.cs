/*
 * Defines the "Stammdaten" table as ten columns: a three-character Typ and a numeric ID, followed
 * by numbered integer and text slots whose meaning is not fixed here. The constructor attaches
 * this array and the table name to the ClassDbDataset base, so the slots are read only by position
 * or name.
 */
using Sense.Db;
using Sense.Forms; 


namespace TimeManager
{
	/// <summary>
	/// Stammdaten-Tabelle
	/// </summary>
    public class StammdatenDataset : ClassDbDataset
    {
        /// <summary>
        /// uField1 is Alpha with length 15, while uField2 to uField5 are Integer with length 6
        /// despite the shared prefix. The three sField columns are each 50 long, and the comments
        /// give array positions 0 to 9.
        /// </summary>
        private ClassDbField[] stammdaten_Fields = new ClassDbField[] {
                                                                       new ClassDbField("Typ", ValidationType.Alpha, 3 ,8) //0
                                                                       ,new ClassDbField("ID", ValidationType.Integer, 6 , 0, 8) //1
                                                                       ,new ClassDbField("uField1", ValidationType.Alpha, 15, 8) //2
                                                                       ,new ClassDbField("uField2", ValidationType.Integer, 6 , 0, 8) //3
                                                                       ,new ClassDbField("uField3", ValidationType.Integer, 6 , 0, 8) //4
                                                                       ,new ClassDbField("uField4", ValidationType.Integer, 6 , 0, 8) //5
                                                                       ,new ClassDbField("uField5", ValidationType.Integer, 6, 0, 8) //6
                                                                       ,new ClassDbField("sField1", ValidationType.Alpha, 50, 8)  //7
                                                                       ,new ClassDbField("sField2", ValidationType.Alpha, 50 , 8) //8
                                                                       ,new ClassDbField("sField3", ValidationType.Alpha, 50 , 8) //9 
                                                                   };

        public StammdatenDataset()
        {
			TableName = "Stammdaten";
			Fields = stammdaten_Fields;
        }
    }
}
