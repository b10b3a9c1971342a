/*
 * Plain data holders with public fields and no methods. Book, BookEx, Lohnart, Tatigkeiten and
 * Auftrag share a long uID and a name, and all but Book add a string uNumber; keyboardValue pairs
 * a string with a long, and presetDS has no members.
 */
using System.Collections.ObjectModel;

namespace TimeManager
{
	public class LabelText
	{
		public string sKod;
		public string sLabel;
	}

	public class Book
	{
		public long uID;
		public string sName;
	}

	public class BookEx
	{
		public long uID;
		public string uNumber;
		public string sName;
	}

	public class Lohnart
	{
		public long uID;
		public string uNumber;
		public string sName;
		public long uZ15;
		public long uZ08;
		public long uZ03;
	}

	public class Tatigkeiten
	{
		public long uID;
		public string uNumber;
		public string sName;
		public long uZ15;
		public long uZ14;
		public long uL03;
		public long uZ06;
	}

	public class MTM_Presets
	{
		public string sKey1;
		public string sKey2;
		public long uID1;
		public long uID2;
	}

	public class Auftrag
	{
		public long uID;
		public string uNumber;
		public string sName;
		/// <summary>
		/// Not created here; it stays null until assigned.
		/// </summary>
		public Collection<AuftragList> List;
	}

	public class AuftragList
	{
		public string sDS;
		public long uID;
	}

	public struct keyboardValue
	{
		public string ds;
		public long value;
	}

	public struct presetDS
	{
	}
}
