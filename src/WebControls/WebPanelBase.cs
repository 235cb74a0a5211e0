namespace Infragistics.WebUI.WebControls
{
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// How a control renders: chosen from the browser, or fixed to up-level or down-level output.
	/// </summary>
	public enum BrowserTarget
	{
		Automatic = 0,
		UpLevel = 1,
		DownLevel = 2
	}

	/// <summary>
	/// What an image needs of its control to resolve its URLs for the client.
	/// </summary>
	public interface IProvideImageDirectoryResolution
	{
		Page Page { get; }

		string ResolveUrl(string relativeUrl);
	}

	/// <summary>
	/// Base of the panel controls; the controls declared inside one are its children.
	/// </summary>
	[ParseChildren(false), PersistChildren(true)]
	public abstract class WebPanelBase : WebControl, IProvideImageDirectoryResolution
	{
		public WebPanelBase(HtmlTextWriterTag tag) : base(tag)
		{
		}

		/// <summary>
		/// Gets or sets the kind of browser output the control renders.
		/// </summary>
		[DefaultValue(BrowserTarget.Automatic)]
		public virtual BrowserTarget BrowserTarget
		{
			get
			{
				object obj = this.ViewState["BrowserTarget"];
				return obj == null ? BrowserTarget.Automatic : (BrowserTarget)obj;
			}
			set { this.ViewState["BrowserTarget"] = value; }
		}

		/// <summary>
		/// Gets whether the control is on a design surface.
		/// </summary>
		protected internal bool IsDesignMode
		{
			get { return this.Site != null && this.Site.DesignMode; }
		}

		/// <summary>
		/// Gets the resource path of the control's preset mask file, if it has one.
		/// </summary>
		protected virtual string PresetMaskResourcePath
		{
			get { return null; }
		}
	}
}
