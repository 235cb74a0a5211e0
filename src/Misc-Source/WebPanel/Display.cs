namespace Infragistics.WebUI.Misc
{
	/// <summary>
	/// Display identifier enumerator	
	/// </summary>
	public enum Display 
	{
		/// <summary>
		/// Display not set
		/// </summary>
		NotSet = 0,
	    
        /// <summary>
        /// Display a Block
        /// </summary>
        Block = 1,

        /// <summary>
        /// Inline Display.
        /// </summary>
        Inline = 2,

        /// <summary>
        /// No display
        /// </summary>
        None = 3
	}
}
