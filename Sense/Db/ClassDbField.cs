/*
 * Holds one column's value and converts it between database values, displayed text and typed
 * input. Integer fields keep a scaled long in lVal, other types keep strVal. DbValue moves values
 * to and from the database, and ToText and FromText to and from a text box. Copy returns the same
 * definition with no value.
 */
using System;
using System.Globalization;
using Sense.Forms;

namespace Sense.Db
{
	/// <summary>
	/// A column of a dataset and its value. An Integer field with decimals holds its value scaled (7.50 with 2 decimals is 750).
	/// </summary>
	public class ClassDbField
	{
		public string Name;
		public ValidationType Type;
		public int Length;
		public int Decimals;
		public int Flags;
		public long? lVal;
		public string strVal;

		public ClassDbField(string name, ValidationType type, int length, int flags)
			: this(name, type, length, 0, flags)
		{
		}

		public ClassDbField(string name, ValidationType type, int length, int decimals, int flags)
		{
			Name = name;
			Type = type;
			Length = length;
			Decimals = decimals;
			Flags = flags;
		}

		/// <summary>The value as text; an Alpha value padded with spaces to the field's length.</summary>
		public string GetFormatedValue()
		{
			if (Type == ValidationType.Integer)
				return ToText();
			return (strVal ?? "").PadRight(Length);
		}

		internal ClassDbField Copy()
		{
			return new ClassDbField(Name, Type, Length, Decimals, Flags);
		}

		internal object DbValue
		{
			get
			{
				if (Type == ValidationType.Integer)
					return lVal.HasValue ? (object)lVal.Value : DBNull.Value;
				return strVal != null ? (object)strVal : DBNull.Value;
			}
			set
			{
				// Both values are cleared first, so a null or DBNull input leaves the field empty.
				lVal = null;
				strVal = null;
				if (value == null || value is DBNull)
					return;
				// A long given to a non-Integer field is kept in lVal and also as text in strVal.
				if (Type == ValidationType.Integer || value is long)
					lVal = Convert.ToInt64(value, CultureInfo.InvariantCulture);
				if (Type != ValidationType.Integer)
					strVal = Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		internal string ToText()
		{
			if (Type != ValidationType.Integer)
				return strVal ?? "";
			if (!lVal.HasValue)
				return "";
			if (Decimals == 0)
				return lVal.Value.ToString(CultureInfo.InvariantCulture);
			// With lVal 750 and 2 decimals, Scale is 100, so the text is "7.50".
			return ((decimal)lVal.Value / Scale).ToString("F" + Decimals, CultureInfo.InvariantCulture);
		}

		internal void FromText(string text)
		{
			if (Type != ValidationType.Integer)
			{
				strVal = text;
				return;
			}
			decimal d;
			// A comma is read as a decimal point, so "7,5" with 2 decimals gives 750. Math.Round
			// rounds halves to even, so 7.505 gives 750. Text that does not parse clears the
			// value.
			if (decimal.TryParse(text.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
				lVal = (long)Math.Round(d * Scale);
			else
				lVal = null;
		}

		private decimal Scale
		{
			get
			{
				// Scale is 10 to the power Decimals, so 0 decimals gives 1.
				decimal scale = 1;
				for (int i = 0; i < Decimals; i++)
					scale *= 10;
				return scale;
			}
		}
	}
}
