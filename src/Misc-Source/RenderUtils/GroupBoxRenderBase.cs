namespace Infragistics.WebUI.Misc.RenderUtils
{
	using System.Drawing;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// Base of the WebGroupBox renderers: "ctl" leaves the border to "brdr", the control's border over the default 1px solid Gray one of the class iggrpbxbrdr.
	/// </summary>
	public abstract class GroupBoxRenderBase : MiscRenderBase
	{
		private static readonly string[] BorderAttributes = { "border-color", "border-style", "border-width" };

		internal GroupBoxRenderBase(WebGroupBox owner, bool isDesignMode) : base(owner, isDesignMode)
		{
		}

		/// <summary>
		/// Gets the group box being rendered.
		/// </summary>
		protected WebGroupBox OwnerGroupBox
		{
			get { return (WebGroupBox)this.owner; }
		}

		protected override void CreateCssRegionMappings()
		{
			base.CreateCssRegionMappings();
			Style control = (Style)this.owner.ControlStyle;
			this.Classes["ctl"].AttributeList = BorderAttributes;
			Style border = new Style();
			// the control's own border over the whole default one, so that this class needs no other
			if (!control.BorderColor.IsEmpty)
				border.BorderColor = control.BorderColor;
			if (control.BorderStyle != BorderStyle.NotSet)
				border.BorderStyle = control.BorderStyle;
			if (!control.BorderWidth.IsEmpty)
				border.BorderWidth = control.BorderWidth;
			border.MergeWith(this.Classes["default_brdr"].Style);
			this.Classes.Add(new CssStyleClass("brdr", false, border, null));
		}

		protected override void CreateDefaultCssRegionMappings()
		{
			Style border = new Style();
			border.BorderWidth = Unit.Pixel(1);
			border.BorderStyle = BorderStyle.Solid;
			border.BorderColor = Color.Gray;
			this.Classes.Add(new CssStyleClass("default_brdr", true, border, null) { Name = "iggrpbxbrdr" });
		}

		/// <summary>
		/// Opens the group box's element with the "ctl" classes, or in design mode with the "ctl" style inline.
		/// </summary>
		protected void RenderBeginTag(HtmlTextWriter writer, string tagName)
		{
			Style style = (Style)this.owner.ControlStyle;
			Style clone = new Style();
			clone.CopyFrom(style);
			string className = this.IsDesignMode ? null : this.GetResolvedClassNameString("ctl");
			Style inline = this.IsDesignMode ? this.Classes["ctl"].GetFilteredStyle() : null;
			style.Reset();
			if (inline != null)
				style.CopyFrom(inline);
			if (className != null)
				style.CssClass = className;
			this.OwnerGroupBox.RenderBeginTag(writer, tagName);
			style.Reset();
			style.CopyFrom(clone);
		}
	}
}
