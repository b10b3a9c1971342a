/*
 * Builds a borderless form whose input comes from a drawn on-screen keyboard. SetKeyboard sizes a
 * KeyboardPanel to cover the active keyboard and its chain of SubKeyboards, and the panel's paint
 * and mouse-up events call back into PaintKeyboard and KeyTouched. PressKey acts on the touched
 * key: row keys of a book keyboard write a value into a named control, built-in names call the
 * virtual handlers, other handler names raise the click of a hidden ButtonKeyb, and character keys
 * type into the focused text box. Key rectangles are scaled by the application's FormFactor both
 * for drawing and for hit-testing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sense.Classes;
using Sense.Db;

namespace Sense.Forms
{
	/// <summary>
	/// A full-screen form of the handheld, driven by its on-screen keyboard.
	/// </summary>
	public class FormKeyb : Form
	{
		/// <summary>
		/// Hidden button whose Click calls the virtual btEnter_Click, so a subclass override also
		/// handles a raised click.
		/// </summary>
		protected ButtonKeyb btEnter;
		protected Control keybpanel;

		private ClassKeyboard actKeyboard;
		/// <summary>
		/// Toggled by btShift; while set, character keys show and type their Name instead of their
		/// Text.
		/// </summary>
		private bool shift;

		private static Font keyFont = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold);

		public FormKeyb()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;

			btEnter = new ButtonKeyb();
			btEnter.Name = "btEnter";
			btEnter.Click += delegate(object sender, EventArgs e) { btEnter_Click(sender, e); };

			keybpanel = new KeyboardPanel(this);
			keybpanel.Name = "keybpanel";

			Controls.Add(keybpanel);
			Controls.Add(btEnter);
		}

		/// <summary>The screen never scrolls: scroll bars would cover the navigation row.</summary>
		public override bool AutoScroll
		{
			get { return false; }
			set { }
		}

		public ClassKeyboard ActKeyboard
		{
			get { return actKeyboard; }
			set { SetKeyboard(value); }
		}

		/// <summary>
		/// Sets the panel to the union of the scaled rectangles of the keyboard and all its
		/// SubKeyboards; with FormFactor 2, a keyboard at (0,200,240,120) gives (0,400,480,240).
		/// </summary>
		public void SetKeyboard(ClassKeyboard keyboard)
		{
			actKeyboard = keyboard;

			Rectangle r = Rectangle.Empty;
			for (ClassKeyboard k = keyboard; k != null; k = k.SubKeyboard)
			{
				Rectangle rk = Scale(k.Left, k.Top, k.Width, k.Height);
				r = r.IsEmpty ? rk : Rectangle.Union(r, rk);
			}
			r.Intersect(new Rectangle(Point.Empty, Screen.PrimaryScreen.Bounds.Size));
			keybpanel.Bounds = r;
			keybpanel.Invalidate();
		}

		public virtual void InitDialog()
		{
			keybpanel.Invalidate();
		}

		public virtual void btClose_Click(object sender, EventArgs e)
		{
		}

		public virtual void btEnter_Click(object sender, EventArgs e)
		{
		}

		public virtual void bt123_Click(object sender, EventArgs e)
		{
		}

		protected virtual void btDel_Click(object sender, EventArgs e)
		{
			TextBoxBase tb = ActiveControl as TextBoxBase;
			if (tb == null || tb.ReadOnly)
				return;
			// With no selection, the character after the caret is selected so it is deleted; at
			// the end of the text nothing is removed.
			if (tb.SelectionLength == 0 && tb.SelectionStart < tb.TextLength)
				tb.SelectionLength = 1;
			InsertText(tb, "");
		}

		/// <summary>A row of a book keyboard put its value into the control.</summary>
		protected virtual void BookSelected(Control control)
		{
		}

		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			base.OnInvalidated(e);
			keybpanel.Invalidate();
		}

		private static double FormFactor
		{
			get { return ClassDbAppBase.App != null ? ClassDbAppBase.App.FormFactor : 1; }
		}

		private static Rectangle Scale(int x, int y, int w, int h)
		{
			double f = FormFactor;
			// Each value is truncated after scaling: with factor 1.5, x = 5 becomes 7.
			return new Rectangle((int)(x * f), (int)(y * f), (int)(w * f), (int)(h * f));
		}

		private static Rectangle KeyRect(ClassKeyboard keyboard, ClassKey key)
		{
			// Key offsets are added to the keyboard's before scaling, so keyboard left 10 plus key
			// left 5 at factor 2 gives 30.
			return Scale(keyboard.Left + key.Left, keyboard.Top + key.Top, key.Width, key.Height);
		}

		private static bool IsCharKey(ClassKey key)
		{
			return key.Row < 0 && !key.Name.StartsWith("bt") && !key.Name.StartsWith("page_");
		}

		private void InsertText(TextBoxBase tb, string text)
		{
			// Replaces the selection or inserts at the caret; no key press event fires here, so
			// Entered is set by hand for the Calc on leaving the box.
			tb.SelectedText = text;
			TextBoxDb tbDb = tb as TextBoxDb;
			if (tbDb != null)
				tbDb.Entered = true;
		}

		internal void PaintKeyboard(Graphics g)
		{
			for (ClassKeyboard k = actKeyboard; k != null; k = k.SubKeyboard)
			{
				foreach (ClassKey key in k.keys)
				{
					Rectangle r = KeyRect(k, key);
					// Key rectangles are in form coordinates; the panel draws in its own.
					r.Offset(-keybpanel.Left, -keybpanel.Top);
					bool selected = (key.Flags & (int)KeyFlags.FLAG_BUTTON_SELECTED) != 0;

					g.FillRectangle(selected ? Brushes.Black : Brushes.Gainsboro, r);
					if (!selected && key.Bitmaps != null && key.Bitmaps[0] != null)
						g.DrawImage(key.Bitmaps[0], r);

					string text = key.Text;
					StringFormat format = new StringFormat();
					format.LineAlignment = StringAlignment.Center;
					format.Alignment = StringAlignment.Center;
					if (key.Row >= 0)
					{
						int index = k.RowIndex(key.Row);
						text = index >= 0 ? k.text_array[index] : "";
						format.Alignment = StringAlignment.Near;
					}
					else if (shift && IsCharKey(key))
					{
						text = key.Name;
					}
					g.DrawString(text, keyFont, selected ? Brushes.White : Brushes.Black, r, format);
					format.Dispose();
					g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width - 1, r.Height - 1);
				}
			}
		}

		/// <summary>
		/// Converts the panel-relative point to form coordinates; the first key hit wins, searching
		/// the main keyboard before its SubKeyboards.
		/// </summary>
		internal void KeyTouched(Point p)
		{
			p.Offset(keybpanel.Left, keybpanel.Top);
			for (ClassKeyboard k = actKeyboard; k != null; k = k.SubKeyboard)
			{
				foreach (ClassKey key in k.keys)
				{
					if (KeyRect(k, key).Contains(p))
					{
						PressKey(k, key);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Does what a touched key stands for.
		/// </summary>
		public void PressKey(ClassKeyboard keyboard, ClassKey key)
		{
			TextBoxBase tb = ActiveControl as TextBoxBase;

			if (key.Row >= 0)
			{
				int index = keyboard.RowIndex(key.Row);
				// Searches the whole control tree; an empty row or a missing control does nothing.
				Control[] found = Controls.Find(keyboard.FieldName, true);
				if (index >= 0 && found.Length > 0)
				{
					found[0].Text = keyboard.RowValue(index);
					BookSelected(found[0]);
				}
				return;
			}

			switch (key.Name)
			{
				case "btClose":
					btClose_Click(this, EventArgs.Empty);
					return;
				case "btEnter":
					btEnter_Click(this, EventArgs.Empty);
					return;
				case "bt123":
					bt123_Click(this, EventArgs.Empty);
					return;
				case "btDel":
					btDel_Click(this, EventArgs.Empty);
					return;
				case "btLeft":
					if (tb != null && !tb.ReadOnly)
					{
						// Backspace: with no selection the character before the caret is selected
						// and deleted.
						if (tb.SelectionLength == 0 && tb.SelectionStart > 0)
						{
							tb.SelectionStart = tb.SelectionStart - 1;
							tb.SelectionLength = 1;
						}
						InsertText(tb, "");
					}
					return;
				case "btTab":
					TextBoxDb tbDb = ActiveControl as TextBoxDb;
					if (tbDb != null && tbDb.AfterInputField != null)
						tbDb.AfterInputField.Focus();
					else if (ActiveControl != null)
						SelectNextControl(ActiveControl, true, false, false, true);
					return;
				case "btShift":
					shift = !shift;
					keybpanel.Invalidate();
					return;
				case "page_up":
					// Pages stay within 1..tot_pages of the keyboard that holds the key, which may
					// be a SubKeyboard.
					if (keyboard.act_page > 1)
						keyboard.act_page--;
					keybpanel.Invalidate();
					return;
				case "page_down":
					if (keyboard.act_page < keyboard.tot_pages)
						keyboard.act_page++;
					keybpanel.Invalidate();
					return;
			}

			// Other names, including page_ keys other than up and down, raise the click of the
			// first hidden button of that name.
			if (!IsCharKey(key))
			{
				foreach (Control c in Controls.Find(key.Name, true))
				{
					ButtonKeyb button = c as ButtonKeyb;
					if (button != null)
					{
						button.RaiseClick();
						return;
					}
				}
				return;
			}

			if (tb != null && !tb.ReadOnly)
				InsertText(tb, shift ? key.Name : key.Text);
		}
	}

	/// <summary>
	/// The surface the keyboard of a FormKeyb is drawn on; it takes no focus from the text boxes.
	/// </summary>
	internal class KeyboardPanel : Control
	{
		private FormKeyb form;

		public KeyboardPanel(FormKeyb form)
		{
			this.form = form;
			// Not selectable, so touching a key leaves the focus, and ActiveControl, on the text
			// box.
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
			TabStop = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			form.PaintKeyboard(e.Graphics);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			form.KeyTouched(e.Location);
		}
	}
}
