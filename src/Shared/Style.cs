namespace Infragistics.WebUI.Shared
{
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// A web control style that also carries a background image, a cursor and a padding, all kept in its view state.
	/// </summary>
	public class Style : System.Web.UI.WebControls.Style
	{
		// marks the style as set, for ASP.NET's own emptiness test, when one of the properties below is set
		private const int CustomBit = 0x10000000;
		private static readonly string[] CustomKeys = { "BackgroundImage", "Cursor", Padding.TopKey, Padding.RightKey, Padding.BottomKey, Padding.LeftKey };

		private Padding padding;

		public Style()
		{
		}

		public Style(bool isTrackingViewState)
		{
			if (isTrackingViewState)
				this.TrackViewState();
		}

		/// <summary>
		/// Creates a style that keeps its values in the state bag of its control.
		/// </summary>
		public Style(StateBag bag) : base(bag)
		{
		}

		/// <summary>
		/// Gets or sets the URL of the background image.
		/// </summary>
		[DefaultValue(""), NotifyParentProperty(true), UrlProperty]
		public string BackgroundImage
		{
			get { return (string)this.Get("BackgroundImage") ?? string.Empty; }
			set { this.Set("BackgroundImage", value); }
		}

		/// <summary>
		/// Gets or sets the mouse cursor.
		/// </summary>
		[DefaultValue(Cursors.Automatic), NotifyParentProperty(true)]
		public Cursors Cursor
		{
			get
			{
				object obj = this.Get("Cursor");
				return obj == null ? Cursors.Automatic : (Cursors)obj;
			}
			set { this.Set("Cursor", value); }
		}

		/// <summary>
		/// Gets the padding of each side.
		/// </summary>
		[NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
		public Padding Padding
		{
			get
			{
				if (this.padding == null)
					this.padding = new Padding(this);
				return this.padding;
			}
		}

		internal object Get(string key)
		{
			return this.ViewState[key];
		}

		internal void Set(string key, object value)
		{
			this.ViewState[key] = value;
			this.SetBit(CustomBit);
		}

		internal void Remove(string key)
		{
			this.ViewState.Remove(key);
		}

		/// <summary>
		/// Returns true when nothing is set on the style.
		/// </summary>
		public new bool IsEmpty()
		{
			return base.IsEmpty;
		}

		public override void Reset()
		{
			base.Reset();
			foreach (string key in CustomKeys)
				this.Remove(key);
		}

		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			base.CopyFrom(s);
			Style source = s as Style;
			if (source != null)
				foreach (string key in CustomKeys)
					if (source.Get(key) != null)
						this.Set(key, source.Get(key));
		}

		public override void MergeWith(System.Web.UI.WebControls.Style s)
		{
			base.MergeWith(s);
			Style source = s as Style;
			if (source != null)
				foreach (string key in CustomKeys)
					if (source.Get(key) != null && this.Get(key) == null)
						this.Set(key, source.Get(key));
		}

		protected override void FillStyleAttributes(CssStyleCollection attributes, IUrlResolutionService urlResolver)
		{
			base.FillStyleAttributes(attributes, urlResolver);
			string image = this.BackgroundImage;
			if (image.Length > 0)
				attributes.Add(HtmlTextWriterStyle.BackgroundImage, "url(" + (urlResolver != null ? urlResolver.ResolveClientUrl(image) : image) + ")");
			if (this.Cursor != Cursors.Automatic)
				attributes.Add(HtmlTextWriterStyle.Cursor, CursorName(this.Cursor));
			AddPadding(attributes, HtmlTextWriterStyle.PaddingTop, this.Padding.Top);
			AddPadding(attributes, HtmlTextWriterStyle.PaddingRight, this.Padding.Right);
			AddPadding(attributes, HtmlTextWriterStyle.PaddingBottom, this.Padding.Bottom);
			AddPadding(attributes, HtmlTextWriterStyle.PaddingLeft, this.Padding.Left);
		}

		private static void AddPadding(CssStyleCollection attributes, HtmlTextWriterStyle key, Unit value)
		{
			if (!value.IsEmpty)
				attributes.Add(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		private static string CursorName(Cursors cursor)
		{
			string name = cursor.ToString();
			if (name.EndsWith("Resize"))
				return name.Substring(0, name.Length - 6).ToLowerInvariant() + "-resize";
			return name == "NotAllowed" ? "not-allowed" : name.ToLowerInvariant();
		}
	}

	/// <summary>
	/// The CSS cursor keywords; Automatic writes no cursor.
	/// </summary>
	public enum Cursors
	{
		Automatic = 0,
		Default,
		Auto,
		Pointer,
		Hand,
		Crosshair,
		Move,
		Text,
		Wait,
		Help,
		Progress,
		NotAllowed,
		NResize,
		SResize,
		EResize,
		WResize,
		NEResize,
		NWResize,
		SEResize,
		SWResize
	}

	/// <summary>
	/// The padding of each side of an element, kept in its style's view state.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Padding
	{
		internal const string TopKey = "PaddingTop", RightKey = "PaddingRight", BottomKey = "PaddingBottom", LeftKey = "PaddingLeft";

		private readonly Style style;

		internal Padding(Style style)
		{
			this.style = style;
		}

		[DefaultValue(typeof(Unit), ""), NotifyParentProperty(true)]
		public Unit Top
		{
			get { return this.Get(TopKey); }
			set { this.style.Set(TopKey, value); }
		}

		[DefaultValue(typeof(Unit), ""), NotifyParentProperty(true)]
		public Unit Right
		{
			get { return this.Get(RightKey); }
			set { this.style.Set(RightKey, value); }
		}

		[DefaultValue(typeof(Unit), ""), NotifyParentProperty(true)]
		public Unit Bottom
		{
			get { return this.Get(BottomKey); }
			set { this.style.Set(BottomKey, value); }
		}

		[DefaultValue(typeof(Unit), ""), NotifyParentProperty(true)]
		public Unit Left
		{
			get { return this.Get(LeftKey); }
			set { this.style.Set(LeftKey, value); }
		}

		/// <summary>
		/// Clears the padding of every side.
		/// </summary>
		public void Reset()
		{
			foreach (string key in new[] { TopKey, RightKey, BottomKey, LeftKey })
				this.style.Remove(key);
		}

		private Unit Get(string key)
		{
			object obj = this.style.Get(key);
			return obj == null ? Unit.Empty : (Unit)obj;
		}
	}
}
