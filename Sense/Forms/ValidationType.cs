namespace Sense.Forms
{
	/// <summary>
	/// Type of a database field or of the input of a text box.
	/// </summary>
	public enum ValidationType
	{
		Integer,
		Alpha,
		None,
		number
	}
}
