using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.Shared;
using System.Reflection;
using System.ComponentModel.Design;
using Infragistics.WebUI.Design;
using System.Xml;
using Infragistics.WebUI.Misc.Util;
using Infragistics.WebUI.Misc.RenderUtils;

namespace Infragistics.WebUI.Misc
{
	/// <summary>
	/// Collapsible panel control with a header and expandable content area.
	/// </summary>
	[
		ToolboxBitmap(typeof(Infragistics.WebUI.Misc.WebPanel),"WebPanel.WebPanel.bmp"),
		Designer("Infragistics.WebUI.Misc.Design.PanelDesigner, Pelvalio.WebUI.Misc.v5.3.Design, Version=5.3.20053.1120, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",typeof(IDesigner)),
		DefaultProperty("Text"),
		DefaultEvent("ExpandedStateChanging"),
		IntellisenseTargetNamespace("http://schemas.vendor.example/ASPNET/WebControls/WebMisc"),
		LicenseProvider(typeof(UltraLicenseProvider)),
		UltraLicense("WebPanel")
	]
	public class WebPanel : Infragistics.WebUI.WebControls.WebPanelBase, IPostBackEventHandler, IPostBackDataHandler, IGetClientSideEvents, IUltraLicensedComponent
	{
		internal const string JS_FilePath	= "";
		internal const string JS_FileName	= null;
		internal const string JS_RootPath	= null;
		internal const string JS_ResourcePath = "Infragistics.WebUI.Misc.WebPanel.js.ig_webpanel.js";
		internal const string DefaultClassName = "igpnlctl";
		internal const string DefaultClassName_Header = "igpnlhdr";

		private Infragistics.WebUI.Shared.UltraLicense license = null;

		#region Events

			#region ExpandedStateChanged Event

			/// <summary>
			/// Event that is raised when the item's expanded state has been changed (notification only).
			/// </summary>
			[LocalizedDescription("LD_WebPanel_E_ExpandedStateChanged")]
			public event ExpandedStateChangedEventHandler ExpandedStateChanged;

			/// <summary>
			/// Raises the <see cref="Infragistics.WebUI.Misc.WebPanel.ExpandedStateChanged"/> event.
			/// </summary>
			protected virtual void OnExpandedStateChanged()
			{
				// Raised after the flip, so the args carry the new state.
				ExpandedStateChangedEventArgs e = new ExpandedStateChangedEventArgs(this.Expanded);
				if ( this.ExpandedStateChanged != null )
				{
					this.ExpandedStateChanged( this, e );
				}
			}
			#endregion ExpandedStateChanged Event

			#region ExpandedStateChanging Event
			/// <summary>
			/// Event that is raised when the item's expanded state changing (cancellable).
			/// </summary>
			[LocalizedDescription("LD_ExpandedStateChangedEventArgs_E_ExpandedStateChanging")]
			public event ExpandedStateChangingEventHandler ExpandedStateChanging;

			/// <summary>
			/// Raises the <see cref="Infragistics.WebUI.Misc.WebPanel.ExpandedStateChanging"/> event.
			/// </summary>
			/// <returns>Value that determines whether the event should be cancelled.</returns>
			protected virtual bool OnExpandedStateChanging()
			{
				// The args get !Expanded, the state being moved to. This holds only while Expanded
				// still holds the old value, as LoadPostData ensures.
				ExpandedStateChangingEventArgs e = new ExpandedStateChangingEventArgs(!this.Expanded);
				if (this.ExpandedStateChanging != null)
				{
					this.ExpandedStateChanging(this, e);
				}
				// True means cancel. With no handler attached this is false, so the change goes
				// ahead.
				return e.Cancel;
			}
			#endregion ExpandedStateChanging Event

		#endregion Events

		#region Members

			/// <summary>
			/// Delegate that represents ExpandedStateChanged method in your mainpage.
			/// </summary>
			/// <param name="sender">Source control.</param>
			/// <param name="e">Event specific arguments that describe detailed information about the event.</param>
			[LocalizedDescription("LD_WebPanel_M_void")]
			public delegate void ExpandedStateChangedEventHandler(object sender, ExpandedStateChangedEventArgs e);

			/// <summary>
			/// Provides data for the ExpandedStateChanged event.
			/// </summary>
			public class ExpandedStateChangedEventArgs
			{
				private bool expand;

				/// <summary>
				/// Creates a new instance of <see cref="Infragistics.WebUI.Misc.WebPanel.ExpandedStateChangedEventArgs"/> object.
				/// </summary>
				/// <param name="expand">Value that determines whether the parent node was expanded or collapsed.</param>
				public ExpandedStateChangedEventArgs(bool expand)
				{
					this.expand = expand;
				}
			}

			/// <summary>
			/// Delegate that represents ExpandedStateChanging method in your mainpage.
			/// </summary>
			/// <param name="sender">Source control.</param>
			/// <param name="e">Event specific arguments that describe detailed information about the event.</param>
			[LocalizedDescription("LD_ExpandedStateChangedEventArgs_M_void")]
			public delegate void ExpandedStateChangingEventHandler(object sender, ExpandedStateChangingEventArgs e);

			/// <summary>
			/// Provides data for the ExpandedStateChanging event, which is used to cancel the event.
			/// </summary>
			public class ExpandedStateChangingEventArgs
			{
				private bool cancel;
				private bool expand;

				/// <summary>
				/// Creates a new instance of <see cref="Infragistics.WebUI.Misc.WebPanel.ExpandedStateChangingEventArgs"/> object.
				/// </summary>
				/// <param name="expand">Value that determines whether the parent node will be expanded or collapsed.</param>
				public ExpandedStateChangingEventArgs(bool expand)
				{
					this.expand = expand;
				}

				/// <summary>
				/// Get or set the value to determine whether the event should be cancelled. True to cancel the event; otherwise false.
				/// </summary>
				public bool Cancel
				{
					get { return cancel; }
					set { cancel = value; }
				}
			}
		#endregion Members

		MiscRenderBase renderer = null;

		private Infragistics.WebUI.Shared.Style controlStyle = null;
		private PanelHeader header = null;
		private Infragistics.WebUI.Shared.Style panelStyle = null;
		private WebPanelAutoPostBack autoPostBack = null;
		private WebPanelClientSideEvents clientSideEvents = null;

		/// <summary>
		/// Creates new instance of Web Panel
		/// </summary>
		public WebPanel() : base(System.Web.UI.HtmlTextWriterTag.Div)
		{
			// LicenseManager.Validate throws LicenseException when no license can be granted, so
			// construction fails in that case.
			this.license = System.ComponentModel.LicenseManager.Validate(typeof(WebPanel), this) as UltraLicense;
		}
		
		UltraLicense IUltraLicensedComponent.License { get { return this.license; } }
		#region OnInit
		/// <summary>
		/// Called when control is started to initialize
		/// </summary>
		/// <param name="e">An EventArgs object that contains the event data.</param>
		protected override void OnInit(System.EventArgs e)
		{
			base.OnInit(e);
		}
		#endregion //OnInit


		#region Text
        /// <summary>
        /// Gets or sets the header text for the panel.
        /// </summary>
		[
		NotifyParentProperty(true),
		LocalizedDescription("LD_ExpandedStateChangingEventArgs_P_Text"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public string Text
		{
			// The text is stored on the header object, so reading it creates the header if needed.
			get { return this.Header.Text; }
			set 
			{ 
				this.Header.Text = value; 
				// Reports the change as a change to Header, because Text itself is hidden from
				// serialization.
				this.UpdateDesigner(TypeDescriptor.GetProperties(this)["Header"], this.Header);
			}
		}

        /// <summary>
        /// Method used by the designer to determine whether property has been changed and needs to be serialized by VS design surface
        /// </summary>
        /// <returns>Returns true if the property value has changed from its default</returns>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool ShouldSerializeText()
		{
			// Always false: the text is persisted as part of Header, not as its own property.
			return false;
		}

        /// <summary>
        /// Resets property as instructed by the designer
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public void ResetText()
		{
			// Checks the field so a reset does not create a header that does not yet exist.
			if ( this.header != null )
			{
				this.Header.Text = String.Empty;
			}
		}
		#endregion //Text

		#region PanelStyle
		/// <summary>
		/// Gets the style to be applied for the panel element.
		/// </summary>
		[ 
		NotifyParentProperty(true),
		TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_ExpandedStateChangingEventArgs_P_PanelStyle"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)		
		]
		public Infragistics.WebUI.Shared.Style PanelStyle
		{
			get
			{
				if ( this.panelStyle == null )
					this.panelStyle = new Infragistics.WebUI.Shared.Style(this.IsTrackingViewState);
				return this.panelStyle;
			}
		}

        /// <summary>
        /// Method used by the designer to determine whether property has been changed and needs to be serialized by VS design surface
        /// </summary>
        /// <returns>Returns true if the property value has changed from its default</returns>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool ShouldSerializePanelStyle()
		{
			// An empty style is not persisted.
			return (this.panelStyle != null && !this.panelStyle.IsEmpty());
		}

        /// <summary>
        /// Resets property as instructed by the designer
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public void ResetPanelStyle()
		{
			if ( this.panelStyle != null )
			{
				this.PanelStyle.Reset();
			}
		}
		#endregion PanelStyle

		#region Header
        /// <summary>
        /// Gets a PanelHeader object that represents members that setup the Web Panel's Header.
        /// </summary>
		[
			NotifyParentProperty(true),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty),
			LocalizedDescription("LD_ExpandedStateChangingEventArgs_P_Header"),
			LocalizedCategory("LC_Appearance"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public PanelHeader Header
		{
			get
			{
				if ( this.header == null )
					this.header = new PanelHeader(this, this.IsTrackingViewState);
				return this.header;
			}
		}

        /// <summary>
        /// Method used by the designer to determine whether property has been changed and needs to be serialized by VS design surface
        /// </summary>
        /// <returns>Returns true if the property value has changed from its default</returns>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool ShouldSerializeHeader()
		{
			// Checked through the field so a header is never created just to answer this.
			return (this.header != null && this.header.ShouldSerialize());
		}

        /// <summary>
        /// Resets property as instructed by the designer
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public void ResetHeader()
		{
			// Goes through the property, so a header is created if none exists.
			this.Header.Reset();
		}
		#endregion

		#region AutoPostBack
        /// <summary>
        /// Gets a WebPanel object that contains settings for enabling auto-postback.
        /// </summary>
		[
			NotifyParentProperty(true),
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			PersistenceMode(PersistenceMode.InnerProperty),
			LocalizedDescription("LD_ExpandedStateChangingEventArgs_P_AutoPostBack"),
			LocalizedCategory("LC_ClientSideEvents"),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public Infragistics.WebUI.Misc.WebPanelAutoPostBack AutoPostBack
		{
			get
			{
				if ( this.autoPostBack == null )
					this.autoPostBack = new Infragistics.WebUI.Misc.WebPanelAutoPostBack( this.IsTrackingViewState );
				return this.autoPostBack;
			}
		}

        /// <summary>
        /// Method used by the designer to determine whether property has been changed and needs to be serialized by VS design surface
        /// </summary>
        /// <returns>Returns true if the property value has changed from its default</returns>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool ShouldSerializeAutoPostBack()
		{
			return (this.autoPostBack != null && this.autoPostBack.ShouldSerialize() );
		}

        /// <summary>
        /// Resets property as instructed by the designer
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public void ResetAutoPostBack()
		{
			if ( this.autoPostBack != null )
			{
				this.autoPostBack.Reset( );
			}
		}
		#endregion AutoPostBack

		#region Expanded
        /// <summary>
        /// Specifies whether the element is in an initially expanded state.
        /// </summary>
		[LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_ExpandedStateChangingEventArgs_P_Expanded"),
		DefaultValue(true),
		NotifyParentProperty(true)
		]
		public bool Expanded
		{
			get
			{
				// With no stored value this returns true. Keep it in line with DefaultValue(true),
				// or the designer will persist the wrong default.
				object obj = ViewState["Expanded"];
				if (obj == null)
				{
					return true;
				}
				else
				{
					return (bool)obj;
				}
			}
			set
			{
				ViewState["Expanded"] = value;
			}
		}
		#endregion Expanded


		#region ExpandEffect
        /// <summary>
        /// Specifies eithe the element uses a special effect when it changes state.
        /// </summary>
		[LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_ExpandedStateChangingEventArgs_P_ExpandEffect"),
		DefaultValue(ExpandEffect.Slide)
		]
		public ExpandEffect ExpandEffect
		{
			get
			{
				object obj = ViewState["ExpandEffect"];
				if (obj == null)
				{
					// Falls back to Slide, matching DefaultValue(ExpandEffect.Slide); the two must
					// change together.
					return Infragistics.WebUI.Misc.ExpandEffect.Slide;
				}
				else
				{
					return (ExpandEffect)obj;
				}
			}
			set
			{
				ViewState["ExpandEffect"] = value;
			}
		}
		#endregion  //ExpandEffect


		#region CreateControlStyle
		/// <summary>
		/// Creates the style object used for the control.
		/// </summary>
		/// <returns>The control's style object.</returns>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			// Created once and reused; tracking follows the state of ViewState at first call.
			if (this.controlStyle == null)
				this.controlStyle = new Infragistics.WebUI.Shared.Style( ((IStateManager)this.ViewState).IsTrackingViewState );
			return this.controlStyle;
		}
		#endregion //CreateControlStyle

		#region JavaScriptFileName
        /// <summary>
        /// Gets/sets the client-side JavaScript file's name used to provide the WebPanel's client-side functionality
        /// </summary>
		[
		LocalizedCategory("LC_Behavior"),
		LocalizedDescription("LD_ExpandedStateChangingEventArgs_P_JavaScriptFileName"),
        DefaultValue("")
		]
		public string JavaScriptFileName
		{
			get
			{
				object obj = ViewState["js"];
				if (obj == null)
				{
					// An unset value reads as an empty string, matching DefaultValue("").
					return "";
				}
				else
				{
					return (string)obj;
				}
			}
			set
			{
				ViewState["js"] = value;
			}
		}
		#endregion JavaScriptFileName

		/// <summary>
		/// Internal use only.
		/// </summary>
		internal bool HasExpandedStateChangingHandler
		{
			get { return (this.ExpandedStateChanging != null ); }
		}

		/// <summary>
		/// Internal use only.
		/// </summary>
		internal bool HasExpandedStateChangedHandler
		{
			get { return (this.ExpandedStateChanged != null); }
		}

		#region ClientSideEvents
        /// <summary>
        /// Gets an object that contains the names of client-side event handlers for the Web Panel.
        /// </summary>
		[
			TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter)),
			NotifyParentProperty(true),
			LocalizedCategory("LC_ClientSideEvents"),
			LocalizedDescription("LD_ExpandedStateChangingEventArgs_P_ClientSideEvents"),
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public WebPanelClientSideEvents ClientSideEvents
		{
			get
			{
				if ( this.clientSideEvents == null )
					this.clientSideEvents = new WebPanelClientSideEvents(this.IsTrackingViewState);
				return this.clientSideEvents;
			}
		}

        /// <summary>
        /// Method used by the designer to determine whether property has been changed and needs to be serialized by VS design surface
        /// </summary>
        /// <returns>Returns true if the property value has changed from its default</returns>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public bool ShouldSerializeClientSideEvents()
		{
			return (this.clientSideEvents != null && this.clientSideEvents.ShouldSerialize() );
		}

        /// <summary>
        /// Resets property as instructed by the designer
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public void ResetClientSideEvents()
		{
			if ( this.clientSideEvents != null )
			{
				this.clientSideEvents.Reset();
			}
		}
		#endregion ClientSideEvents

		#region viewstate
		/// <summary>
		/// Saves the view state of the control and its child objects.
		/// </summary>
		/// <returns>The saved view state.</returns>
		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			// Slot order must match LoadViewState: header, panel style, auto-postback, client-side
			// events, control style. A null slot marks a child that had nothing to save.
			object[] allStates = new object[5];

			// ShouldSerialize checks keep default-valued child objects out of the saved state.
			allStates[0] = this.ShouldSerializeHeader() ? ((IStateManager)this.Header).SaveViewState() : null;
			allStates[1] = this.ShouldSerializePanelStyle() ? ((IStateManager)this.PanelStyle).SaveViewState() : null;
			allStates[2] = this.ShouldSerializeAutoPostBack() ? ((IStateManager)this.AutoPostBack).SaveViewState() : null;
			allStates[3] = this.ShouldSerializeClientSideEvents() ? ((IStateManager)this.ClientSideEvents).SaveViewState() : null;
			allStates[4] = this.ControlStyle != null ? ((IStateManager)this.ControlStyle).SaveViewState() : null;

			return new Pair( baseState, allStates);			
		}

		/// <summary>
		/// Restores the view state of the control and its child objects.
		/// </summary>
		/// <param name="state">The saved view state.</param>
		protected override void LoadViewState(object state)
		{
			Pair p = state as Pair;

			if(p != null )
			{
				base.LoadViewState(p.First);
				object[] childStates = p.Second as object[];
				// State of any other shape restores only the base state; child objects keep their
				// current values.
				if (childStates != null && childStates.Length == 5 )
				{
					((IStateManager)this.Header).LoadViewState(childStates[0]);
					((IStateManager)this.PanelStyle).LoadViewState(childStates[1]);
					((IStateManager)this.AutoPostBack).LoadViewState(childStates[2]);
					((IStateManager)this.ClientSideEvents).LoadViewState(childStates[3]);					
					((IStateManager)this.ControlStyle).LoadViewState(childStates[4]);					
				}
			}
		}

		/// <summary>
		/// Starts tracking view state changes of the control and its child objects.
		/// </summary>
		protected override void TrackViewState( )
		{
			// Only child objects already created are started here. Ones created later get
			// IsTrackingViewState through their constructors, so both paths end up tracking.
			base.TrackViewState( );

			if ( this.controlStyle != null )
			{
				((IStateManager)this.controlStyle).TrackViewState();
			}
			if ( this.header != null )
			{
				((IStateManager)this.Header).TrackViewState();
			}
			if ( this.panelStyle != null )
			{
				((IStateManager)this.PanelStyle).TrackViewState();
			}
			if ( this.autoPostBack != null )
			{
				((IStateManager)this.AutoPostBack).TrackViewState();
			}
			if ( this.clientSideEvents != null )
			{
				((IStateManager)this.ClientSideEvents).TrackViewState();
			}
		}
		#endregion viewstate

		#region PresetMaskResourcePath
		/// <summary>
		/// Gets the resource path of the preset mask file.
		/// </summary>
		protected override string PresetMaskResourcePath
		{
			get { return "Infragistics.WebUI.Misc.WebPanel.WebPanelPresetMask.xml"; }
		}
		#endregion //PresetMaskResourcePath
		#region Renderer
		/// <summary>
		/// Gets the renderer used to output the panel.
		/// </summary>
		private MiscRenderBase Renderer
		{
			get
			{
				if ( this.renderer == null )
				{
					// Built once on first use; the design-mode flag in effect at that moment stays
					// with it.
					this.renderer = new RenderUpLevelPanel(this, this.IsDesignMode);
				}
				return this.renderer;
			}
		}
		#endregion Renderer

		/// <summary>
		///  Outputs server control content to a provided <see cref="System.Web.UI.HtmlTextWriter"/> object, which writes the content to be rendered on the client.
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(HtmlTextWriter writer)
		{
			if ( !this.IsDesignMode )
			{
				// This hidden input carries client state back to LoadPostData under the same name.
				// It is not written in design mode.
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
				writer.AddAttribute(HtmlTextWriterAttribute.Id, this.UniqueID + "_hidden");
				writer.AddAttribute(HtmlTextWriterAttribute.Name, this.UniqueID + "_hidden");
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
				writer.RenderEndTag();
			}
			// now render the required elements
			
			Renderer.VisitObjects( writer );

			// Uses the field directly; it is non-null only because the Renderer property was read
			// just above.
			writer.Write(this.renderer.RegisterAllCssClasses());
		}

		internal virtual void RenderBeginTag(HtmlTextWriter writer, string tagname)
		{
			// Attributes added to the writer apply to the next tag it opens, so they must all be
			// added before RenderBeginTag.
			this.AddAttributesToRender(writer);

			writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
			writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );
			
			writer.RenderBeginTag(tagname);
		}

		#region OnPreRender
		/// <summary>
		/// Registers the control for postback handling and prepares the renderer.
		/// </summary>
		/// <param name="e">An EventArgs object that contains the event data.</param>
		protected override void OnPreRender( EventArgs e )
		{
			// In the designer no postback registration, style defaults or script registration take
			// place.
			if ( this.Site == null || ! this.Site.DesignMode ) 
			{
				if ( this.Page != null )
				{
					// Needed so LoadPostData is called even though no posted key equals UniqueID.
					Page.RegisterRequiresPostBack(this);
					Page.RegisterRequiresRaiseEvent(this);
					// Called for its side effect of making the page emit its postback script; the
					// returned string is not used.
					Page.GetPostBackEventReference(this);
				}
				Renderer.PrepareStyleDefaults();
				Renderer.RegisterGeneralJavaScript();
			}

			base.OnPreRender( e );
		}
		#endregion //OnPreRender

		internal void RenderContentsInternal(HtmlTextWriter writer)
		{
			this.RenderContents(writer);
		}

		#region BrowserTarget
		/// <summary>
		/// Method used by the designer to determine whether property has been changed and needs to be serialized by VS design surface
		/// </summary>
		/// <returns>Returns true if the property value has changed from its default</returns>
        [
        EditorBrowsable(EditorBrowsableState.Never), 
        Browsable(false)
        ]
		public bool ShouldSerializeBrowserTarget()
		{
			// Persisted only when it differs from Automatic, which ResetBrowserTarget restores.
			return this.BrowserTarget != Infragistics.WebUI.WebControls.BrowserTarget.Automatic;
		}

        /// <summary>
        /// Resets property as instructed by the designer
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public void ResetBrowserTarget()
		{
			this.BrowserTarget = Infragistics.WebUI.WebControls.BrowserTarget.Automatic;
		}

		/// <summary>
		/// gets or sets a value indicating how ServerControl will render for a specific
		/// client browser. You can specify up-level or downlevel rendering. If you choose up-level,
		/// you can also indicate to render cascading style sheets
		/// and client-side scripting such as JavaScript and VBScript.
		/// </summary>
		[
        Browsable(false), 
        EditorBrowsable(EditorBrowsableState.Never)
        ]
		public override Infragistics.WebUI.WebControls.BrowserTarget BrowserTarget
		{
			get { return base.BrowserTarget; }
			set { base.BrowserTarget = value; }
		}
		#endregion //BrowserTarget

		#region UpdateDesigner
		private void UpdateDesigner(MemberDescriptor prop, object val)
		{
			if (this.Site != null)
			{
				IComponentChangeService cs = this.Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				if (cs != null)
				{
					// The old value is passed as null, so the designer sees only the new value.
					cs.OnComponentChanged(this, prop, null, val);
				}
			}
		}
		#endregion UpdateDesigner

		#region IGetClientSideEvents Members
		string IGetClientSideEvents.GetClientSideControlName()
		{
			return this.ID;
		}

		object IGetClientSideEvents.GetClientSideEvents()
		{
			return ClientSideEvents;
		}
		#endregion

		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
		}

		/// <summary>
		/// Runs on postback because OnPreRender registers the control with
		/// RegisterRequiresPostBack. The page would not match the field on its own, since the field
		/// is named UniqueID + "_hidden" and not UniqueID. Returning true makes the page call
		/// RaisePostDataChangedEvent later, which raises ExpandedStateChanged.
		/// </summary>
		bool IPostBackDataHandler.LoadPostData(string postDataKey,
			NameValueCollection values)
		{
			// Captured before the posted XML is applied, because ProcessXmlData may overwrite
			// Expanded.
			bool oldExpanded = this.Expanded;

			string data = values[this.UniqueID + "_hidden"];

			// A missing or empty field leaves all state as it was, and the method returns false
			// unless Expanded changed some other way.
			if ( data != null && data.Length > 0 )
			{
				// LoadXml throws XmlException when the decoded field is not well-formed XML, and
				// that exception leaves this method.
				XmlDocument document = new XmlDocument();
				// With no resolver, the document does not load external DTDs or entities
				// referenced by the posted text.
				document.XmlResolver = null;
				XmlNode node = null;
				// 9/3/02 To fix HtmlInput will add eneity to & make the string unwanted so need to call HttpUtility.UrlDecode
				document.LoadXml( HttpUtility.UrlDecode(data).Trim() );
				if (document.HasChildNodes)
				{
					node =  document.FirstChild;
					// Top-level nodes before the element, such as an XML declaration, are skipped.
					// Only a top-level node named "WebPanel" is handed to the parser.
					while ((node!=null) && (node.Name!="WebPanel" ))
					{
						node = node.NextSibling;
					}
			
					if (node!=null && node.Name == "WebPanel" )
						ClientStateXmlParser.ProcessXmlData( this, node, this );
				}
			}

			// Client state may have changed Expanded. The old value is put back before raising
			// ExpandedStateChanging, so handlers see the current state and the event args carry
			// the proposed one. Example: old true, posted false → Expanded reset to true, args
			// expand = false; if not cancelled, Expanded becomes false and true is returned. If
			// cancelled, Expanded stays true and no changed event follows.
			if ( oldExpanded != this.Expanded )
			{
				this.Expanded = oldExpanded;
				bool cancel = this.OnExpandedStateChanging();
				if ( !cancel )
				{
					this.Expanded = !this.Expanded;
					return true;
				}
			}

			// no postback event
			return false;
		}

		/// <summary>
		/// The page calls this only when LoadPostData returned true, after all post data has been
		/// loaded.
		/// </summary>
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			this.OnExpandedStateChanged();
		}
	}
}
