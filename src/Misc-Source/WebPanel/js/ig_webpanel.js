// ig_webpanel.js: the WebPanel's client side (needs ig_shared.js). The server writes
// var S = ig_CreateWebPanel("S", S_props) after the panel's elements; see WebPanel's RenderUpLevelPanel.

// Creates the client panel of the elements S_header, S_header_img and S_content, kept as window[id].
function ig_CreateWebPanel(id, props)
{
	return window[id] = new ig_WebPanel(id, props);
}

function ig_WebPanel(id, props)
{
	var panel = this;
	this.id = id;
	this.uniqueId = props[0];
	this.clientId = props[1];
	this.expanded = props[2];
	this.enabled = props[3];
	this.expandEffect = props[4];
	this.events = props[5];
	this.headerClasses = props[7];
	this.header = document.getElementById(id + "_header");
	this.image = document.getElementById(id + "_header_img");
	this.content = document.getElementById(id + "_content");
	this.hidden = document.getElementById(this.uniqueId + "_hidden");
	this.header.onclick = function () { if (panel.enabled) panel.setExpanded(!panel.expanded); };
	this.header.onmouseover = function () { panel.hovering = true; panel.setHeaderClass(); };
	this.header.onmouseout = function () { panel.hovering = false; panel.setHeaderClass(); };
	this.show(false);
}

ig_WebPanel.prototype.getExpanded = function ()
{
	return this.expanded;
};

// Fires ExpandedStateChanging (which may cancel), shows the new state, records it in the hidden field
// for the server, fires ExpandedStateChanged, and posts back when the props say so.
ig_WebPanel.prototype.setExpanded = function (expanded)
{
	if (expanded == this.expanded || ig_fireEvent(this, this.events[0][0]).cancel)
		return;
	this.expanded = expanded;
	this.show(this.expandEffect == 1);
	this.hidden.value = encodeURIComponent('<WebPanel Expanded="' + expanded + '"></WebPanel>');
	ig_fireEvent(this, this.events[1][0]);
	if (this.events[0][1] || this.events[1][1])
		__doPostBack(this.uniqueId, "");
};

ig_WebPanel.prototype.setHeaderClass = function ()
{
	var classes = this.headerClasses;
	var name = this.expanded ? classes[0] : classes[1];
	if (this.hovering && classes[2])
		name += " " + classes[2];
	this.header.className = name.replace(/^\s+|\s+$/g, "");
};

// Sets the indicator, the header classes and the content; with slide the content grows or shrinks over a short time.
ig_WebPanel.prototype.show = function (slide)
{
	var expanded = this.expanded, content = this.content;
	this.image.src = this.image.getAttribute(expanded ? "expandedUrl" : "collapsedUrl");
	this.setHeaderClass();
	if (this.wrapper)
		this.finishSlide();
	if (!slide)
	{
		content.style.display = expanded ? "" : "none";
		return;
	}
	content.style.display = "";
	var wrapper = this.wrapper = document.createElement("div");
	wrapper.style.overflow = "hidden";
	while (content.firstChild)
		wrapper.appendChild(content.firstChild);
	content.appendChild(wrapper);
	var full = wrapper.scrollHeight, step = 0, steps = 10, panel = this;
	wrapper.style.height = (expanded ? 0 : full) + "px";
	this.timer = setInterval(function ()
	{
		step++;
		wrapper.style.height = Math.round(full * (expanded ? step / steps : 1 - step / steps)) + "px";
		if (step >= steps)
			panel.finishSlide();
	}, 20);
};

ig_WebPanel.prototype.finishSlide = function ()
{
	var wrapper = this.wrapper, content = this.content;
	clearInterval(this.timer);
	this.wrapper = null;
	while (wrapper.firstChild)
		content.insertBefore(wrapper.firstChild, wrapper);
	content.removeChild(wrapper);
	content.style.display = this.expanded ? "" : "none";
};
