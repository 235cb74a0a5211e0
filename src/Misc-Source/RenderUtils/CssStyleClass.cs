namespace Infragistics.WebUI.Misc.RenderUtils
{
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Text;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// The style of one region of a control, written to the page as a CSS class.
	/// </summary>
	public class CssStyleClass
	{
		/// <param name="key">The region's key.</param>
		/// <param name="isDefault">True for a default class, written before the others.</param>
		/// <param name="style">The region's style.</param>
		/// <param name="attributeList">The CSS attributes the class leaves out, or null.</param>
		public CssStyleClass(string key, bool isDefault, Style style, string[] attributeList)
		{
			this.Key = key;
			this.IsDefault = isDefault;
			this.Style = style;
			this.AttributeList = attributeList;
		}

		public string Key { get; private set; }

		public bool IsDefault { get; private set; }

		public Style Style { get; private set; }

		/// <summary>
		/// Gets or sets the CSS attributes the class leaves out.
		/// </summary>
		public string[] AttributeList { get; set; }

		/// <summary>
		/// Gets or sets a fixed class name; without one the renderer names the class after the control and the key.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets whether nothing is set on the style.
		/// </summary>
		public bool IsEmpty
		{
			get { return this.Style == null || this.Style.IsEmpty(); }
		}

		/// <summary>
		/// Returns a copy of the style without the attributes of <see cref="AttributeList"/>, or null when it writes nothing.
		/// </summary>
		public Style GetFilteredStyle()
		{
			if (this.IsEmpty)
				return null;
			Style style = new Style();
			style.CopyFrom(this.Style);
			if (this.AttributeList != null)
				foreach (string attribute in this.AttributeList)
					Clear(style, attribute);
			return style.GetStyleAttributes(null).Count == 0 ? null : style;
		}

		/// <summary>
		/// Returns the declarations of the class ("name:value;..."), or "" when it writes nothing.
		/// </summary>
		internal string GetCssText(IUrlResolutionService urlResolver)
		{
			Style style = this.GetFilteredStyle();
			if (style == null)
				return string.Empty;
			StringBuilder text = new StringBuilder();
			CssStyleCollection attributes = style.GetStyleAttributes(urlResolver);
			foreach (string name in attributes.Keys)
				text.Append(name).Append(':').Append(attributes[name]).Append(';');
			return text.ToString();
		}

		private static void Clear(Style style, string attribute)
		{
			switch (attribute)
			{
				case "background-color": style.BackColor = Color.Empty; break;
				case "color": style.ForeColor = Color.Empty; break;
				case "border-color": style.BorderColor = Color.Empty; break;
				case "border-style": style.BorderStyle = BorderStyle.NotSet; break;
				case "border-width": style.BorderWidth = Unit.Empty; break;
				case "width": style.Width = Unit.Empty; break;
				case "height": style.Height = Unit.Empty; break;
				case "background-image": style.BackgroundImage = string.Empty; break;
				case "cursor": style.Cursor = Infragistics.WebUI.Shared.Cursors.Automatic; break;
			}
		}
	}

	/// <summary>
	/// The CSS classes of a renderer, by region key.
	/// </summary>
	public class CssStyleClassCollection : IEnumerable<CssStyleClass>
	{
		private readonly List<CssStyleClass> classes = new List<CssStyleClass>();

		/// <summary>
		/// Gets the class of the region, or null when there is none.
		/// </summary>
		public CssStyleClass this[string key]
		{
			get { return this.classes.Find(c => c.Key == key); }
		}

		public void Add(CssStyleClass cssClass)
		{
			this.classes.Add(cssClass);
		}

		/// <summary>
		/// Removes the class of the region.
		/// </summary>
		public void RemoveAt(string key)
		{
			this.classes.RemoveAll(c => c.Key == key);
		}

		public IEnumerator<CssStyleClass> GetEnumerator()
		{
			return this.classes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}
}
