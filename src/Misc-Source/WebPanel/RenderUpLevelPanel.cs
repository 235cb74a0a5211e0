using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.Design;
using System.Text;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Misc.RenderUtils;
using Infragistics.WebUI.Shared.Util;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.Misc
{
	/// <summary>
	/// Renders the WebPanel for uplevel browsers.
	/// </summary>
	public class RenderUpLevelPanel : MiscRenderBase
	{
		/// <summary>
		/// TempHeight is used to temporarily store
		/// the height property.
		/// </summary>
		private Unit TempHeight = Unit.Empty;
		
		/// <summary>
		/// Constructor that indicates whether this control is 
		/// being instantiated during the design-time process.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="isDesignMode"></param>
		public RenderUpLevelPanel(WebPanel parent, bool isDesignMode) : base(parent, isDesignMode)
		{
		}

		/// <summary>
		/// One parameter constructor, that calls the two parameter constructor
		/// with isDesignMode being set as false.
		/// </summary>
		/// <param name="parent"></param>
		public RenderUpLevelPanel(WebPanel parent) : this(parent, false)
		{
		}

		/// <summary>
		/// Casts the base.Owner to a WebPanel for used throughout this class
		/// </summary>
		WebPanel Panel 
		{
			get { return this.owner as WebPanel; }
		}

		/// <summary>
		/// Registers the general javascript files for this control.
		/// </summary>
		protected internal override void RegisterGeneralJavaScript()
		{
			string commonJSFileName = String.Empty;

			if (Panel.JavaScriptFileName != null &&
				Panel.JavaScriptFileName.Length > 0 &&
				Panel.JavaScriptFileName.Trim().Length > 0)
			{
				commonJSFileName = Panel.JavaScriptFileName.Replace("\\", "/");
				commonJSFileName = commonJSFileName.Substring(0, commonJSFileName.LastIndexOf('/') + 1) + "ig_shared.js";
			}
			if (Panel.JavaScriptFileName == null || Panel.JavaScriptFileName.Length <= 0)
			{
				commonJSFileName = string.Empty;
			}

			//register the common js script
			ClientScript.RegisterCommonScriptResource(this.Panel, Panel.Page, commonJSFileName);

			//register the webpanel client side script
			ClientScript.ResolveAndRegisterClientScriptInclude(
				"", WebPanel.JS_ResourcePath, (Panel.JavaScriptFileName != null && Panel.JavaScriptFileName.Length > 0) ? Panel.JavaScriptFileName : "", "ig_webpanel.js", 
				this.Panel, "igpanel", typeof(WebPanel));
		}

		private void RenderSpecificJavaScript(HtmlTextWriter writer)
		{
		}

		/// <summary>
		/// Creates property arrays of the necessary control properties.
		/// </summary>
		/// <returns>Returns a string that represents one large property
		/// array that contains Array objects that represent other property
		/// arrays.</returns>
		private string createControlPropArray()
		{
			string [] arProps = 
				new string[]{
								"\"" + Panel.UniqueID + "\"",
								"\"" + Panel.ClientID + "\"",
								Panel.Expanded ? "true" : "false", 
								Panel.Enabled ? "true" : "false",
								((int) Panel.ExpandEffect).ToString(),
								createClientSideEventsPropArray(),
								"\"" + GetResolvedClassNameString("pnl") + "\"",
								createHeaderPropArray(),
								Panel.Height.Value.ToString(System.Globalization.CultureInfo.InvariantCulture),
								Panel.Width.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)
							};

			return convertStringArrayToPropArray(arProps);
		}

		private string convertStringArrayToPropArray(string[] props)
		{
			StringBuilder stb = new StringBuilder();

			if (props != null && props.Length > 0)
			{
				stb.Append("[");

				for (int x=0; x < props.Length; x++)
				{
					stb.Append(props[x]);

					if (x < props.Length - 1)
					{
						stb.Append(",");
					}
				}
				stb.Append(" ]");
			}

			return stb.ToString();
		}

		private string createHeaderPropArray()
		{
			string [] arProps = 
				new string[]{
								"\"" + this.GetResolvedClassNameString("hdrxpnd") + "\"",
								"\"" + this.GetResolvedClassNameString("hdrclps") + "\"",
								"\"" + this.GetResolvedClassNameString("hdrhovr") + "\""		
							};

			return convertStringArrayToPropArray(arProps);
		}

		private string createClientSideEventsPropArray()
		{
			bool stateChangingFromAutoPostBack = Panel.AutoPostBack.ExpandedStateChanging;
			bool stateChangedFromAutoPostBack = Panel.AutoPostBack.ExpandedStateChanged;

			string [] arProps = 
				new string[]{
								"[\"" + Panel.ClientSideEvents.ExpandedStateChanging + "\"," + ((stateChangingFromAutoPostBack && Panel.HasExpandedStateChangingHandler) ? "true" : "false") + "]",
								"[\"" + Panel.ClientSideEvents.ExpandedStateChanged  + "\"," + ((stateChangedFromAutoPostBack && Panel.HasExpandedStateChangedHandler) ? "true" : "false") + "]"
							};

			return convertStringArrayToPropArray(arProps);
		}

		/// <summary>
		/// Renders the javascript needed to create the webpanel client object
		/// </summary>
		/// <param name="writer"></param>
		private void RenderStartupScript(HtmlTextWriter writer)
		{
			string sUniqueID = GetWebSafeUniqueID();

			StringBuilder sStartupScript = new StringBuilder();
			sStartupScript.Append ("var ").Append( GetWebSafeUniqueID () ).Append ("_props=").Append (createControlPropArray()).Append(";\r\n");
			sStartupScript.Append("var ").Append(sUniqueID).Append("=").Append("ig_CreateWebPanel(\"").Append(sUniqueID).Append("\",").Append(sUniqueID).Append("_props);");

			string startupScriptKey = String.Format(System.Globalization.CultureInfo.InvariantCulture, "_{0}_start", Panel.UniqueID);		
			string registerResponse = Infragistics.WebUI.Shared.Util.ClientScript.RegisterScriptBlock(this.Panel, typeof(WebPanel), startupScriptKey, sStartupScript, true, 0);

			if (registerResponse.Length > 1)
			{
				writer.Write(registerResponse);			
			}
		}

		protected internal override void PrepareStyleDefaults ()
		{
		}
		public override void VisitObjects (HtmlTextWriter writer)
		{
			if (!this.IsDesignMode)
				this.RenderSpecificJavaScript(writer);
				
			RenderBeginTag(writer);
			RenderHeader(writer);
			RenderContents(writer);
			RenderEndTag(writer);

			if (!this.IsDesignMode)
				this.RenderStartupScript(writer);
		}

		private void RenderBeginTag(HtmlTextWriter writer)
		{
			Style orgStyle = base.owner.ControlStyle as Style;
			Style clone = new Style();
			clone.CopyFrom(orgStyle);	

			if (!this.IsDesignMode) 
			{ 
				string resolvedClassNameString = GetResolvedClassNameString("ctl");
				orgStyle.Reset ();
				orgStyle.CssClass = resolvedClassNameString;
			}
			else
			{
				if(owner.ControlStyle.Width == Unit.Empty)
					writer.AddStyleAttribute ("width", "250px");

				if (!Panel.Expanded)
				{					
					if (owner.ControlStyle.Height != Unit.Empty)
					{
						this.TempHeight = owner.ControlStyle.Height;
						owner.ControlStyle.Height = Unit.Empty;
					}
				} 
				else
				{
					if (owner.ControlStyle.Height == Unit.Empty)
						owner.ControlStyle.Height	= this.TempHeight;
				}
			}

			Panel.RenderBeginTag (writer, "TABLE");

			if (!this.IsDesignMode)
			{
				orgStyle.Reset ();
				orgStyle.CopyFrom(clone);
			}
		}

		private void RenderHeader(HtmlTextWriter writer)
		{	
			if (this.IsDesignMode)
			{
				Style st = null;			
				
				CssStyleClass csc = Classes["hdrxpnd"];
				
				if (csc != null && !csc.IsEmpty)
				{
					st = csc.GetFilteredStyle ();
				}

				if(!Panel.Expanded)
				{
					csc = Classes["hdrclps"];

					if (csc != null && !csc.IsEmpty) 
					{
						if (st == null)
						{
							st = csc.GetFilteredStyle ();						
						}
						else
						{							
							Style st2 = csc.GetFilteredStyle ();
							if (st2 != null) 
							{
								st2.MergeWith (st);
							}
							if (st2 != null)
							{
								st = st2;
							}
						}
					}
				}

				if (st != null)
				{					
					st.AddAttributesToRender (writer, this.Panel);
				}				
			}
			else 
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, GetResolvedClassNameString(Panel.Expanded ? "hdrxpnd" : "hdrclps"));
			}
			writer.AddAttribute (HtmlTextWriterAttribute.Id, GetWebSafeUniqueID () + "_header");
			writer.AddStyleAttribute ("display", Panel.Header.Visible ? "" : "none");
			writer.WriteFullBeginTag ("tr");
			writer.AddAttribute(HtmlTextWriterAttribute.Align, this.Panel.Header.TextAlignment.ToString());
			writer.Indent += 1;
			
			writer.RenderBeginTag (HtmlTextWriterTag.Td);

			writer.AddAttribute ("style", "float:right");
			writer.AddAttribute (HtmlTextWriterAttribute.Id, GetWebSafeUniqueID () + "_header_img");
			if (this.IsDesignMode) 
			{
				writer.AddAttribute (DesignerRegion.DesignerRegionAttributeName, "2");
			}
			this.Panel.Header.ExpansionIndicator.Render (writer);
	
			if (IsDesignMode)
			{
				writer.AddAttribute (DesignerRegion.DesignerRegionAttributeName, "1");				
				writer.RenderBeginTag (HtmlTextWriterTag.Div);
			}			
			writer.Write (Panel.Header.Text);
			if (IsDesignMode)
			{
				writer.RenderEndTag ();
			}
			writer.RenderEndTag ();

			writer.Indent -= 1;

				writer.WriteEndTag ("tr");
		}

		

		private void RenderContents(HtmlTextWriter writer)
		{
				if (this.IsDesignMode)
				{
					Style st = null;
								
					CssStyleClass csc = Classes["pnl"];
				
					if (csc != null && !csc.IsEmpty)
					{
						st = csc.GetFilteredStyle ();					

						if (st != null)
						{					
							st.AddAttributesToRender (writer, this.Panel);							
						}						
					}									
				}
				else 
				{
					writer.AddAttribute (HtmlTextWriterAttribute.Class, GetResolvedClassNameString ("pnl"));
				}
				
				writer.AddAttribute (HtmlTextWriterAttribute.Id, GetWebSafeUniqueID () + "_content");
				if (IsDesignMode && !Panel.Expanded) 
				{ 					
					writer.AddStyleAttribute (HtmlTextWriterStyle.Display, "none"); 
				}				

				writer.WriteFullBeginTag ("tr");
				writer.AddStyleAttribute (HtmlTextWriterStyle.Width, "100%" );
				writer.AddStyleAttribute (HtmlTextWriterStyle.Height, "100%" );
				writer.RenderBeginTag (HtmlTextWriterTag.Td);
				Panel.RenderContentsInternal(writer);

				//show &nbsp; when the panel has no child controls
				if (!IsDesignMode)
				{
					if (Panel.Controls == null || Panel.Controls.Count == 0)
					{
						writer.Write ("&nbsp;");
					}
				}

				writer.RenderEndTag ();
				writer.WriteEndTag ("tr");
		}

		private void RenderEndTag (HtmlTextWriter writer)
		{
			owner.RenderEndTag (writer);
		}

		/// <summary>
		/// Sets up the CssStyleClass objects with the appropriate style.
		/// </summary>
		protected override  void CreateCssRegionMappings ()
		{
			base.CreateCssRegionMappings();
	
			Classes.Add (new CssStyleClass ("hdrxpnd", false, Panel.Header.ExpandedAppearance.Style, null));
			Classes.Add (new CssStyleClass ("hdrclps", false, Panel.Header.CollapsedAppearance.Style, null));
			Classes.Add (new CssStyleClass ("hdrhovr", false,  Panel.Header.HoverAppearance.Style, null));
			Classes.Add (new CssStyleClass ("pnl", false, Panel.PanelStyle, null));			
		}

		/// <summary>
		/// Sets up the CssStyleClass objects 
		/// with their default CSS values.
		/// </summary>
		protected override void CreateDefaultCssRegionMappings ()
		{			
		}

		/// <summary>
		/// Returns the resolved class name for the given key
		/// </summary>
		/// <param name="key">The designated key for the resolved class name</param>		
		/// <returns>A string that represents a resolved class name for the given key</returns>
		protected override string GetResolvedClassNameString (string key)
		{
			if (key.ToLower () == "hdrclps" ) 
			{
				string value = base.GetResolvedClassNameString ("hdrxpnd");			
				value += " " + base.GetResolvedClassNameString ("hdrclps");				
				return value.Trim ();
			}
			else 
			{
				return base.GetResolvedClassNameString (key);
			}
		}
	}
}
