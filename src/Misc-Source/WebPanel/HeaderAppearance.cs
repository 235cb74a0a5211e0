namespace Infragistics.WebUI.Misc
{
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;
	using Style = Infragistics.WebUI.Shared.Style;
		
	/// <summary>
	/// Specifies the appearance for the header area of a WebGroupBox control in down-level browsers.
	/// </summary>
	public class HeaderAppearance : WebComponentBase
	{
		private WebControl parentControl;
		private Style style;

		/// <summary>
		/// Initializes a new <b>HeaderAppearance</b> instance.
		/// </summary>
		/// <param name="parentControl">An owner WebControl.		</param>
		public HeaderAppearance(WebControl parentControl) : this(parentControl, false){}

		/// <summary>
		/// Initializes a new <b>HeaderAppearance</b> instance.
		/// </summary>
		/// <param name="parentControl">An owner WebControl.</param>
		/// <param name="isTrackingViewState">Specifies if the new instance of 
		/// the <see cref="HeaderAppearance"/> 
		/// class should track its view state changes. 
		/// </param>
		public HeaderAppearance(WebControl parentControl, bool isTrackingViewState)
		{
			// Tracking starts here while style is still null, so only the base state is tracked at
			// this point.
			if (isTrackingViewState) 
				this.TrackViewState();
			this.parentControl = parentControl; 
		}
		
		private WebControl ParentControl
		{
			get{return this.parentControl;}
			set{this.parentControl = value;}
		}

		/// <summary>
		/// Gets the style of a WebGroupBox control's header text.
		/// </summary>
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("LD_HeaderAppearance_P_Style")]
		public Style Style
		{
			get
			{
				// Created on first access. It tracks view state only if this instance already
				// does.
				if (style == null)
				{
					style = new Style(IsTrackingViewState);
				}
				return style;
			}
		}

		#region Serialization List Helper Functions
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public bool ShouldSerializeStyle()
		{
			// Reads the field first, so checking for serialization never creates the style.
			return style != null && !Style.IsEmpty();
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)] 
		public void ResetStyle()
		{
			// Goes through the property, so resetting creates an empty style if none exists.
			Style.Reset(); 
		}

		[EditorBrowsable(EditorBrowsableState.Never)] 
		[Browsable(false)]
		public bool ShouldSerialize()
		{
			return this.ShouldSerializeStyle();
		}
		#endregion
		
		#region Base Overrides
		[EditorBrowsable(EditorBrowsableState.Never)] 
		[Browsable(false)]
		public override void Reset()
		{
			base.Reset();
			this.ResetStyle();
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 
		[Browsable(false)]
		public override object SaveViewState()
		{
			// The second slot is null when the style was never created or is empty. LoadViewState
			// relies on that null to skip the style.
			object baseState = base.SaveViewState();
			return new Pair( baseState,	
				style != null && !style.IsEmpty() ? ((IStateManager)style).SaveViewState() : null);				
		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 
		[Browsable(false)]
		public override void LoadViewState(object state)
		{
			// A null or non-Pair state is ignored, and the base state is left as it was.
			Pair statePair = state as Pair;
			if (statePair != null)
			{
				base.LoadViewState(statePair.First);
				// Loading goes through the property, so the style is created when saved style
				// state is present.
				if (statePair.Second != null)
					((IStateManager)this.Style).LoadViewState(statePair.Second);
			}

		}
		
		[EditorBrowsable(EditorBrowsableState.Never)] 
		[Browsable(false)]
		public override void TrackViewState()
		{
			base.TrackViewState();
			// Only an existing style is told to track. A style created later picks up tracking
			// through its constructor.
			if (style != null)
				((IStateManager)this.Style).TrackViewState();
		}

		public override string ToString()
		{
			// An empty string when nothing would be serialized, otherwise a localized marker
			// string.
			if (!this.ShouldSerialize())
			{
				return string.Empty;
			}
			return SR.GetString("LS_HasData"); 
		}

		#endregion
	
	}

}
