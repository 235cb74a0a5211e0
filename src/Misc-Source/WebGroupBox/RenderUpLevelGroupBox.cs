namespace Infragistics.WebUI.Misc
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Misc.RenderUtils;


	/// <summary>
	/// Renders the group box as a fieldset, with a legend when there is a title.
	/// </summary>
	public class RenderUpLevelGroupBox : GroupBoxRenderBase
	{
	
        internal RenderUpLevelGroupBox(WebGroupBox owner, bool isDesignMode)
			: base (owner, isDesignMode)
		{
		}

		internal RenderUpLevelGroupBox(WebGroupBox owner)
			: this(owner, false)
		{
		}
		
		public override void VisitObjects(HtmlTextWriter writer)
		{
			this.RenderBeginTag(writer);

			// A null, empty or whitespace-only Text produces no legend at all.
			if (this.OwnerGroupBox.Text != null && this.OwnerGroupBox.Text.Trim().Length > 0)
				this.RenderLegendTag(writer);
			
			this.RenderContents(writer);
			this.RenderEndTag(writer);		
		}

		protected internal override void PrepareStyleDefaults()
		{
			// The fieldset draws its own frame here. So the default border style and width are
			// cleared, the "ctl" attribute list is dropped, and "brdr" is removed because up-level
			// rendering never uses it.
			CssStyleClass cls = this.Classes["default_brdr"];
			if (cls != null && cls.Style != null)
			{
				cls.Style.BorderStyle = BorderStyle.NotSet;
				cls.Style.BorderWidth = Unit.Empty;
			}
			
			cls = this.Classes["ctl"];
			if (cls != null)
			{
				cls.AttributeList = null;
			}

			this.Classes.RemoveAt("brdr");
		}

		protected override string GetResolvedClassNameString(string regionKey)
		{		
			if (regionKey == "ctl")
			{
				// Trim drops the trailing space when the base name is empty. For example,
				// "iggrpbxbrdr " becomes "iggrpbxbrdr".
				string cls = "iggrpbxbrdr " + 
					base.GetResolvedClassNameString(regionKey);
				return cls.Trim();
			}
			else
				return base.GetResolvedClassNameString(regionKey);
		}

	
		private void RenderLegendTag(HtmlTextWriter writer)
		{

			// The enum name is written as it stands, for example "Left" or "Center".
			writer.AddAttribute("align", OwnerGroupBox.TitleAlignment.ToString());
			// A named color is written by name. For any other color, Name is the ARGB hex, for
			// example "ff336699". Removing the alpha pair gives "#336699".
			if(!OwnerGroupBox.ForeColor.IsEmpty)
				if(OwnerGroupBox.ForeColor.IsNamedColor)
					writer.AddStyleAttribute(
						HtmlTextWriterStyle.Color, 
						OwnerGroupBox.ForeColor.Name 
						);
				else
					writer.AddStyleAttribute(
						HtmlTextWriterStyle.Color, 
						"#" + OwnerGroupBox.ForeColor.Name.Remove(0,2)
						);
			writer.RenderBeginTag(HtmlTextWriterTag.Legend);
			writer.Write(this.OwnerGroupBox.Text);
			writer.RenderEndTag();
		}

		private void RenderBeginTag(HtmlTextWriter writer)
		{
			base.RenderBeginTag(writer, "fieldset");
		}

		private void RenderContents(HtmlTextWriter writer)
		{
			this.OwnerGroupBox.RenderContentsInternal(writer);
		}

		private void RenderEndTag(HtmlTextWriter writer)
		{
			this.owner.RenderEndTag(writer);
		}
	}
}
