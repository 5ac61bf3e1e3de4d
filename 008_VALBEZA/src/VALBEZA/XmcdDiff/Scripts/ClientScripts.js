// Small DOM helpers shared by the page's scripts.
function byId(id) { return document.getElementById(id); }
function addEvent(el, name, fn) {
	if (el.addEventListener) el.addEventListener(name, fn, false);
	else el.attachEvent('on' + name, function () { return fn(window.event); });
}
function addClass(el, name) { if ((' ' + el.className + ' ').indexOf(' ' + name + ' ') < 0) el.className += ' ' + name; }
function removeClass(el, name) { el.className = (' ' + el.className + ' ').replace(' ' + name + ' ', ' ').replace(/^\s+|\s+$/g, ''); }
