namespace Infragistics.WebUI.Shared.Util
{
	using System;
	using System.Text;
	using System.Web.UI;

	/// <summary>
	/// Registers the controls' client scripts with the page.
	/// </summary>
	public static class ClientScript
	{
		internal const string CommonScriptResource = "Infragistics.WebUI.Shared.js.ig_shared.js";

		/// <summary>
		/// Includes the common script ig_shared.js: the file <paramref name="fileName"/> when it is set, else the embedded web resource.
		/// </summary>
		public static void RegisterCommonScriptResource(Control control, Page page, string fileName)
		{
			if (page == null)
				return;
			if (fileName != null && fileName.Length > 0)
				page.ClientScript.RegisterClientScriptInclude(typeof(ClientScript), "ig_shared", control.ResolveUrl(fileName));
			else
				page.ClientScript.RegisterClientScriptResource(typeof(ClientScript), CommonScriptResource);
		}

		/// <summary>
		/// Includes a control's script: the custom file when it is set, else the default file of the script directory when that is set, else the embedded web resource.
		/// </summary>
		public static void ResolveAndRegisterClientScriptInclude(string scriptDirectory, string resourceName, string customFileName, string defaultFileName, Control control, string key, Type type)
		{
			Page page = control.Page;
			if (page == null)
				return;
			string file = customFileName != null && customFileName.Length > 0 ? customFileName
				: scriptDirectory != null && scriptDirectory.Length > 0 ? scriptDirectory.TrimEnd('/') + "/" + defaultFileName : null;
			if (file != null)
				page.ClientScript.RegisterClientScriptInclude(type, key, control.ResolveUrl(file));
			else
				page.ClientScript.RegisterClientScriptResource(type, resourceName);
		}

		/// <summary>
		/// Returns the script, in a script element when <paramref name="addScriptTags"/> is set, the first time the key is asked for on the page,
		/// and "" after that; the caller writes it after the elements the script names.
		/// </summary>
		public static string RegisterScriptBlock(Control control, Type type, string key, StringBuilder script, bool addScriptTags, int position)
		{
			ClientScriptManager manager = control.Page.ClientScript;
			if (manager.IsStartupScriptRegistered(type, key))
				return string.Empty;
			// an empty registration marks the key as written
			manager.RegisterStartupScript(type, key, string.Empty, false);
			return addScriptTags ? "<script type=\"text/javascript\">\r\n" + script + "\r\n</script>" : script.ToString();
		}
	}
}
