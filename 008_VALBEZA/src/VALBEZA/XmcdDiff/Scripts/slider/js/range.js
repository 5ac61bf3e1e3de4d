// A whole-number value kept between min and max; onchange is told each new value.
function Range(min, max, value) {
	this.min = min; this.max = max; this.value = value; this.onchange = null;
}
Range.prototype.setValue = function (v) {
	v = Math.round(Math.min(this.max, Math.max(this.min, v)));
	if (v != this.value) { this.value = v; if (this.onchange) this.onchange(v); }
};
