namespace Infragistics.WebUI.Misc
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Design;
	
	public class WebPanelClientSideEvents : WebComponentBase
	{
		/// <summary>
		/// The editor is named by an assembly-qualified string. It is resolved only when a designer
		/// asks for it.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Pelvalio.WebUI.Design.v5.3, Version=5.3.20053.1120, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		public WebPanelClientSideEvents() : this( false )
		{
		}

		public WebPanelClientSideEvents(bool trackViewState)
		{
			if (trackViewState)
			{
				TrackViewState();
			}
		}

		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[LocalizedDescription("LD_WebPanelClientSideEvents_P_ExpandedStateChanging")]
		[DefaultValue( typeof(string), null )]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("oWebPanel, oEvent")]
		public string ExpandedStateChanging
		{
			get
			{
				object obj = ViewState["Expanding"];
				// An unset handler reads as an empty string, although the declared default is
				// null.
				return (obj == null) ? string.Empty : (string)obj;
			}
			set
			{
				ViewState["Expanding"] = value;
			}
		}

		[ClientSideEventArguments("oWebPanel, oEvent")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WebPanelClientSideEvents_P_ExpandedStateChanged")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))] 
		[DefaultValue( typeof(string), null)]
		public string ExpandedStateChanged
		{
			get
			{
				object obj = ViewState["Expanded"];
				return (obj == null) ? string.Empty : (string)obj;
			}
			set
			{
				ViewState["Expanded"] = value;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )] 
		[Browsable(false)] 
		public bool ShouldSerialize()
		{
			// Any stored key counts, including one set to an empty string.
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
