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
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			WebGroupBox up = new WebGroupBox { ID = "G1", Text = "Box", TitleAlignment = Infragistics.WebUI.Misc.TextAlignment.Center, ForeColor = Color.Red };
			up.BorderColor = Color.Blue;
			up.BorderStyle = BorderStyle.Dashed;
			up.BackColor = Color.Yellow;
			up.Controls.Add(new Literal { Text = "child" });
			WebGroupBox down = new WebGroupBox { ID = "G2", Text = "Old", BrowserTarget = BrowserTarget.DownLevel };
			down.BorderColor = Color.Blue;
			down.BackColor = Color.Yellow;
			this.Form1.Controls.Add(up);
			this.Form1.Controls.Add(down);
		}
	}

	public class WebGroupBoxTests
	{
		[Fact]
		public void RendersFieldsetUpLevelAndTableDownLevel()
		{
			string html = Regex.Replace(Host.Shared.Get("GroupBoxPage.test"), @"\s*\n\s*", "");

			// up-level: the control's own class gets the border back, the default class keeps only its colour
			Assert.Contains("<fieldset id=\"G1\" class=\"iggrpbxbrdr G1_ctl\"><legend align=\"Center\" style=\"color:Red;\">Box</legend>child</fieldset>", html);
			Assert.Contains("<style type=\"text/css\">.iggrpbxbrdr{border-color:Gray;}.G1_ctl{background-color:Yellow;border-color:Blue;border-style:Dashed;color:Red;}</style>", html);

			// down-level: the span carries the control's style without the border, the border cells the border classes
			Assert.Contains("<span id=\"G2\" class=\"G2_ctl\">", html);
			Assert.Contains("<col width=\"5px\" />", html);
			Assert.Contains("<td rowspan=\"2\" style=\"padding:0 3;\">Old</td>", html);
			Assert.Contains("<td class=\"iggrpbxbrdr G2_brdr\" style=\"border-bottom:None;border-right:None;\">", html);
			Assert.Contains("<style type=\"text/css\">.iggrpbxbrdr{border-color:Gray;border-width:1px;border-style:Solid;}.G2_ctl{background-color:Yellow;}.G2_brdr{border-color:Blue;}</style>", html);
		}
	}
}
