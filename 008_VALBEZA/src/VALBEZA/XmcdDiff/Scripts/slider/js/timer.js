// Calls ontimer every interval milliseconds between start and stop.
function Timer(interval) { this.interval = interval; this.id = null; this.ontimer = null; }
Timer.prototype.start = function () {
	var t = this;
	if (this.id == null) this.id = window.setInterval(function () { if (t.ontimer) t.ontimer(); }, this.interval);
};
Timer.prototype.stop = function () { if (this.id != null) { window.clearInterval(this.id); this.id = null; } };
