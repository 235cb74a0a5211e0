using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Misc;
using Infragistics.WebUI.WebControls;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Misc.Tests
{
	// Runs pages of this assembly (Name.test runs the page class Misc.Tests.Name) in a real ASP.NET application domain.
	public class Host : MarshalByRefObject
	{
		static Host shared;

		public static Host Shared
		{
			get
			{
				if (shared == null)
				{
					string site = Path.Combine(Path.GetTempPath(), "misc-site-" + Guid.NewGuid().ToString("N"));
					Directory.CreateDirectory(Path.Combine(site, "bin"));
					foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
						File.Copy(dll, Path.Combine(site, "bin", Path.GetFileName(dll)));
					File.WriteAllText(Path.Combine(site, "web.config"), "<configuration><system.web><httpHandlers>" +
						"<add verb=\"*\" path=\"*.test\" type=\"Misc.Tests.PageFactory, Misc.Tests\"/></httpHandlers></system.web></configuration>");
					shared = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", site);
				}
				return shared;
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}

		public string Get(string page)
		{
			return this.Send(page, null);
		}

		// POSTs the form of the page's earlier HTML back: its hidden fields and the fields of the body.
		public string Post(string page, string html, string body)
		{
			StringBuilder form = new StringBuilder(body);
			foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"(__[A-Z]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
				form.Append('&').Append(m.Groups[1].Value).Append('=').Append(HttpUtility.UrlEncode(HttpUtility.HtmlDecode(m.Groups[2].Value)));
			return this.Send(page, form.ToString());
		}

		string Send(string page, string body)
		{
			StringWriter writer = new StringWriter();
			string[] parts = page.Split('?');
			HttpRuntime.ProcessRequest(new Request(parts[0], parts.Length > 1 ? parts[1] : "", body, writer));
			return writer.ToString();
		}
	}

	class Request : SimpleWorkerRequest
	{
		readonly byte[] body;

		public Request(string page, string query, string body, TextWriter writer) : base(page, query, writer)
		{
			this.body = body == null ? null : Encoding.UTF8.GetBytes(body);
		}

		public override string GetHttpVerbName()
		{
			return this.body == null ? "GET" : "POST";
		}

		public override string GetKnownRequestHeader(int index)
		{
			if (this.body != null && index == HeaderContentType)
				return "application/x-www-form-urlencoded";
			if (this.body != null && index == HeaderContentLength)
				return this.body.Length.ToString();
			return base.GetKnownRequestHeader(index);
		}

		public override byte[] GetPreloadedEntityBody()
		{
			return this.body;
		}

		public override bool IsEntireEntityBodyIsPreloaded()
		{
			return true;
		}
	}

	public class PageFactory : IHttpHandlerFactory
	{
		public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
		{
			Page page = (Page)Activator.CreateInstance(Type.GetType("Misc.Tests." + Path.GetFileNameWithoutExtension(url)));
			page.AppRelativeVirtualPath = VirtualPathUtility.ToAppRelative(url);
			return page;
		}

		public void ReleaseHandler(IHttpHandler handler)
		{
		}
	}

	// A page with a form; a Label "log" collects what the handlers record.
	public abstract class TestPage : Page
	{
		protected HtmlForm Form1 = new HtmlForm { ID = "form1" };
		protected Label Log = new Label { ID = "log" };

		protected override void OnInit(EventArgs e)
		{
			this.Controls.Add(this.Form1);
			this.Form1.Controls.Add(this.Log);
			base.OnInit(e);
		}

		// Makes the panel behind the licence check, which no licence passes here.
		public static WebPanel NewPanel(string id)
		{
			WebPanel panel = (WebPanel)FormatterServices.GetUninitializedObject(typeof(WebPanel));
			typeof(WebPanelBase).GetConstructor(new[] { typeof(HtmlTextWriterTag) }).Invoke(panel, new object[] { HtmlTextWriterTag.Div });
			panel.ID = id;
			return panel;
		}
	}
}
