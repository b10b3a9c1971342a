namespace Sense.Classes
{
	/// <summary>
	/// Flags of a key of the on-screen keyboard.
	/// </summary>
	public enum KeyFlags
	{
		FLAG_BUTTON_SELECTED = 0x0001		// the key is drawn selected
	}
}
