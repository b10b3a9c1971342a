using System;
using System.Windows.Forms;

namespace Sense.Forms
{
	/// <summary>
	/// A button that is never drawn: the on-screen keyboard raises its Click through the key of the same name.
	/// </summary>
	public class ButtonKeyb : Button
	{
		public ButtonKeyb()
		{
			Visible = false;
		}

		public void RaiseClick()
		{
			OnClick(EventArgs.Empty);
		}
	}
}
