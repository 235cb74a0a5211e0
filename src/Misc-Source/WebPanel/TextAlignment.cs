namespace Infragistics.WebUI.Misc
{
	/// <summary>
	/// Horizontal text alignment.
	/// </summary>
	public enum TextAlignment
	{
		/// <summary>Left alighment.</summary>
		Left = 0,

		/// <summary>Center alighment.</summary>
		Center = 1,

		/// <summary>Right alighment.</summary>
		Right = 2
	}
}
