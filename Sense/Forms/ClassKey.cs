using System.Drawing;

namespace Sense.Forms
{
	/// <summary>
	/// One key of an on-screen keyboard, in 240x320 pixels relative to its keyboard.
	/// </summary>
	public class ClassKey
	{
		public int Left;
		public int Top;
		public int Width;
		public int Height;
		public int Flags;
		public string Text;			// text drawn on the key (lines split at "\n")
		public string Name;			// "bt..." names a handler, else the text typed with shift
		public Bitmap[] Bitmaps;	// { normal, pressed }
		public int Row = -1;		// row of a book keyboard, -1 for other keys

		public ClassKey(int x, int y, int w, int h, string text, string name)
			: this(x, y, w, h, text, name, null, 0, null)
		{
		}

		public ClassKey(int x, int y, int w, int h, string text, string name, object tag, int flags)
			: this(x, y, w, h, text, name, tag, flags, null)
		{
		}

		public ClassKey(int x, int y, int w, int h, string text, string name, object tag, int flags, Bitmap[] bitmaps)
		{
			Left = x;
			Top = y;
			Width = w;
			Height = h;
			Text = text;
			Name = name;
			Flags = flags;
			Bitmaps = bitmaps;
		}

		public ClassKey(int x, int y, int w, int h, int row, int flags)
			: this(x, y, w, h, "", "", null, flags, null)
		{
			Row = row;
		}
	}
}
