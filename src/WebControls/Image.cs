namespace Infragistics.WebUI.WebControls
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// An image of a control, rendered as an IMG element whose URL is resolved through the control.
	/// </summary>
	public class Image : WebComponentBase
	{
		private readonly IProvideImageDirectoryResolution provider;

		public Image(IProvideImageDirectoryResolution provider, bool trackViewState)
		{
			this.provider = provider;
			if (trackViewState)
				this.TrackViewState();
		}

		/// <summary>
		/// Gets or sets the image URL.
		/// </summary>
		[DefaultValue(""), NotifyParentProperty(true), UrlProperty]
		public virtual string Url
		{
			get { return (string)this.ViewState["Url"] ?? string.Empty; }
			set { this.ViewState["Url"] = value; }
		}

		/// <summary>
		/// Gets the URL the client loads the image from.
		/// </summary>
		protected virtual string UrlResolved
		{
			get { return this.ResolveUrl(this.Url); }
		}

		/// <summary>
		/// Returns the WebResource.axd URL of a resource embedded in the assembly of <paramref name="type"/>.
		/// </summary>
		protected string ResolveResourceUrl(Type type, string name)
		{
			Page page = this.provider == null ? null : this.provider.Page;
			return page == null ? string.Empty : page.ClientScript.GetWebResourceUrl(type, name);
		}

		/// <summary>
		/// Resolves an application-relative (~/) or relative URL for the client.
		/// </summary>
		protected string ResolveUrl(string url)
		{
			return this.provider == null || url.Length == 0 ? url : this.provider.ResolveUrl(url);
		}

		/// <summary>
		/// Returns true when any value of the image is set.
		/// </summary>
		public bool ShouldSerialize()
		{
			return this.ViewState.Count > 0;
		}

		/// <summary>
		/// Writes the IMG element with the attributes already added to the writer.
		/// </summary>
		public virtual void Render(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Src, this.UrlResolved);
			writer.RenderBeginTag(HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}
	}
}
