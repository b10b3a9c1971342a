using System;
using System.Windows.Forms;
using Sense.Forms;

namespace Sense.Db
{
	/// <summary>
	/// A text box bound to a field of its form's dataset: text and field hold the same value.
	/// </summary>
	public class TextBoxDb : TextBox
	{
		private bool showing;
		private int? offPageLeft;
		internal bool Entered;		// a value was typed since the box got focus

		public Control AfterInputField { get; set; }
		public ClassDbField DbField { get; set; }
		public int DecimalPlaces { get; set; }
		public ClassKeyboard Keyboard { get; set; }
		public Control Label { get; set; }
		public int LengthFieldDecimals { get; set; }
		public uint Page { get; set; }
		public ValidationType ValidateFor { get; set; }

		public int Caret
		{
			get { return SelectionStart; }
			set { SelectionStart = value; }
		}

		public void SetProperties(ClassDbField field, uint page, ClassKeyboard keyboard, Label label, Control afterInputField)
		{
			DbField = field;
			Page = page;
			Keyboard = keyboard;
			Label = label;
			AfterInputField = afterInputField;
		}

		public void SetValue(string value)
		{
			Text = value;
		}

		public void SetValue(long value)
		{
			DbField.lVal = value;
			ShowField();
		}

		/// <summary>
		/// Off its page the box is moved out of sight but stays focusable (on the handheld a hidden box took
		/// the focus too): a box that gets the focus switches its form to its page.
		/// </summary>
		internal void ShowOnPage(bool onPage)
		{
			if (onPage && offPageLeft.HasValue)
			{
				Left = offPageLeft.Value;
				offPageLeft = null;
			}
			else if (!onPage && !offPageLeft.HasValue)
			{
				offPageLeft = Left;
				Left = -10000;
			}
		}

		internal void ShowField()
		{
			showing = true;
			Text = DbField.ToText();
			showing = false;
			if (Focused)
				SelectAll();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!showing && DbField != null)
				DbField.FromText(Text);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			Entered = true;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab) && AfterInputField != null)
				AfterInputField.Focus();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			SelectAll();
			Entered = false;
			FormDb form = FindForm() as FormDb;
			if (form != null)
				form.FieldEntered(this);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			FormDb form = FindForm() as FormDb;
			if (Entered && DbField != null && form != null)
			{
				Entered = false;
				form.Calc(DbField.Name);
			}
		}
	}
}
