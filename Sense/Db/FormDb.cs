using System.Windows.Forms;
using Sense.Forms;

namespace Sense.Db
{
	/// <summary>
	/// A keyboard form that edits a dataset through its TextBoxDb controls, shown page by page.
	/// </summary>
	public class FormDb : FormKeyb
	{
		public ClassDbDataset Dataset { get; set; }
		public ClassKeyboard Keyboard { get; set; }		// shown when the focused box has no keyboard of its own
		public uint Page { get; set; }					// the page shown: 1, 2, 4 or 8
		public Control CentralField { get; set; }

		public FormDb()
		{
			Page = 1;
		}

		/// <summary>Every TextBoxDb and its label is shown exactly when its page is the current one.</summary>
		public void ShowPage()
		{
			foreach (Control c in Controls)
			{
				TextBoxDb tb = c as TextBoxDb;
				if (tb == null || tb.DbField == null)
					continue;
				bool visible = (tb.Page & Page) != 0;
				tb.ShowOnPage(visible);
				if (tb.Label != null)
					tb.Label.Visible = visible;
			}
		}

		/// <summary>Buffer and bound boxes from the current row.</summary>
		public void Read()
		{
			Dataset.ReadBuffer();
			ShowFields();
		}

		public void ClearFields()
		{
			Dataset.ClearBuffer();
			ShowFields();
		}

		/// <summary>Takes the boxes' values into the buffer and writes it: a new row at Eof, else the current row.</summary>
		public void SaveDs()
		{
			foreach (Control c in Controls)
			{
				TextBoxDb tb = c as TextBoxDb;
				if (tb != null && tb.DbField != null)
					tb.DbField.FromText(tb.Text);
			}
			Dataset.Save();
		}

		/// <summary>Called with the field's name when a value has been entered into its box.</summary>
		public virtual void Calc(string fieldName)
		{
		}

		internal void FieldEntered(TextBoxDb tb)
		{
			if (tb.Page != 0 && (tb.Page & Page) == 0)
			{
				Page = tb.Page;
				ShowPage();
			}
			ClassKeyboard keyboard = tb.Keyboard ?? Keyboard;
			if (keyboard != null && keyboard != ActKeyboard)
				SetKeyboard(keyboard);
		}

		protected override void BookSelected(Control control)
		{
			TextBoxDb tb = control as TextBoxDb;
			if (tb == null || tb.DbField == null)
				return;
			Calc(tb.DbField.Name);
			if (tb.AfterInputField != null)
				tb.AfterInputField.Focus();
		}

		private void ShowFields()
		{
			foreach (Control c in Controls)
			{
				TextBoxDb tb = c as TextBoxDb;
				if (tb != null && tb.DbField != null)
					tb.ShowField();
			}
		}
	}
}
