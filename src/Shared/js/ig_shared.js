// ig_shared.js: what the client scripts of the Infragistics.WebUI controls share.

// Calls the global function named handlerName with (owner, event), where event.cancel may be set
// to cancel what the event announces; returns the event.
function ig_fireEvent(owner, handlerName)
{
	var oEvent = { cancel: false };
	var handler = handlerName ? window[handlerName] : null;
	if (typeof handler == "function")
		handler(owner, oEvent);
	return oEvent;
}
