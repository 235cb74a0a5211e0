using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Misc;
using Infragistics.WebUI.WebControls;
using Xunit;

namespace Misc.Tests
{
	public class GroupBoxPage : TestPage
	{
		/// <summary>
		/// The title alignment is written to the legend's align attribute, giving align="Center" in
		/// the expected markup.
		/// </summary>
		WebGroupBox up = new WebGroupBox { ID = "G1", Text = "Box", TitleAlignment = Infragistics.WebUI.Misc.TextAlignment.Center };
		WebGroupBox down = new WebGroupBox { ID = "G2", Text = "Old", BrowserTarget = BrowserTarget.DownLevel };

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			up.Controls.Add(new Literal { Text = "child" });
			this.Form1.Controls.Add(up);
			this.Form1.Controls.Add(down);
			// a second box of each level, with no border of its own
			this.Form1.Controls.Add(new WebGroupBox { ID = "G3", Text = "  " });
			this.Form1.Controls.Add(new WebGroupBox { ID = "G4", BrowserTarget = BrowserTarget.DownLevel });
		}

		// the styles are set in code on the first request only
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (this.IsPostBack)
				return;
			// These are set only on the first request, so on the postback the same styles can only
			// come from saved state.
			up.ForeColor = Color.Red;
			up.BorderColor = Color.Blue;
			up.BorderStyle = BorderStyle.Dashed;
			up.BackColor = Color.Yellow;
			down.BorderColor = Color.Blue;
			down.BackColor = Color.Yellow;
		}
	}

	public class WebGroupBoxTests
	{
		[Fact]
		public void RendersFieldsetUpLevelAndTableDownLevel()
		{
			string page = Host.Shared.Get("GroupBoxPage.test");
			// Whitespace around every line break is dropped so the assertions can match markup on
			// one line, whatever the renderer's indentation; "<td>\r\n\tOld" becomes "<td>Old".
			string html = Regex.Replace(page, @"\s*\n\s*", "");

			// up-level: the control's own class gets the border back, the default class keeps only its colour
			Assert.Contains("<fieldset id=\"G1\" class=\"iggrpbxbrdr G1_ctl\"><legend align=\"Center\" style=\"color:Red;\">Box</legend>child</fieldset>", html);
			Assert.Contains("<style type=\"text/css\">.iggrpbxbrdr{border-color:Gray;}.G1_ctl{background-color:Yellow;border-color:Blue;border-style:Dashed;color:Red;}</style>", html);

			// down-level: the span carries the control's style without the border, the border cells the border classes
			Assert.Contains("<span id=\"G2\" class=\"G2_ctl\">", html);
			Assert.Contains("<col width=\"5px\" />", html);
			Assert.Contains("<td rowspan=\"2\" style=\"padding:0 3;\">Old</td>", html);
			Assert.Contains("<td class=\"iggrpbxbrdr G2_brdr\" style=\"border-bottom:None;border-right:None;\">", html);
			// the shared class is written once, by the first box; the down-level border class carries the whole border
			Assert.Contains("<style type=\"text/css\">.G2_ctl{background-color:Yellow;}.G2_brdr{border-color:Blue;border-width:1px;border-style:Solid;}</style>", html);
			// A whitespace-only Text writes no legend, and a box with no style set gets only the
			// shared class.
			Assert.Contains("<fieldset id=\"G3\" class=\"iggrpbxbrdr\"></fieldset>", html);
			// With no border colour set, the down-level border class falls back to Gray.
			Assert.Contains("<style type=\"text/css\">.G4_brdr{border-color:Gray;border-width:1px;border-style:Solid;}</style>", html);

			// the boxes' styles survive the postback
			string again = Host.Shared.Post("GroupBoxPage.test", page, "x=1");
			// Only the part from the log span onwards is compared; an equal copy shows the first
			// request's styles were restored, not lost.
			Assert.Equal(page.Substring(page.IndexOf("<span id=\"log\">")), again.Substring(again.IndexOf("<span id=\"log\">")));
		}

		[Fact]
		public void EveryBoxKeepsItsOwnBorderInTheBrowser()
		{
			string html = Host.Shared.Get("GroupBoxPage.test");
			// For the down-level table the first cell with a colspan is measured, otherwise the
			// box element itself; each result is bottom colour, style and width, joined by "|".
			string dom = ClientScriptTests.DumpDom("<html><body>" + html + @"<script>
var borders = [""G1"", ""G2"", ""G3"", ""G4""].map(function (id) {
	var s = getComputedStyle(document.querySelector(""#"" + id + "" td[colspan]"") || document.getElementById(id));
	return s.borderBottomColor + "" "" + s.borderBottomStyle + "" "" + s.borderBottomWidth;
});
document.body.insertAdjacentHTML(""beforeend"", ""<pre id=result>"" + borders.join(""|"") + ""</pre>"");
</script></body></html>");

			// the up-level box without a border has the browser's fieldset border in the default colour
			Assert.Equal("rgb(0, 0, 255) dashed 2px|rgb(0, 0, 255) solid 1px|rgb(128, 128, 128) groove 2px|rgb(128, 128, 128) solid 1px",
				Regex.Match(dom, "<pre id=\"result\">(.*?)</pre>").Groups[1].Value);
		}
	}
}
