/*
 * Holds compile-time defaults for the panel: postback flags for the expanded-state events, the
 * expansion indicator images and the expand effect, all internal so only code in this assembly
 * reads them.
 */
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.Misc
{
	/// <summary>
	/// Default values used by the Web Panel.
	/// </summary>
	public class WebPanelDefaultConstants
	{
		internal const bool				AutoPostBack_ExpandedStateChanged = true;
		internal const bool				AutoPostBack_ExpandedStateChanging = true;

		/// <summary>
		/// Dotted resource-style names for the down and up indicator GIF images, kept apart from
		/// the plain image settings below.
		/// </summary>
		internal const string			RES_ExpansionIndicator_Image_Down = "Infragistics.WebUI.Misc.WebPanel.img.igpnl_dwn.gif";
		internal const string			RES_ExpansionIndicator_Image_Up = "Infragistics.WebUI.Misc.WebPanel.img.igpnl_up.gif";

		internal const string			ExpansionIndicator_Image_Down = "";

		internal const string			ExpansionIndicator_Image_Up = "";

		internal const ExpandEffect		ExpandEffectDefault = Infragistics.WebUI.Misc.ExpandEffect.Slide;
	}
}
