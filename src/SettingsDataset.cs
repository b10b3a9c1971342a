/*
 * Declares the "Settings" table with nine text columns for FTP, e-mail, file path and licence
 * settings, and hands them to the ClassDbDataset base in the constructor.
 */
using Sense.Db;
using Sense.Forms; 

namespace TimeManager
{
	/// <summary>
	/// Summary description for SettingsDataset.
	/// </summary>
    public class SettingsDataset : ClassDbDataset
    {
        /// <summary>
        /// All nine entries are Alpha with four arguments. Lengths range from 10 for LIZENZ to 100
        /// for FTP_SERVER and FTP_DIRECTORY.
        /// </summary>
        private ClassDbField[] settings_Fields = new ClassDbField[] {
                                                               
		                new ClassDbField("FTP_SERVER", ValidationType.Alpha, 100, 8) //0
		               ,new ClassDbField("FTP_NAME", ValidationType.Alpha , 50, 8) //1
		               ,new ClassDbField("FTP_PASSWORD", ValidationType.Alpha, 50, 8) //2
			           ,new ClassDbField("FTP_DIRECTORY", ValidationType.Alpha , 100, 8) //3
                       ,new ClassDbField("EMAIL", ValidationType.Alpha, 50, 8) //4
			           ,new ClassDbField("EMAIL_SUBJECT", ValidationType.Alpha, 50, 8) //5
			           ,new ClassDbField("EMAIL_RECEIVED_TEXT", ValidationType.Alpha, 50, 8) //6
			           ,new ClassDbField("DATEI_PATH", ValidationType.Alpha, 50, 8) //7
                       ,new ClassDbField("LIZENZ", ValidationType.Alpha , 10, 8) //8

                                                               };


        public SettingsDataset()
        {
        	TableName = "Settings";
			Fields = settings_Fields;
        }
    }
}
