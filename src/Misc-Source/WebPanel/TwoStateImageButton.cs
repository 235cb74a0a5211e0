using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;
using System.Web;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;

namespace Infragistics.WebUI.Misc
{
	public class TwoStateImageButton : Infragistics.WebUI.WebControls.Image
	{
		#region ctor's

		/// <summary>
		/// Creates a new instance of the base ultrawebcontrol (that is not 
		/// tracking viewstate).
		/// </summary>
		public TwoStateImageButton() : this(null, false)
		{
		
		}

		/// <summary>
		/// Creates a new instance of the base ultrawebcontrol but specifies
		/// whether tracking viewstate is on or not and an instance of an
		/// image directory provider.
		/// </summary>
		/// <param name="provider">An instance of a class that provides info about an image directory for this control instance</param>
		/// <param name="trackViewState">true if tracking viewstate</param>
		public TwoStateImageButton(Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution provider, bool trackViewState) : base(provider, trackViewState)
		{
		}

		#endregion ctor's

		#region Url Overrides

		/// <summary>
		/// Image URL.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DefaultValue("")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string Url
		{
			get
			{
				object s = ViewState["ExpandedUrl"];
				return (s == null) ? "" : (string)s;
			}

			set
			{/* disabled */
			}
		}
		#endregion 

		#region Protected

		/// <summary>
		/// Returns the Expanded Image URL.
		/// </summary>
		protected string ExpandedImageUrlResolved
		{
			get
			{	
				return (this.ExpandedImageUrl == null || this.ExpandedImageUrl.Length == 0 ? 
					ResolveResourceUrl(typeof(WebPanel), WebPanelDefaultConstants.RES_ExpansionIndicator_Image_Up ) : 
					ResolveUrl(this.ExpandedImageUrl));
			}
		}   

		/// <summary>
		/// Returns the image url resolved given the expanded url property
		/// </summary>
		protected override String UrlResolved
		{
			get
			{	
				return (this.ExpandedImageUrl == null || this.ExpandedImageUrl.Length == 0 ? 
					ResolveResourceUrl(typeof(WebPanel), WebPanelDefaultConstants.RES_ExpansionIndicator_Image_Up ) : 
					ResolveUrl(this.ExpandedImageUrl));
			}
		}   

		/// <summary>
		/// Returns the Collapsed Image URL.
		/// </summary>
		protected string CollapsedImageUrlResolved
		{
			get
			{	
				return (this.CollapsedImageUrl == null || this.CollapsedImageUrl.Length == 0 ? 
					ResolveResourceUrl(typeof(WebPanel), WebPanelDefaultConstants.RES_ExpansionIndicator_Image_Down ) : 
					ResolveUrl(this.CollapsedImageUrl));
			}
		}   
		#endregion

		#region Public 

		/// <summary>
		/// The location of the image that is displayed.
		/// </summary>
		[UrlProperty()]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_TwoStateImageButton_P_ExpandedImageUrl")]
		public string ExpandedImageUrl
		{
			get
			{
				object s = ViewState["ExpandedUrl"];
				return (s == null) ? "" : (string)s;
			}
			set{ViewState["ExpandedUrl"] = value;}
		}

		/// <summary>
		/// The location of the image that is displayed.
		/// </summary>
		[UrlProperty()]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[System.ComponentModel.Editor(typeof(Infragistics.WebUI.Design.FilePathUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_TwoStateImageButton_P_CollapsedImageUrl")]
		public string CollapsedImageUrl
		{
			get
			{
				object s = ViewState["CollapsedUrl"];
				return (s == null) ? "" : (string)s;
			}
			set{ViewState["CollapsedUrl"] = value;}
		}
		#endregion
		#region override render
		/// <summary>
		/// Method invoked during render process
		/// </summary>
		/// <param name="writer"></param>
		public override void Render(HtmlTextWriter writer)
		{
			writer.AddAttribute("collapsedUrl", this.CollapsedImageUrlResolved);
			writer.AddAttribute("expandedUrl", this.ExpandedImageUrlResolved); 
			base.Render (writer);
		}
		#endregion //override render

		#region ToString

		/// <summary>
		/// returns text representing if this object could serialize
		/// </summary>
		/// <returns>string: != "" if this object could serialize</returns>
		public override string ToString()
		{
			if (!ShouldSerialize()) 
				return string.Empty;
			else 
				return SR.GetString("LS_HasData");
		}
		#endregion 

	}
}
