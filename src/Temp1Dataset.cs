/*
 * Describes table Temp1 to the dataset base class: the constructor sets the table name and an
 * array holding the single integer field id_file.
 */
using Sense.Db;
using Sense.Forms;

namespace TimeManager
{
	/// <summary>
	/// Summary description for Temp1Dataset.
	/// </summary>
	public class Temp1Dataset : ClassDbDataset
	{

    private ClassDbField[] temp1_fields = new ClassDbField[] {
                                                                   new ClassDbField("id_file", ValidationType.Integer, 8, 0, 8) //0

                                                              };

		public Temp1Dataset()
		{
			TableName = "Temp1";
			Fields = temp1_fields;
		}
	}
}
