/*
 * Defines a five-column "Temp" table holding Datum, Arbeiter, Maschine, Einheit and a numeric Sum,
 * and attaches it to the ClassDbDataset base in the constructor.
 */
using Sense.Db;
using Sense.Forms; 

namespace TimeManager
{
	/// <summary>
	/// Summary description for TempDataset.
	/// </summary>
	public class TempDataset : ClassDbDataset
	{
    
    /// <summary>
    /// The lengths and arguments match the same-named columns of ManagmentDataset; Sum, for
    /// example, uses 7, 2 like Stunden and Menge.
    /// </summary>
    private ClassDbField[] temp_fields = new ClassDbField[] {
                                                                   new ClassDbField("Datum", ValidationType.Alpha, 10, 8) //0
                                                                   ,new ClassDbField("Arbeiter", ValidationType.Alpha, 15, 8) //1
                                                                   ,new ClassDbField("Maschine", ValidationType.Alpha, 15, 8) //2
                                                                   ,new ClassDbField("Einheit", ValidationType.Alpha, 10, 8) //3
                                                                   ,new ClassDbField("Sum", ValidationType.Integer, 7, 2, 8) //4
                                                                   
                                                              };

		public TempDataset()
		{
			TableName = "Temp";
			Fields = temp_fields;
		}
	}
}
