/*
 * Static helpers that build fixed-width text for list rows. getDayOfWeek turns a date string into
 * a two-letter weekday abbreviation. getFormattedWeek splits a number into a four-character part
 * and the rest, joined by a dash. getFormattedData calls getDayOfWeek, so its date argument must
 * follow the same layout.
 */
using System;
using System.Windows.Forms;

namespace TimeManager
{
	public static class GlobalFunctions
	{
		public static string getDayOfWeek(string s)
		{
			// Fixed positions expect "dd.MM.yyyy": day at 0-1, month at 3-4, year at 6-9. The
			// separator characters are never checked; short strings, non-digits or impossible
			// dates throw.
			int iYear	= int.Parse(s.Substring(6,4));
			int iMonth  = int.Parse(s.Substring(3,2));
			int iDay	= int.Parse(s.Substring(0,2)); 

			DateTime dateTime = new DateTime(iYear,iMonth,iDay);

			switch (dateTime.DayOfWeek)
			{
				case System.DayOfWeek.Monday: return "Mo"; 
				case System.DayOfWeek.Tuesday: return "Di"; 
				case System.DayOfWeek.Wednesday: return "Mi"; 
				case System.DayOfWeek.Thursday: return "Do"; 
				case System.DayOfWeek.Friday: return "Fr"; 
				case System.DayOfWeek.Saturday: return "Sa"; 
				case System.DayOfWeek.Sunday: return "So"; 
			}

			return "??";
		}

		public static string getFormattedWeek(long uWeek)
		{
			// Right-aligned to six characters, so 123456 becomes "1234-56"; shorter values keep
			// leading spaces in the first part.
			string sWeek = String.Format("{0,6:G}",uWeek);

			return String.Format("{0,4:G}-{1,2:G}",sWeek.Substring(0,4), sWeek.Substring(4));
		}

		public static string getFormattedData(int maxChars, string sDatum, string sMachineArbeiter, double dStunden, string sEinheit){
			if (sMachineArbeiter.Length > maxChars)
			{
				sMachineArbeiter = sMachineArbeiter.Substring(0,maxChars);
			}

			string sStunden = String.Format("{0,7:F2}",dStunden);
			// Swaps a decimal comma for a point under cultures that use one, so 7.5 always shows
			// as "   7.50".
			sStunden = sStunden.Replace(",",".");

			// The name column's width comes from maxChars, so the pattern is built at runtime. The
			// earlier truncation keeps each row's columns aligned.
			string sPattern = ("{0,2:G} {1,-"+ maxChars.ToString() +":G} {2,7:G} {3,-5:G}");
			return String.Format(sPattern,getDayOfWeek(sDatum), sMachineArbeiter.Trim(), sStunden, sEinheit.Trim());
		}
	}
}
