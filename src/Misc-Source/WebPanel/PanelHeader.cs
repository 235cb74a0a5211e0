namespace Infragistics.WebUI.Misc
{
	#region Using directives

	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Text;
    using System.Drawing.Design;
    using System.Drawing.Imaging;
    using System.Drawing;    
    using System.Xml.Serialization;
    using System.Drawing.Drawing2D;

    using System.Web;
    using System.Web.UI;
    using System.Web.SessionState;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    using Infragistics.WebUI.Shared;
    
    #endregion

 	/// <summary>
 	/// Header settings for a collapsible panel. Text, TextAlignment and Visible live in this
 	/// object's own ViewState. The default-appearance shortcut properties (BackColor through
 	/// Height) all read and write ExpandedAppearance.Style, so they have no storage of their own.
 	/// </summary>
 	public class PanelHeader : WebComponentBase
	{
        #region Members

        private HeaderAppearance expandedAppearance = null;
        private HeaderAppearance hoverAppearance = null;
        private HeaderAppearance collapsedAppearance = null;
        private TwoStateImageButton buttonImage = null;
        private WebControl parentControl = null;

        #endregion  Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PanelHeader class.
        /// </summary>
        /// <param name="parentControl">The parent control.</param>
        public PanelHeader( WebControl parentControl ) : this( parentControl , false )
        { 
        }

        /// <summary>
        /// Initializes a new instance of the PanelHeader class.
        /// </summary>
        /// <param name="parentControl">Parent control.</param>
        /// <param name="isTrackingViewState">Specifies wethar the control state should be tracked..</param>
        public PanelHeader( WebControl parentControl, bool isTrackingViewState )
        {
            // Kept so that lazily created appearances and the expansion indicator can be bound to
            // the same parent, and so that UpdateDesigner can notify the designer.
            this.parentControl = parentControl;
            // When true, tracking starts before any property is set, so values assigned right
            // after construction are recorded as changed and survive SaveViewState.
            if ( isTrackingViewState )
                this.TrackViewState();
        }

        #endregion Constructors
        
        #region Properties

        /// <summary>
        /// Returns or sets the parnet control.
        /// </summary>
        private WebControl ParentControl
        {
            set
            {
                this.parentControl = value;
            }

            get
            {
                return this.parentControl;
            }
        }

        /// <summary>
        /// Gets/sets the text of the panel header.
        /// </summary>
		[
        NotifyParentProperty( true ),
        DefaultValue( typeof( string ), "" ),
        LocalizedDescription("LD_PanelHeader_P_Text"),
        Localizable(true)
        ]
        public string Text
        {
            get
            {
                object obj = this.ViewState["Text"];
                // A missing key yields an empty string rather than null, which matches the
                // DefaultValue of "".
                if ( obj == null )
                    return string.Empty;
                return obj.ToString();
            
            }
            set
            {
                this.ViewState["Text"] = value;
            }
        } 

        /// <summary>
        /// Gets/sets a value indicating the text alignment.
        /// </summary>        
		[
        NotifyParentProperty( true ),
        DefaultValue( TextAlignment.Center ),
        LocalizedDescription("LD_PanelHeader_P_TextAlignment")
        ]
        public TextAlignment TextAlignment
        {
            get
            {
                object obj = this.ViewState["TextAlignment"];
                // A missing key falls back to Center. This must stay in step with the DefaultValue
                // attribute above, or the designer will persist or drop the wrong values.
                if ( obj == null )
                    return TextAlignment.Center;
                return ( TextAlignment ) obj;
            }

            set
            {
                this.ViewState["TextAlignment"] = value;
            }
        }

        /// <summary>
        /// Defines the appearance of the header when the panel is expanded.
        /// </summary>
		[
        LocalizedDescription("LD_PanelHeader_P_ExpandedAppearance"),
        NotifyParentProperty( true ),
        PersistenceMode( PersistenceMode.InnerProperty ),
        LocalizedCategory("LC_Appearances"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
        TypeConverter( typeof( ExpandableObjectConverter ) )
        ]
        public HeaderAppearance ExpandedAppearance
        {
            get
            {
                if ( this.expandedAppearance == null )
                {
            	    // Created on first access with the current tracking flag, so an appearance
            	    // created after TrackViewState has run still records its changes.
            	    // TrackViewState only reaches sub-objects that already exist.
            	    this.expandedAppearance = new HeaderAppearance( this.ParentControl, this.IsTrackingViewState );
                }
                return this.expandedAppearance;
            }
        }

        /// <summary>
        /// Returns an indication whether the <see cref="ExpandedAppearance"/> should be persisted to viewstate.
        /// </summary>
        /// <returns>True if <see cref="ExpandedAppearance"/> is not null and its <see cref="HeaderAppearance.ShouldSerialize"/> returns true, false otherwise.</returns>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public bool ShouldSerializeExpandedAppearance() 
		{ 
			// The field is tested before the property, so asking whether to serialize never
			// creates an empty appearance as a side effect.
			return this.expandedAppearance != null && this.ExpandedAppearance.ShouldSerialize(); 
		}

        /// <summary>
        /// Resets the <see cref="ExpandedAppearance"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetExpandedAppearance() 
		{ 
			// Testing the field avoids creating an appearance only to reset it.
			if ( this.expandedAppearance != null )
			    this.ExpandedAppearance.Reset(); 
		}


        /// <summary>
        /// Defines the appearance of the header when the mouse hovers over it.
        /// </summary>
		[
        LocalizedDescription("LD_PanelHeader_P_HoverAppearance"),
        NotifyParentProperty( true ),
        PersistenceMode( PersistenceMode.InnerProperty ),
        LocalizedCategory("LC_Appearances"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
        TypeConverter( typeof( ExpandableObjectConverter ) )
        ]        
        public HeaderAppearance HoverAppearance
        {
            get
            {
                if ( this.hoverAppearance == null )
                {
            	    // Same lazy, tracking-aware creation as ExpandedAppearance.
            	    this.hoverAppearance = new HeaderAppearance( this.ParentControl, this.IsTrackingViewState );
                }
                return this.hoverAppearance;
            }
        }

        /// <summary>
        /// Returns an indication whether the <see cref="HoverAppearance"/> should be persisted to viewstate.
        /// </summary>
        /// <returns>True if <see cref="HoverAppearance"/> is not null and its <see cref="HeaderAppearance.ShouldSerialize"/> returns true, false otherwise.</returns>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public bool ShouldSerializeHoverAppearance() 
		{ 
			return this.hoverAppearance != null && this.HoverAppearance.ShouldSerialize(); 
		}

        /// <summary>
        /// Resets the <see cref="HoverAppearance"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetHoverAppearance() 
		{ 
			if ( this.hoverAppearance != null )
			    this.HoverAppearance.Reset(); 
		}

        
        /// <summary>
        /// Defines the appearance of the header when the panel is collapsed.
        /// </summary>
		[
        LocalizedDescription("LD_PanelHeader_P_CollapsedAppearance"),
        NotifyParentProperty( true ),
        PersistenceMode( PersistenceMode.InnerProperty ),
        LocalizedCategory("LC_Appearances"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
        TypeConverter( typeof( ExpandableObjectConverter ) )
        ]
        public HeaderAppearance CollapsedAppearance
        {
            get
            {
                if ( this.collapsedAppearance == null )
                {
            	    // Same lazy, tracking-aware creation as ExpandedAppearance.
            	    this.collapsedAppearance = new HeaderAppearance( this.ParentControl, this.IsTrackingViewState );
                }
                return this.collapsedAppearance;
            }
        }

        /// <summary>
        /// Returns an indication whether the <see cref="CollapsedAppearance"/> should be persisted to viewstate.
        /// </summary>
        /// <returns>True if <see cref="CollapsedAppearance"/> is not null and its <see cref="HeaderAppearance.ShouldSerialize"/> returns true, false otherwise.</returns>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public bool ShouldSerializeCollapsedAppearance() 
		{ 
			return this.collapsedAppearance != null && this.CollapsedAppearance.ShouldSerialize(); 
		}

        /// <summary>
        /// Resets the <see cref="CollapsedAppearance"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetCollapsedAppearance() 
		{ 
			if ( this.collapsedAppearance != null )
			    this.CollapsedAppearance.Reset(); 
		}

        /// <summary>
        /// Returns or sets the background color of the expanded header.
        /// </summary>
		[
        LocalizedDescription("LD_PanelHeader_P_BackColor"),
        NotifyParentProperty( true ),
        LocalizedCategory("LC_Default Appearance"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public Color BackColor
		{
			get
			{
                // Any read or write of this shortcut goes through the ExpandedAppearance getter,
                // so it creates that appearance if it does not yet exist.
                return this.ExpandedAppearance.Style.BackColor;
			}

			set
			{
                this.ExpandedAppearance.Style.BackColor = value;
			}
		}
        
        /// <summary>
        /// Resets the <see cref="BackColor"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetBackColor() 
		{ 
			// The field check keeps a reset from creating ExpandedAppearance. Color.Empty is the
			// unset value for the style.
			if ( this.expandedAppearance != null )
                this.ExpandedAppearance.Style.BackColor = System.Drawing.Color.Empty; 
		} 
		
        /// <summary>
        /// Returns or sets the foreground color of the expanded header.
        /// </summary>
		[
        LocalizedDescription("LD_PanelHeader_P_ForeColor"),
        NotifyParentProperty( true ),
        LocalizedCategory("LC_Default Appearance"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public Color ForeColor
		{
			get
			{
                return this.ExpandedAppearance.Style.ForeColor;
			}

			set
			{
                this.ExpandedAppearance.Style.ForeColor = value;
			}
		}
        
        /// <summary>
        /// Resets the <see cref="ForeColor"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetForeColor() 
		{ 
			if ( this.expandedAppearance != null )
                this.ExpandedAppearance.Style.ForeColor = System.Drawing.Color.Empty; 
		} 

        /// <summary>
        /// Gets the font info of the element represented by a PanelHeader.
        /// </summary>
        [
        LocalizedDescription("LD_PanelHeader_P_Font"),
        NotifyParentProperty( true ),
        LocalizedCategory("LC_Default Appearance"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        TypeConverter( typeof( ExpandableObjectConverter ) )
        ]
        public FontInfo Font
        {
            get
            {
                // Font has no setter. Callers change the returned FontInfo of the expanded style
                // in place.
                return this.ExpandedAppearance.Style.Font;
            }
        } 

        /// <summary>
        /// Gets/sets the BackgroundImage.
        /// </summary>
        [
        NotifyParentProperty( true ),
        Editor( typeof( Infragistics.WebUI.Design.FilePathUIEditor ), typeof(System.Drawing.Design.UITypeEditor) ),
        LocalizedDescription("LD_PanelHeader_P_BackgroundImage"),
        LocalizedCategory("LC_Default Appearance"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
		public string BackgroundImage
		{
			get
			{
                return this.ExpandedAppearance.Style.BackgroundImage;
			}
			set
			{
                this.ExpandedAppearance.Style.BackgroundImage = value;
			}
		}

        
        /// <summary>
        /// Resets the <see cref="BackgroundImage"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetBackgroundImage() 
		{ 
			// Resetting to string.Empty clears the image on the expanded style only. Hover and
			// collapsed appearances are left as they are.
			if ( this.expandedAppearance != null )
                this.ExpandedAppearance.Style.BackgroundImage = string.Empty; 
		} 

        /// <summary>
        /// Gets/sets the Border style.
        /// </summary>
        [
        NotifyParentProperty( true ),
        DefaultValue( BorderStyle.NotSet ),
        LocalizedDescription("LD_PanelHeader_P_BorderStyle"),
        LocalizedCategory("LC_Default Appearance"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public BorderStyle BorderStyle
        {
            get
            {
                return this.ExpandedAppearance.Style.BorderStyle;
            }
            set
            {
                this.ExpandedAppearance.Style.BorderStyle = value;
            }
        }
        
        /// <summary>
        /// Resets the <see cref="BorderStyle"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetBorderStyle() 
		{ 
			// NotSet matches the DefaultValue attribute on BorderStyle.
			if ( this.expandedAppearance != null )
                this.ExpandedAppearance.Style.BorderStyle = BorderStyle.NotSet; 
		} 

        /// <summary>
        /// Gets/sets the border color.
        /// </summary>
        [
        NotifyParentProperty( true ),
        LocalizedDescription("LD_PanelHeader_P_BorderColor"),
        LocalizedCategory("LC_Default Appearance"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public Color BorderColor
        {
            get
            {
                return this.ExpandedAppearance.Style.BorderColor;
            }
            set
            {
                this.ExpandedAppearance.Style.BorderColor = value;
            }
        }
        
        /// <summary>
        /// Resets the <see cref="BorderColor"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetBorderColor() 
		{ 
			if ( this.expandedAppearance != null )
                this.ExpandedAppearance.Style.BorderColor = System.Drawing.Color.Empty; 
		} 

        /// <summary>
        /// Gets/sets the border width of the element represented by a PanelHeader.
        /// </summary>
        [
        NotifyParentProperty( true ),
        LocalizedDescription("LD_PanelHeader_P_BorderWidth"),
        LocalizedCategory("LC_Default Appearance"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public Unit BorderWidth
        {
            get
            {
                return this.ExpandedAppearance.Style.BorderWidth;
            }
            set
            {
                this.ExpandedAppearance.Style.BorderWidth = value;
            }
        }
        
        /// <summary>
        /// Resets the <see cref="BorderWidth"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetBorderWidth() 
		{ 
			if ( this.expandedAppearance != null )
                this.ExpandedAppearance.Style.BorderWidth = System.Web.UI.WebControls.Unit.Empty; 
		} 

        /// <summary>
        /// Gets/sets the cursor.
        /// </summary>
        [
        NotifyParentProperty( true ),
        DefaultValue( Cursors.Automatic ),
        LocalizedDescription("LD_PanelHeader_P_Cursor"),
        LocalizedCategory("LC_Default Appearance"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public Cursors Cursor
        {
            get
            {
                // The default of Automatic declared on this property must match the value that
                // ResetCursor writes.
                return this.ExpandedAppearance.Style.Cursor;
            }
            set
            {
                this.ExpandedAppearance.Style.Cursor = value;
            }
        }
        
        /// <summary>
        /// Resets the <see cref="Cursor"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetCursor() 
		{ 
			if ( this.expandedAppearance != null )
                this.ExpandedAppearance.Style.Cursor = Cursors.Automatic; 
		} 

   
        /// <summary>
        /// Gets the Padding of the element represented by a PanelHeader.
        /// </summary>
        [
        LocalizedDescription("LD_PanelHeader_P_Padding"),
        NotifyParentProperty( true ),
        LocalizedCategory("LC_Default Appearance"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        TypeConverter( typeof( ExpandableObjectConverter ) )
        ]
        public Padding Padding
        {
            get
            {
                // Padding is returned by reference and has no setter, so ResetPadding clears it in
                // place instead of assigning a new value.
                return this.ExpandedAppearance.Style.Padding;
            }
        }
        
        /// <summary>
        /// Resets the <see cref="Padding"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetPadding() 
		{ 
			// Padding is cleared through its own Reset because the property cannot be reassigned.
			if ( this.expandedAppearance != null )
                this.ExpandedAppearance.Style.Padding.Reset(); 
		} 

        /// <summary>
        /// Gets/sets the height of the element represented by a PanelHeader.
        /// </summary>
        [
        NotifyParentProperty( true ),
        LocalizedDescription("LD_PanelHeader_P_Height"),
        LocalizedCategory("LC_Default Appearance"),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public Unit Height
        {
            get
            {
                return this.ExpandedAppearance.Style.Height;
            }
            set
            {
                this.ExpandedAppearance.Style.Height = value;
            }
        }
        
        /// <summary>
        /// Resets the <see cref="Height"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetHeight() 
		{ 
			if ( this.expandedAppearance != null )
                this.ExpandedAppearance.Style.Height = System.Web.UI.WebControls.Unit.Empty; 
		} 

        /// <summary>
        /// Gets/sets a value indicating whether the element represented by a PanelHeader is visible.
        /// </summary>
        [
        NotifyParentProperty( true ),
        DefaultValue( true ),
        LocalizedDescription("LD_PanelHeader_P_Visible"),
        LocalizedCategory("LC_Default Appearance")
        ]
        public bool Visible
        {
            get
            {
                object obj = ViewState["Visible"];
                // A missing key means visible, which matches DefaultValue(true).
                if(obj==null)
                    return true;
                return (bool)obj;
            }
            set
            {
                ViewState["Visible"]=value;
            }
        }
	    
        /// <summary>
        /// Defines the appearance of the image used to expand and collapase the panel.
        /// </summary>
		[
        LocalizedDescription("LD_PanelHeader_P_ExpansionIndicator"),
        NotifyParentProperty( true ),
        PersistenceMode( PersistenceMode.InnerProperty ),
        TypeConverter( typeof( ExpandableObjectConverter ) )
        ]
        public TwoStateImageButton ExpansionIndicator
        {
            get
            {
                if ( this.buttonImage == null )
                {
            	    // The parent is passed with an "as" cast. If it does not implement
            	    // IProvideImageDirectoryResolution, the button receives null.
            	    this.buttonImage = new TwoStateImageButton( this.ParentControl as Infragistics.WebUI.WebControls.IProvideImageDirectoryResolution, this.IsTrackingViewState );
                }
                return this.buttonImage;
            }
        }
        
        /// <summary>
        /// Returns an indication whether the <see cref="ExpansionIndicator"/> should be persisted to viewstate.
        /// </summary>
        /// <returns>True if <see cref="ExpansionIndicator"/> is not null and should be serialized, false otherwise.</returns>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public bool ShouldSerializeExpansionIndicator() 
		{ 
			// As with the appearances, the field check keeps serialization checks from creating
			// the button.
			return this.buttonImage != null && this.ExpansionIndicator.ShouldSerialize(); 
		}

        /// <summary>
        /// Resets the <see cref="ExpansionIndicator"/> state.
        /// </summary>
        [
        Browsable(false),
        EditorBrowsable( EditorBrowsableState.Never )
        ]
        public void ResetExpansionIndicator() 
		{ 
			if ( this.buttonImage != null )
			    this.ExpansionIndicator.Reset(); 

            // Runs even when no button exists, so the designer is told that the parent changed on
            // every reset from the property grid.
            this.UpdateDesigner();
		} 

        #endregion Properties

        #region Methods


        /// <summary>
        /// Updates the designer.
        /// </summary>
        private void UpdateDesigner()
        {
            // Site is non-null only when the parent is hosted in a designer. At run time this
            // method does nothing.
            if ( this.parentControl != null && this.parentControl.Site != null )
            {
                IComponentChangeService ccs = this.parentControl.Site.GetService( typeof( IComponentChangeService ) ) as IComponentChangeService;
                if ( ccs != null )
                {
                    // Null member, old value and new value report a change to the whole parent, so
                    // the designer marks it dirty and persists it again.
                    ccs.OnComponentChanged( this.parentControl, null, null, null );
                }
            }
        }
        #region Overridden Methods

        /// <summary>
        /// Saves Viewstate.
        /// </summary>
        [
        EditorBrowsable( EditorBrowsableState.Never ),
        Browsable(false)
        ]
        public override object SaveViewState()
        {
            // Base state and sub-object state are kept apart in a Pair, so LoadViewState can hand
            // each part back to its owner.
            object pair = base.SaveViewState();

            // The slot order is expanded, hover, collapsed, indicator. It must match the indices
            // read in LoadViewState, and adding a slot means changing the length check there too.
            object [] arr = new object[4];

            // A slot is null when there is nothing to persist, which keeps unused appearances out
            // of the saved state entirely.
            arr[0] = this.ShouldSerializeExpandedAppearance() ? ( ( IStateManager ) this.ExpandedAppearance ).SaveViewState() : null;
            arr[1] = this.ShouldSerializeHoverAppearance() ? ( ( IStateManager ) this.HoverAppearance ).SaveViewState() : null;
            arr[2] = this.ShouldSerializeCollapsedAppearance() ? ( ( IStateManager ) this.CollapsedAppearance ).SaveViewState() : null;
            arr[3] = this.ShouldSerializeExpansionIndicator() ? ( ( IStateManager ) this.ExpansionIndicator ).SaveViewState() : null; 
              
            return new Pair( pair, arr );
        }

        /// <summary>
        /// Loads Viewstate.
        /// </summary>
        /// <param name="state"></param>
        [
        EditorBrowsable( EditorBrowsableState.Never ),
        Browsable(false)
        ]
        public override void LoadViewState(object state)
        {
            // State that is not a Pair is ignored without error, so the object keeps its current
            // values.
            Pair pair = state as Pair;
            if ( pair != null )
            { 
                base.LoadViewState( pair.First );
                object [] arr = pair.Second as object[];
                // Sub-object state is applied only for an array of exactly four slots. An array of
                // any other shape is skipped, but the base state above has already been loaded.
                if ( arr != null && arr.Length == 4 )
                {
                    // Reading through the property creates the appearance when saved state exists
                    // for it, so sub-objects come back only when they held data.
                    if ( arr[0] != null ) ( ( IStateManager ) this.ExpandedAppearance ).LoadViewState( arr[0] );
                    if ( arr[1] != null ) ( ( IStateManager ) this.HoverAppearance ).LoadViewState( arr[1] );
                    if ( arr[2] != null ) ( ( IStateManager ) this.CollapsedAppearance ).LoadViewState( arr[2] );
                    if ( arr[3] != null ) ( ( IStateManager ) this.ExpansionIndicator ).LoadViewState( arr[3] );
                }
            }
        }

        /// <summary>
        ///	Starts tracking ViewState changes.
        /// </summary>
        [
        EditorBrowsable( EditorBrowsableState.Never ),
        Browsable(false)
        ]
        public override void TrackViewState()
        {
            base.TrackViewState();
            // Only sub-objects that already exist are told to track. Those created later pick up
            // IsTrackingViewState through their constructors. The fields are tested here so that
            // tracking never forces creation.
            if ( this.expandedAppearance != null )
                ( ( IStateManager ) this.ExpandedAppearance ).TrackViewState();
            if ( this.hoverAppearance != null )
                ( ( IStateManager ) this.hoverAppearance ).TrackViewState();
            if ( this.collapsedAppearance != null )
                ( ( IStateManager ) this.collapsedAppearance ).TrackViewState();
            if ( this.buttonImage != null )
                ( ( IStateManager ) this.buttonImage ).TrackViewState();
        }

        #endregion Overridden Methods

        /// <summary>
        /// Returns true if the PanelHeader holds any state that should be persisted.
        /// </summary>
        [
        EditorBrowsable( EditorBrowsableState.Never ),
        Browsable(false)
        ]
        public bool ShouldSerialize()
        {
            // Any key in this object's ViewState counts, including one explicitly set to its
            // default value. Sub-objects count only if they exist and report state of their own.
            return this.ViewState.Count > 0 || this.ShouldSerializeCollapsedAppearance() || this.ShouldSerializeExpandedAppearance() || this.ShouldSerializeHoverAppearance() || this.ShouldSerializeExpansionIndicator();
        }

        /// <summary>
        /// Resets the PanelHeader.
        /// </summary>
        [
        EditorBrowsable( EditorBrowsableState.Never ),
        Browsable(false)
        ]
        public override void Reset()
        {
            // Base state is cleared first, then each sub-object. ResetExpansionIndicator runs
            // last, so its designer notification follows all the other changes.
            base.Reset();
            this.ResetCollapsedAppearance();
            this.ResetExpandedAppearance();
            this.ResetHoverAppearance();
            this.ResetExpansionIndicator();
        }

        /// <summary>
        /// Returns String.Empty or the Localized string "(HasData)".
        /// </summary>
        public override string ToString()
        {
            // An empty string is returned when nothing would be persisted. Otherwise the localized
            // "(HasData)" text is returned, which lets the property grid show whether the header
            // holds any settings.
            if ( !this.ShouldSerialize() )
                return string.Empty;
            return SR.GetString( "LS_HasData" );
        }

        #endregion Methods
    }
}
