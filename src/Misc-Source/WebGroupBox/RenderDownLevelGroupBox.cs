namespace Infragistics.WebUI.Misc
{
	using System;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;
	using Infragistics.WebUI.Misc.RenderUtils;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// Renders the group box as a table inside a span, in three rows: the title row, a separator
	/// row that draws the top of the frame, and the content row that draws the sides and bottom.
	/// </summary>
	public class RenderDownLevelGroupBox : GroupBoxRenderBase
	{
		internal RenderDownLevelGroupBox(WebGroupBox owner, bool isDesignMode) : base (owner, isDesignMode)
		{
		}

		internal RenderDownLevelGroupBox(WebGroupBox owner) : this(owner, false)
		{
		}

		public override void VisitObjects(HtmlTextWriter writer)
		{
			this.RenderBeginTag(writer);
			this.RenderContents(writer);
			this.RenderEndTag(writer);		
		}

        protected internal override void PrepareStyleDefaults()
		{
			// Does nothing, so the "brdr" class stays in place. RenderContents needs it for the
			// class name and the design-time border.
			return;
		}

		private void RenderBeginTag(HtmlTextWriter writer)
		{
			base.RenderBeginTag(writer, "span");
		}

		private void RenderEndTag(HtmlTextWriter writer)
		{
			this.owner.RenderEndTag(writer);
		}

		internal void RenderContents(HtmlTextWriter writer)
		{
			
		
			// Resolved once and put on each of the three bordered cells, so all of them share one
			// border definition.
			string clientSideClassName = this.GetResolvedClassNameString("brdr");
            Style borderFilteredStyle = null;
		
			#region Design mode border style resolving
            // Client CSS is not applied at design time, so the "brdr" style is merged with
            // "default_brdr" and written inline instead. This happens only when both filtered
            // styles are non-null.
            if (this.IsDesignMode)
            {
                borderFilteredStyle = this.Classes["brdr"].GetFilteredStyle();
                Style defaultBorderFilter = this.Classes["default_brdr"].GetFilteredStyle();


                if (borderFilteredStyle != null && defaultBorderFilter != null)
                    borderFilteredStyle.MergeWith(defaultBorderFilter);

            }
            #endregion

            #region Render table
            // Attributes queued on the writer go onto the next tag it opens, so every Add call
            // must come just before the RenderBeginTag it is meant for.
            writer.AddStyleAttribute(HtmlTextWriterStyle.BorderCollapse, "collapse");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");

			writer.AddAttribute("cellSpacing", "0");
			writer.AddAttribute("cellPadding", "0");
			writer.AddAttribute("border", "0");

			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			this.RenderTableCols(writer);

			//Render first row with Text
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			// A zero font size keeps the filler cell from adding the height of a line of text.
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();

			// The title cell spans the first two rows. The separator cells on either side then
			// draw their top border at about the middle of the text.
			writer.AddAttribute("rowspan", "2");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Padding, "0 3");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write(this.OwnerGroupBox.Text);
			writer.RenderEndTag();

			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();
			
			writer.RenderEndTag();
			//~Render first row.

			//Render second row - Legend seperator
			writer.AddStyleAttribute(HtmlTextWriterStyle.FontSize, "0");
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, clientSideClassName);
			if (this.IsDesignMode && borderFilteredStyle != null)
			{
				borderFilteredStyle.AddAttributesToRender(writer);
			}

			// The left separator cell keeps only its top and left borders, which form the
			// upper-left corner of the frame.
			writer.AddStyleAttribute("border-bottom", BorderStyle.None.ToString());
			writer.AddStyleAttribute("border-right", BorderStyle.None.ToString());
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();

			//Middle part
			if (this.IsDesignMode && borderFilteredStyle != null)
			{
				borderFilteredStyle.AddAttributesToRender(writer);
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Class, clientSideClassName);
			
			// The right separator cell keeps only its top and right borders, which form the
			// upper-right corner.
			writer.AddStyleAttribute("border-left", "none");
			writer.AddStyleAttribute("border-bottom", "none");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();

			writer.RenderEndTag(); //tr
			//Render second row - Legend seperator

			//Third row - content
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			// Queued after the row has opened, so it applies to the content cell and not the row.
			// That cell then takes the remaining height.
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");

			if (this.IsDesignMode && borderFilteredStyle != null)
			{
				borderFilteredStyle.AddAttributesToRender(writer);
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Class, clientSideClassName);
			
			// The separator row already draws the top edge. This cell adds the left, right and
			// bottom edges.
			writer.AddStyleAttribute("border-top", "none");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Padding, "0 5 5 5");
			// Spans all three columns set up by RenderTableCols.
			writer.AddAttribute("colspan", "3");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			this.OwnerGroupBox.RenderContentsInternal(writer);
			writer.RenderEndTag();

			writer.RenderEndTag(); //tr
			//Third row - content

			writer.RenderEndTag(); //table
			//~Render table
			#endregion
		}

		/// <summary>
		/// Column widths place the title. Center gives "50%", auto, "50%". Left gives a fixed 5px,
		/// then the title, then "100%" for the rest. Right mirrors Left.
		/// </summary>
		private void RenderTableCols(HtmlTextWriter writer)
		{
			string widthIfTextNotCentered = "5px";

			string[] columnWidths;
			switch(this.OwnerGroupBox.TitleAlignment)
			{
				case TextAlignment.Center:
					columnWidths = new string[3]{"50%", String.Empty, "50%"};
					break;
				case TextAlignment.Right:
					columnWidths = new string[3]{"100%", "*", widthIfTextNotCentered};
					break;
				case TextAlignment.Left:
				default:
					columnWidths = new string[3]{widthIfTextNotCentered, String.Empty, "100%"};
					break;
			}

			foreach(string width in columnWidths)
				this.RenderTableCol(writer, width);
		}

		private void RenderTableCol(HtmlTextWriter writer, string colWidth)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Width, colWidth);
			writer.RenderBeginTag(HtmlTextWriterTag.Col);
			writer.RenderEndTag();
		}
	}
}
