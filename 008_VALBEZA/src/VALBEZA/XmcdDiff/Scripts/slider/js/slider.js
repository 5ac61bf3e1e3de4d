// A horizontal slider drawn in a container element: clicking or dragging along it sets the Range,
// and the handle follows the Range's value; onchange is told each new value.
function Slider(el, range) {
	var s = this, dragging = false;
	this.el = el; this.range = range; this.onchange = null;
	this.handle = document.createElement('div');
	this.handle.className = 'handle';
	el.appendChild(this.handle);
	function moveTo(x) {
		var r = el.getBoundingClientRect();
		range.setValue(range.min + (x - r.left) / r.width * (range.max - range.min));
	}
	addEvent(el, 'mousedown', function (e) { dragging = true; moveTo(e.clientX); return false; });
	addEvent(document, 'mousemove', function (e) { if (dragging) moveTo(e.clientX); });
	addEvent(document, 'mouseup', function () { dragging = false; });
	range.onchange = function (v) { s.update(); if (s.onchange) s.onchange(v); };
	this.update();
}
Slider.prototype.update = function () {
	var r = this.range, w = this.el.clientWidth - this.handle.offsetWidth;
	this.handle.style.left = Math.round(w * (r.value - r.min) / (r.max - r.min)) + 'px';
};
