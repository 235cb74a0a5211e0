using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Misc;
using Xunit;

namespace Misc.Tests
{
	public class ClientPage : TestPage
	{
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			WebPanel panel = NewPanel("P1");
			panel.Expanded = this.Request.QueryString["expanded"] == "true";
			panel.ExpandEffect = (ExpandEffect)Enum.Parse(typeof(ExpandEffect), this.Request.QueryString["effect"]);
			panel.ClientSideEvents.ExpandedStateChanging = "onChanging";
			panel.Header.BackColor = Color.Navy;
			panel.Header.CollapsedAppearance.Style.BackColor = Color.Gray;
			panel.Header.HoverAppearance.Style.ForeColor = Color.Red;
			panel.Controls.Add(new Literal { Text = "<p>content</p>" });
			this.Form1.Controls.Add(panel);
		}
	}

	// The rendered panel with the two embedded scripts in headless Chromium: hover, then a click on the header.
	public class ClientScriptTests
	{
		const string Page = @"<html><head><script>{0}
{1}
var ran = """";
function onChanging(panel, e) {{ ran = ""ran""; e.cancel = {2}; }}
</script></head><body>{3}
<script>
var header = document.getElementById(""P1_header"");
header.dispatchEvent(new MouseEvent(""mouseover""));
var hover = header.className;
header.dispatchEvent(new MouseEvent(""mouseout""));
header.click();
setTimeout(function () {{
	var img = document.getElementById(""P1_header_img"");
	var result = document.createElement(""pre"");
	result.id = ""result"";
	result.textContent = [document.getElementById(""P1_content"").style.display,
		img.getAttribute(""src"") == img.getAttribute(""expandedUrl"") ? ""expandedUrl"" : ""collapsedUrl"",
		header.className, document.getElementById(""P1_hidden"").value, ran, P1.getExpanded(), hover].join(""|"");
	document.body.appendChild(result);
}}, 1000);
</script></body></html>";

		[Theory]
		[InlineData("expanded=false&effect=None", "false", "|expandedUrl|P1_hdrxpnd|%3CWebPanel%20Expanded%3D%22true%22%3E%3C%2FWebPanel%3E|ran|true|P1_hdrxpnd P1_hdrclps P1_hdrhovr")]
		[InlineData("expanded=false&effect=None", "true", "none|collapsedUrl|P1_hdrxpnd P1_hdrclps||ran|false|P1_hdrxpnd P1_hdrclps P1_hdrhovr")]
		[InlineData("expanded=true&effect=Slide", "false", "none|collapsedUrl|P1_hdrxpnd P1_hdrclps|%3CWebPanel%20Expanded%3D%22false%22%3E%3C%2FWebPanel%3E|ran|false|P1_hdrxpnd P1_hdrhovr")]
		public void HeaderClickChangesTheState(string query, string cancel, string expected)
		{
			string html = Host.Shared.Get("ClientPage.test?" + query);
			string dom = DumpDom(string.Format(Page, Resource("Infragistics.WebUI.Shared.js.ig_shared.js"),
				Resource("Infragistics.WebUI.Misc.WebPanel.js.ig_webpanel.js"), cancel, html));
			Assert.Equal(expected, Regex.Match(dom, "<pre id=\"result\">(.*?)</pre>").Groups[1].Value);
		}

		// Loads the page in headless Chromium and returns the DOM its scripts leave.
		internal static string DumpDom(string page)
		{
			string dir = Path.Combine(Path.GetTempPath(), "misc-chromium-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, "page.html");
			File.WriteAllText(file, page);

			ProcessStartInfo start = new ProcessStartInfo("chromium", "--headless --no-sandbox --disable-gpu --disable-quic --no-first-run " +
				"--disable-background-networking --disable-component-update --disable-sync --virtual-time-budget=3000 " +
				"--user-data-dir=" + Path.Combine(dir, "profile") + " --dump-dom file://" + file)
			{ UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			using (Process chromium = Process.Start(start))
			{
				chromium.ErrorDataReceived += (s, e) => { };
				chromium.BeginErrorReadLine();
				string dom = chromium.StandardOutput.ReadToEnd();
				chromium.WaitForExit(60000);
				return dom;
			}
		}

		static string Resource(string name)
		{
			using (StreamReader reader = new StreamReader(typeof(WebPanel).Assembly.GetManifestResourceStream(name)))
				return reader.ReadToEnd();
		}
	}
}
