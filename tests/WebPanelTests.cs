using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Style = Infragistics.WebUI.Shared.Style;
using Infragistics.WebUI.Misc;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;
using Xunit;

namespace Misc.Tests
{
	public class PanelPage : TestPage
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// A German culture writes 2.5 as "2,5", so the "2.5" in the props array and the
			// "2.5em" in the style show that these numbers ignore the page culture.
			this.Culture = "de-DE";
			WebPanel panel = NewPanel("P1");
			panel.Header.Text = "Title";
			panel.Header.TextAlignment = Infragistics.WebUI.Misc.TextAlignment.Left;
			panel.Header.BackColor = Color.Navy;
			panel.Header.Cursor = Cursors.Pointer;
			panel.Header.Padding.Left = Unit.Pixel(4);
			panel.Header.CollapsedAppearance.Style.BackColor = Color.Gray;
			panel.PanelStyle.BackgroundImage = "bg.gif";
			panel.Width = Unit.Pixel(300);
			panel.Height = new Unit(2.5, UnitType.Em);
			// With no "js" query the file name is empty and both scripts come from
			// WebResource.axd.
			panel.JavaScriptFileName = this.Request.QueryString["js"] ?? "";
			this.Form1.Controls.Add(panel);
		}
	}

	// Server handlers that log; "cancel" in the query cancels the change.
	public class PostBackPage : TestPage
	{
		protected WebPanel Panel = NewPanel("P1");

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			// Cancelling here skips ExpandedStateChanged and keeps the panel expanded, as the
			// second theory row expects.
			this.Panel.ExpandedStateChanging += (s, a) => { this.Log.Text += "changing;"; a.Cancel = this.Request.QueryString["cancel"] != null; };
			this.Panel.ExpandedStateChanged += (s, a) => this.Log.Text += "changed;";
			this.Form1.Controls.Add(this.Panel);
		}
	}

	// Sets every kind of value in code on the first request only.
	public class ViewStatePage : PostBackPage
	{
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (this.IsPostBack)
				return;
			this.Panel.Header.Text = "Kept";
			this.Panel.Header.ExpandedAppearance.Style.ForeColor = Color.Red;
			this.Panel.Header.HoverAppearance.Style.Cursor = Cursors.Hand;
			this.Panel.Header.ExpansionIndicator.CollapsedImageUrl = "~/down.gif";
			this.Panel.PanelStyle.Padding.Top = Unit.Pixel(7);
			this.Panel.AutoPostBack.ExpandedStateChanged = false;
			this.Panel.ClientSideEvents.ExpandedStateChanging = "onChanging";
			this.Panel.BackColor = Color.Yellow;
			((Style)this.Panel.ControlStyle).Cursor = Cursors.Wait;
			this.Panel.Expanded = false;
		}
	}

	// The designer host (Visual Studio, on .NET Framework) is not here: a site in design mode stands in.
	class DesignSite : ISite
	{
		/// <summary>
		/// This runs once, before the first DesignSite is created, so design-time rendering can
		/// write the "_designerRegion" attribute.
		/// </summary>
		static DesignSite()
		{
			// Mono's System.Design leaves this field null; .NET Framework's designer has "_designerRegion"
			typeof(System.Web.UI.Design.DesignerRegion).GetField("DesignerRegionAttributeName").SetValue(null, "_designerRegion");
		}

		public IComponent Component { get; set; }
		public IContainer Container { get { return null; } }
		public bool DesignMode { get { return true; } }
		public string Name { get; set; }
		/// <summary>
		/// No designer services are offered; the control must render in design mode without them.
		/// </summary>
		public object GetService(Type serviceType) { return null; }
	}

	public class WebPanelTests
	{
		[Fact]
		public void RendersTableRegionsStylesAndScripts()
		{
			string html = Host.Shared.Get("PanelPage.test");

			Assert.Contains("<input type=\"hidden\" id=\"P1_hidden\" name=\"P1_hidden\" /><table id=\"P1\" class=\"P1_ctl\" cellspacing=\"0\" cellpadding=\"0\">", html);
			Assert.Contains("<td class=\"P1_hdrxpnd\" id=\"P1_header\" align=\"Left\"", html);
			Assert.Matches("<img id=\"P1_header_img\" collapsedUrl=\"/WebResource.axd[^\"]+\" expandedUrl=\"/WebResource.axd[^\"]+\" src=\"/WebResource.axd[^\"]+\" style=\"float:right\" />Title</td>", html);
			Assert.Contains("<td class=\"P1_pnl\" id=\"P1_content\" style=\"width:100%;height:100%;\">&nbsp;</td>", html);
			Assert.Contains("var P1_props=[\"P1\",\"P1\",true,true,1,[[\"\",false],[\"\",false] ],\"P1_pnl\",[\"P1_hdrxpnd\",\"P1_hdrxpnd P1_hdrclps\",\"\" ],2.5,300 ];\r\nvar P1=ig_CreateWebPanel(\"P1\",P1_props);", html);
			// a class is written only for a region whose style writes something: the hover appearance is empty
			Assert.Contains("<style type=\"text/css\">\r\n.P1_ctl{height:2.5em;width:300px;}\r\n.P1_hdrxpnd{background-color:Navy;cursor:pointer;padding-left:4px;}\r\n" +
				".P1_hdrclps{background-color:Gray;}\r\n.P1_pnl{background-image:url(bg.gif);}\r\n</style>", html);
			// Splitting on the tag and subtracting one counts its occurrences: two script tags
			// give three pieces, so 2.
			Assert.Equal(2, html.Split(new[] { "<script src=\"/WebResource.axd?d=" }, StringSplitOptions.None).Length - 1);

			// with JavaScriptFileName both scripts come from its folder
			html = Host.Shared.Get("PanelPage.test?js=~/scripts/ig_webpanel.js");
			Assert.Contains("<script src=\"/scripts/ig_shared.js\" type=\"text/javascript\"></script>", html);
			Assert.Contains("<script src=\"/scripts/ig_webpanel.js\" type=\"text/javascript\"></script>", html);
			Assert.DoesNotContain("<script src=\"/WebResource.axd", html);
			// For an absolute URL the shared script is taken from the same folder as the given
			// file.
			html = Host.Shared.Get("PanelPage.test?js=http://cdn.example/scripts/ig_webpanel.js");
			Assert.Contains("<script src=\"http://cdn.example/scripts/ig_shared.js\" type=\"text/javascript\"></script>", html);
		}

		/// <summary>
		/// Posting false from the expanded state raises both events; a cancel stops after
		/// "changing" and keeps it expanded; posting true, the current state, raises neither.
		/// </summary>
		[Theory]
		[InlineData("", "false", "changing;changed;", "false")]
		[InlineData("?cancel=1", "false", "changing;", "true")]
		[InlineData("", "true", "", "true")]
		public void PostBackRaisesTheStateEvents(string query, string posted, string log, string expanded)
		{
			string html = Host.Shared.Get("PostBackPage.test" + query);
			// server handlers are attached and AutoPostBack is on by default: the client posts back on both events
			Assert.Contains("[[\"\",true],[\"\",true] ]", html);

			// The field value is escaped once here and again as form data, so after the form is
			// decoded the server still reads the escaped XML.
			string field = Uri.EscapeDataString("<WebPanel Expanded=\"" + posted + "\"></WebPanel>");
			html = Host.Shared.Post("PostBackPage.test" + query, html, "P1_hidden=" + HttpUtility.UrlEncode(field));

			Assert.Contains("<span id=\"log\">" + log + "</span>", html);
			Assert.Contains("var P1_props=[\"P1\",\"P1\"," + expanded + ",", html);
		}

		[Fact]
		public void ValuesSetInCodeSurviveThePostBack()
		{
			string first = Host.Shared.Get("ViewStatePage.test");
			string second = Host.Shared.Post("ViewStatePage.test", first, "x=1");

			// This is the panel markup up to the end of its style block; the postback must render
			// exactly the same text.
			string panel = first.Substring(first.IndexOf("<table"), first.IndexOf("</style>") - first.IndexOf("<table"));
			Assert.Contains("collapsedUrl=\"/down.gif\"", panel);
			Assert.Contains(">Kept</td>", panel);
			// false is the Expanded value set in code; the first pair has the client handler and
			// true from the attached server handler, and the second pair is false because
			// AutoPostBack for ExpandedStateChanged was turned off.
			Assert.Contains("var P1_props=[\"P1\",\"P1\",false,true,1,[[\"onChanging\",true],[\"\",false] ]", panel);
			Assert.Contains(".P1_ctl{background-color:Yellow;cursor:wait;}", panel);
			Assert.Contains(".P1_hdrxpnd{color:Red;}", panel);
			Assert.Contains(".P1_hdrhovr{cursor:hand;}", panel);
			Assert.Contains(".P1_pnl{padding-top:7px;}", panel);
			Assert.Contains(panel, second);
		}

		[Fact]
		public void DesignModeWritesInlineStylesAndNoScript()
		{
			WebPanel panel = TestPage.NewPanel("P1");
			panel.Site = new DesignSite { Component = panel };
			panel.Header.Text = "Title";
			panel.Header.BackColor = Color.Navy;
			panel.Header.CollapsedAppearance.Style.Cursor = Cursors.Help;
			panel.PanelStyle.BackColor = Color.Yellow;
			panel.Expanded = false;
			string html = Render(panel);

			// No width was set, so the default 250px is written inline.
			Assert.Contains("<table id=\"P1\" cellspacing=\"0\" cellpadding=\"0\" style=\"width:250px;\">", html);
			// The header stays visible with an empty display value, while the content of the
			// collapsed panel gets display:none.
			Assert.Contains("<td id=\"P1_header\" align=\"Center\" style=\"background-color:Navy;cursor:help;display:;\">", html);
			Assert.Contains("_designerRegion=\"1\"", html);
			Assert.Contains("<td id=\"P1_content\" style=\"background-color:Yellow;display:none;width:100%;height:100%;\">", html);
			Assert.DoesNotContain("class=", html);
			Assert.DoesNotContain("script", html);
			Assert.DoesNotContain("_hidden", html);

			WebGroupBox box = new WebGroupBox { ID = "G1", Text = "Box", BackColor = Color.Yellow, BorderColor = Color.Blue, BrowserTarget = BrowserTarget.DownLevel };
			box.Site = new DesignSite { Component = box };
			html = Render(box);
			Assert.Contains("<span id=\"G1\" style=\"background-color:Yellow;\">", html);
			// the border cells: the control's border colour over the default 1px solid border
			Assert.Contains("style=\"border-color:Blue;border-width:1px;border-style:Solid;border-bottom:None;border-right:None;\"", html);
			Assert.DoesNotContain("<style", html);

			// up-level: the FIELDSET carries the control's border inline too
			box = new WebGroupBox { ID = "Box", BackColor = Color.Ivory, BorderColor = Color.SteelBlue };
			box.Site = new DesignSite { Component = box };
			Assert.Contains("<fieldset id=\"Box\" style=\"background-color:Ivory;border-color:SteelBlue;\">", Render(box));
		}

		/// <summary>
		/// Renders the control alone, outside any page, into a string.
		/// </summary>
		internal static string Render(Control control)
		{
			StringWriter text = new StringWriter();
			control.RenderControl(new HtmlTextWriter(text));
			return text.ToString();
		}
	}
}
