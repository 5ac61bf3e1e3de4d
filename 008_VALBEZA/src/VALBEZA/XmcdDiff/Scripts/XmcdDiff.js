// The comparison page's own jobs. regionList holds one entry per region pair,
// new Array(sourcePosition, targetPosition, 'change' | 'unchanged'), with 1-based positions among
// the top-level region divs of each side and -1 for a side that lacks the region. Next and Previous
// step through the 'change' entries; scrolling one pane scrolls the other to the paired region
// (the sync_id_N_source / sync_id_N_target ids); the panes take their height from #paneHeight,
// which the window writes; the zoom slider scales both panes.
var diffPanes, diffRegions, diffCurrent = -1, diffMarked = [], diffQuietUntil = 0;

function XmcdDiffInit() {
	diffPanes = [byId('diff_source'), byId('diff_target')];
	diffRegions = [topRegions(diffPanes[0]), topRegions(diffPanes[1])];
	addEvent(diffPanes[0], 'scroll', function () { syncPanes(0); });
	addEvent(diffPanes[1], 'scroll', function () { syncPanes(1); });
	var zoom = new Slider(byId('zoom'), new Range(50, 200, 100));
	zoom.onchange = function (v) { diffPanes[0].style.zoom = diffPanes[1].style.zoom = v / 100; };
	var sizer = new Timer(250);
	sizer.ontimer = sizePanes;
	sizer.start();
	sizePanes();
}

function topRegions(pane) {
	var list = [], root = pane.getElementsByTagName('div')[0];
	for (var n = root ? root.firstChild : null; n; n = n.nextSibling)
		if (n.nodeType == 1 && n.getAttribute('region-id')) list.push(n);
	return list;
}

function sizePanes() {
	var h = parseInt(byId('paneHeight').value, 10) || document.documentElement.clientHeight;
	h -= diffPanes[0].offsetTop + 8;
	if (h > 50) diffPanes[0].style.height = diffPanes[1].style.height = h + 'px';
}

function DiffNext() { stepTo(1); }
function DiffPrevious() { stepTo(-1); }

function stepTo(dir) {
	for (var i = diffCurrent + dir; i >= 0 && i < regionList.length; i += dir)
		if (regionList[i][2] == 'change') { showEntry(i); return; }
}

function showEntry(i) {
	while (diffMarked.length) removeClass(diffMarked.pop(), 'DiffCurrent');
	diffCurrent = i;
	for (var side = 0; side < 2; side++) {
		var el = diffRegions[side][regionList[i][side] - 1];
		if (!el) continue;
		addClass(el, 'DiffCurrent');
		diffMarked.push(el);
		diffPanes[side].scrollTop = el.offsetTop - 10;
	}
	diffQuietUntil = new Date().getTime() + 200;
}

function syncPanes(side) {
	var pane = diffPanes[side], other = diffPanes[1 - side];
	if (new Date().getTime() < diffQuietUntil) return;
	var regions = diffRegions[side], el = null;
	for (var i = 0; i < regions.length && !el; i++)
		if (regions[i].offsetTop + regions[i].offsetHeight > pane.scrollTop && /^sync_id_\d+_/.test(regions[i].id)) el = regions[i];
	var partner = el ? byId(el.id.replace(/(source|target)$/, side ? 'source' : 'target')) : null;
	diffQuietUntil = new Date().getTime() + 100;	// the other pane's own scroll event is not echoed back
	other.scrollTop = partner ? partner.offsetTop + pane.scrollTop - el.offsetTop
		: pane.scrollTop * other.scrollHeight / Math.max(1, pane.scrollHeight);
}
