namespace Infragistics.WebUI.Misc
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;
	using Infragistics.WebUI.Misc.RenderUtils;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.WebControls;

	/// <summary>
	/// A box with a border and a title around its child controls: a FIELDSET with a LEGEND for up-level browsers, a table for down-level ones.
	/// </summary>
	public class WebGroupBox : WebPanelBase
	{
		private MiscRenderBase renderer = null;

		/// <summary>
		/// Creates a new group box.
		/// </summary>
		public WebGroupBox() : base(HtmlTextWriterTag.Div)
		{
		}

		/// <summary>
		/// Gets or sets the title of the group box.
		/// </summary>
		[DefaultValue(""), Localizable(true), LocalizedCategory("LC_Appearance")]
		public string Text
		{
			get { return (string)this.ViewState["Text"] ?? string.Empty; }
			set { this.ViewState["Text"] = value; }
		}

		/// <summary>
		/// Gets or sets the alignment of the title.
		/// </summary>
		[DefaultValue(TextAlignment.Left), LocalizedCategory("LC_Appearance")]
		public TextAlignment TitleAlignment
		{
			get
			{
				object obj = this.ViewState["TitleAlignment"];
				return obj == null ? TextAlignment.Left : (TextAlignment)obj;
			}
			set { this.ViewState["TitleAlignment"] = value; }
		}

		/// <summary>
		/// Creates the style object used for the control.
		/// </summary>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			return new Infragistics.WebUI.Shared.Style(this.ViewState);
		}

		private MiscRenderBase Renderer
		{
			get
			{
				if (this.renderer == null)
				{
					if (this.BrowserTarget == BrowserTarget.DownLevel)
						this.renderer = new RenderDownLevelGroupBox(this, this.IsDesignMode);
					else
						this.renderer = new RenderUpLevelGroupBox(this, this.IsDesignMode);
				}
				return this.renderer;
			}
		}

		/// <summary>
		/// Prepares the renderer's styles.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			if (!this.IsDesignMode)
				this.Renderer.PrepareStyleDefaults();
			base.OnPreRender(e);
		}

		/// <summary>
		/// Writes the group box and its style block.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			// a designer renders without PreRender
			if (this.IsDesignMode)
				this.Renderer.PrepareStyleDefaults();
			this.Renderer.VisitObjects(writer);
			writer.Write(this.renderer.RegisterAllCssClasses());
		}

		internal void RenderBeginTag(HtmlTextWriter writer, string tagName)
		{
			this.AddAttributesToRender(writer);
			writer.RenderBeginTag(tagName);
		}

		internal void RenderContentsInternal(HtmlTextWriter writer)
		{
			this.RenderContents(writer);
		}
	}
}
