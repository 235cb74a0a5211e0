namespace Infragistics.WebUI.Misc
{
	/// <summary>
	/// Values for the overflow CSS property.
	/// </summary>
	public enum OverflowType
	{
		/// <summary>
		/// Using the default value.
		/// </summary>
		NotSet = 0,
		/// <summary>
		/// Value corresponding to &quot;visible&quot; in the dhtml:overflow CSS property. 
		/// </summary>
		Visible,
		/// <summary>
		/// Value corresponding to &quot;scroll&quot; in the dhtml:overflow CSS property.
		/// </summary>
		Scroll,
		/// <summary>
		/// Value corresponding to &quot;hidden&quot; in the dhtml:overflow CSS property.
		/// </summary>
		Hidden,
		/// <summary>
		/// Value corresponding to &quot;auto&quot; in the dhtml:overflow CSS property.
		/// </summary>
		Auto
	}
}
