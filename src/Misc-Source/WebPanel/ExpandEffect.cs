namespace Infragistics.WebUI.Misc
{
	/// <summary>
	/// Special effect used when the panel changes its expanded state.
	/// </summary>
	public enum ExpandEffect
	{
		/// <summary>Do not use a special effect.</summary>
		None = 0,

		/// <summary>Use a sliding window effect.</summary>
		Slide = 1
	}
}
