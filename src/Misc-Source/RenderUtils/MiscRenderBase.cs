namespace Infragistics.WebUI.Misc.RenderUtils
{
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// Base of the renderers: maps the control's regions to CSS classes and writes them.
	/// </summary>
	public abstract class MiscRenderBase
	{
		/// <summary>
		/// The control being rendered.
		/// </summary>
		protected WebControl owner;

		private readonly bool isDesignMode;
		private CssStyleClassCollection classes;

		protected MiscRenderBase(WebControl owner, bool isDesignMode)
		{
			this.owner = owner;
			this.isDesignMode = isDesignMode;
		}

		/// <summary>
		/// Gets whether the control renders for a design surface: inline styles instead of classes.
		/// </summary>
		protected bool IsDesignMode
		{
			get { return this.isDesignMode; }
		}

		/// <summary>
		/// Gets the region classes, made by the default mappings then the mappings of the renderer on first use.
		/// </summary>
		protected CssStyleClassCollection Classes
		{
			get
			{
				if (this.classes == null)
				{
					this.classes = new CssStyleClassCollection();
					this.CreateDefaultCssRegionMappings();
					this.CreateCssRegionMappings();
				}
				return this.classes;
			}
		}

		/// <summary>
		/// Writes the control.
		/// </summary>
		public abstract void VisitObjects(HtmlTextWriter writer);

		/// <summary>
		/// Adjusts the region styles before rendering.
		/// </summary>
		protected internal abstract void PrepareStyleDefaults();

		/// <summary>
		/// Registers the control's client scripts.
		/// </summary>
		protected internal virtual void RegisterGeneralJavaScript()
		{
		}

		/// <summary>
		/// Maps the regions to their styles; the base maps "ctl" to the control's style.
		/// </summary>
		protected virtual void CreateCssRegionMappings()
		{
			this.Classes.Add(new CssStyleClass("ctl", false, this.owner.ControlStyle as Style, null));
		}

		/// <summary>
		/// Maps the default classes ("default_" + region key).
		/// </summary>
		protected virtual void CreateDefaultCssRegionMappings()
		{
		}

		/// <summary>
		/// Returns the class names of a region: its default class, its own class when it writes anything, and the CssClass of its style.
		/// </summary>
		protected virtual string GetResolvedClassNameString(string key)
		{
			StringBuilder names = new StringBuilder();
			CssStyleClass cssClass = this.Classes["default_" + key];
			if (cssClass != null)
				names.Append(this.GetClassName(cssClass));
			cssClass = this.Classes[key];
			if (cssClass != null)
			{
				if (cssClass.GetFilteredStyle() != null)
					names.Append(' ').Append(this.GetClassName(cssClass));
				if (cssClass.Style != null)
					names.Append(' ').Append(cssClass.Style.CssClass);
			}
			return names.ToString().Trim();
		}

		/// <summary>
		/// Returns the control's UniqueID made fit for a script identifier.
		/// </summary>
		public string GetWebSafeUniqueID()
		{
			return Regex.Replace(this.owner.UniqueID, @"\W", "_");
		}

		private string GetClassName(CssStyleClass cssClass)
		{
			return cssClass.Name ?? this.GetWebSafeUniqueID() + "_" + cssClass.Key;
		}

		/// <summary>
		/// Returns a style block with a rule for each class that writes anything and is not yet on the page, default classes first; "" when there is none or in design mode.
		/// </summary>
		public string RegisterAllCssClasses()
		{
			if (this.IsDesignMode)
				return string.Empty;
			StringBuilder rules = new StringBuilder();
			foreach (bool defaults in new[] { true, false })
				foreach (CssStyleClass cssClass in this.Classes)
				{
					string css = cssClass.IsDefault == defaults ? cssClass.GetCssText(this.owner) : string.Empty;
					if (css.Length > 0 && !this.IsWrittenOnPage(cssClass))
						rules.Append('.').Append(this.GetClassName(cssClass)).Append('{').Append(css).Append("}\r\n");
				}
			return rules.Length == 0 ? string.Empty : "<style type=\"text/css\">\r\n" + rules + "</style>";
		}

		// A class with a fixed name is shared by the controls of a page: only the first block that needs it writes it,
		// so that it comes before the controls' own classes, which then win over it.
		private bool IsWrittenOnPage(CssStyleClass cssClass)
		{
			if (cssClass.Name == null || this.owner.Page == null)
				return false;
			string key = typeof(CssStyleClass).FullName + ":" + cssClass.Name;
			bool written = this.owner.Page.Items.Contains(key);
			this.owner.Page.Items[key] = true;
			return written;
		}
	}
}
