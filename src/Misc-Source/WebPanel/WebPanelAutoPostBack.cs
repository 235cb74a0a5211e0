namespace Infragistics.WebUI.Misc
{
	using System.ComponentModel;
	using System.Drawing.Design;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// Per-event postback flags. An unset key reads as true.
	/// </summary>
	public class WebPanelAutoPostBack : WebComponentBase
	{
		public WebPanelAutoPostBack() : this( false )
		{
		}

		public WebPanelAutoPostBack(bool trackViewState)
		{
			if (trackViewState)
			{
				TrackViewState();
			}
		}

		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WebPanelAutoPostBack_P_ExpandedStateChanged")]
		[DefaultValue( true )]
		public bool ExpandedStateChanged
		{
			get
			{
				object obj = ViewState["Expanded"];
				// Stored under "Expanded", while ExpandedStateChanging uses "Expanding". Keep the
				// two keys distinct.
				return (obj == null) ? true : (bool)obj;
			}
			set
			{
				ViewState["Expanded"] = value;
			}
		}

		[LocalizedDescription("LD_WebPanelAutoPostBack_P_ExpandedStateChanging")]
		[NotifyParentProperty(true)]
		[DefaultValue( true )]
		public bool ExpandedStateChanging
		{
			get
			{
				object obj = ViewState["Expanding"];
				return (obj == null) ? true : (bool)obj;
			}
			set
			{
				ViewState["Expanding"] = value;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )] 
		[Browsable(false)] 
		public bool ShouldSerialize()
		{
			// True as soon as any key is set, even if the stored value equals the default of true.
			return (ViewState != null && ViewState.Count > 0);
		}

		public override string ToString()
		{
			if (!this.ShouldSerialize())
			{
				return string.Empty;
			}
			return SR.GetString("LS_HasData"); 
		}
	}
}
