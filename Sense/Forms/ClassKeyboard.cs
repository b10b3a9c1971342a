namespace Sense.Forms
{
	/// <summary>
	/// An on-screen keyboard: its keys, its place on the screen and the keyboard shown below it.
	/// A book keyboard lists entries of a master data book in its row keys, page by page.
	/// </summary>
	public class ClassKeyboard
	{
		public int Left;
		public int Top;
		public int Width;
		public int Height;
		public ClassKey[] keys;
		public ClassKeyboard SubKeyboard;

		// Book keyboards
		public string[] text_array;
		public string[] value_text_array;
		public long[] value_long_array;
		public string FieldName;		// the form's control that receives the chosen value
		public int Rows;
		public int tot_pages;
		public int act_page = 1;

		public ClassKeyboard(int left, int top, int width, int height, ClassKey[] keys, ClassKeyboard sub)
		{
			Left = left;
			Top = top;
			Width = width;
			Height = height;
			this.keys = keys;
			SubKeyboard = sub;
		}

		public ClassKeyboard(int left, int top, int width, int height, ClassKey[] keys, string[] texts, string[] values, string fieldName, int rows, int unused, ClassKeyboard sub)
			: this(left, top, width, height, keys, sub)
		{
			text_array = texts;
			value_text_array = values;
			FieldName = fieldName;
			Rows = rows;
		}

		public ClassKeyboard(int left, int top, int width, int height, ClassKey[] keys, string[] texts, long[] values, string fieldName, int rows, int unused, ClassKeyboard sub)
			: this(left, top, width, height, keys, sub)
		{
			text_array = texts;
			value_long_array = values;
			FieldName = fieldName;
			Rows = rows;
		}

		/// <summary>
		/// Index in text_array of a row key on the current page, -1 where the row is empty.
		/// AppClass.SetKeyboardValues counts four entries a page; the fifth row shows the first of the next page.
		/// </summary>
		public int RowIndex(int row)
		{
			int index = (act_page - 1) * (Rows - 1) + row;
			if (tot_pages <= 0 || text_array == null || index < 0 || index >= text_array.Length || string.IsNullOrEmpty(text_array[index]))
				return -1;
			return index;
		}

		public string RowValue(int index)
		{
			if (value_text_array != null)
				return value_text_array[index];
			return value_long_array[index].ToString();
		}
	}
}
