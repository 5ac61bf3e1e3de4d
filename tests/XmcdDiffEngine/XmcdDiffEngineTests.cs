/*
 * 008's comparison engine: the whole compare of the sample pair as the window runs it, through
 * DiffPresenter and XmcdDiffModel, then the engine's rules (pairing, moves, nested regions, images,
 * compressed input, bad paths).
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml;
using NUnit.Framework;
using VALBEZA.XmcdDiff;
using VALBEZA.XmcdDiff.DiffEngine;
using DiffEngineType = VALBEZA.XmcdDiff.DiffEngine.XmcdDiffEngine;

namespace Tests.XmcdDiffEngine
{
    [TestFixture]
    public class XmcdDiffEngineTests
    {
        /// <summary>
        /// All worksheets the tests write go into this one temp folder, deleted after the fixture.
        /// </summary>
        static readonly string Temp = Path.Combine(Path.GetTempPath(), "xmcddiff-tests");

        static string Asset(string name) =>
            Path.Combine(Path.GetDirectoryName(typeof(XmcdDiffEngineTests).Assembly.Location), "Test", "TestFiles", name);

        /// <summary>
        /// Wraps region markup in a namespaced worksheet and regions element.
        /// </summary>
        static string Ws(string regions) =>
            "<worksheet xmlns='http://schemas.mathsoft.com/worksheet20'><regions>" + regions + "</regions></worksheet>";

        static string R(string id, string content) => $"<region region-id='{id}'><text>{content}</text></region>";

        /// <summary>
        /// R makes a text region; Area makes a region whose area element nests other regions.
        /// </summary>
        static string Area(string id, string nested) => $"<region region-id='{id}'><area>{nested}</area></region>";

        /// <summary>
        /// Overwrites any file of the same name, so tests can reuse names such as i1.xmcd.
        /// </summary>
        static string File(string name, string worksheet)
        {
            Directory.CreateDirectory(Temp);
            string path = Path.Combine(Temp, name);
            System.IO.File.WriteAllText(path, worksheet);
            return path;
        }

        /// <summary>
        /// Runs a comparison directly on the model, with no presenter or view, and returns the
        /// model so its results and XHTML can be read.
        /// </summary>
        static XmcdDiffModel Compare(string left, string right, IImageCache cache = null)
        {
            XmcdDiffModel model = new XmcdDiffModel();
            model.LeftFilePath = left;
            model.RightFilePath = right;
            model.ImageCache = cache;
            model.Compare();
            return model;
        }

        /// <summary>
        /// Gives the class of each region's div on one side, joined by |, with - where the region
        /// has no div; an empty class leaves nothing between bars, so "||DiffChanged" means regions
        /// 1 and 2 are unmarked and 3 is changed.
        /// </summary>
        static string Classes(string xhtml, string side, string ids = "1 2 3 4 5 6 7 8")
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xhtml);
            return string.Join("|", ids.Split(' ').Select(id =>
                (doc.SelectSingleNode($"//div[@region-id='mc-region-{id}-{side}']") as XmlElement)?.GetAttribute("class") ?? "-"));
        }

        /// <summary>
        /// Writes each result as source:target:type, with - for a missing side.
        /// </summary>
        static string Pairs(XmcdDiffResults results) =>
            string.Join(" ", results.Select(d => $"{d.SourceRegionId ?? "-"}:{d.TargetRegionId ?? "-"}:{d.DiffType}"));

        // The page stylesheet ships beside the program, not beside the tests (DiffModelFixture
        // checks that): these tests deploy it for their own run.
        static readonly string Stylesheet = Path.Combine(Path.GetDirectoryName(typeof(XmcdDiffEngineTests).Assembly.Location), "XmcdDiff.xslt");

        [TestFixtureSetUp]
        public void DeployStylesheet()
        {
            // Copied once per fixture and deleted in teardown; overwrite is on so a copy left by
            // an earlier run does not stop the copy.
            System.IO.File.Copy(Path.Combine(Path.GetDirectoryName(Stylesheet), "..", "XmcdDiff", "XmcdDiff.xslt"), Stylesheet, true);
        }

        [TestFixtureTearDown]
        public void RemoveTemp()
        {
            System.IO.File.Delete(Stylesheet);
            if (Directory.Exists(Temp))
                Directory.Delete(Temp, true);
        }

        /// <summary>
        /// Each entry gives a region's position on the source side, then on the target side, then
        /// its state; -1 marks a side with no partner, here source 4 removed and target 5 added.
        /// </summary>
        const string SampleList = "new Array(new Array(1,1,'unchanged'),new Array(2,2,'unchanged'),new Array(3,3,'change')," +
            "new Array(4,-1,'change'),new Array(5,4,'change'),new Array(-1,5,'change'))";

        [Test]
        public void ComparesSamplePair()
        {
            XmcdDiffModel model = new XmcdDiffModel();
            model.LeftFilePath = Asset("left.xmcd");
            model.RightFilePath = Asset("right.xmcd");
            Tests.XmcdDiff.RecordingView view = new Tests.XmcdDiff.RecordingView();
            new DiffPresenter(view, model);
            view.Init();                        // both paths given: compared at once on the worker
            Assert.IsTrue(view.Completed.WaitOne(10000));
            string page = view.Pages[0];
            foreach (string part in new[] { ">Changed: 2<", ">Removed: 1<", ">Added: 1<", model.SourceXhtml, model.TargetXhtml })
                StringAssert.Contains(part, page);
            // Region 4 exists only in the source and region 8 only in the target, so each has - on
            // the other side.
            Assert.AreEqual("||DiffChanged|DiffRemoved|DiffChanged||DiffChanged|-", Classes(model.SourceXhtml, "source"));
            Assert.AreEqual("||DiffChanged|-|DiffChanged||DiffChanged|DiffAdded", Classes(model.TargetXhtml, "target"));
            Assert.AreEqual(SampleList, model.RegionListArray);
            // Each div carries its mc-region id, a sync id counted from 0 and its class; the first
            // region is unchanged, so its class is empty.
            StringAssert.StartsWith("<div id=\"TransformContent\"><div region-id=\"mc-region-1-source\" id=\"sync_id_0_source\" class=\"\"><p>Beam check</p></div>", model.SourceXhtml);
            StringAssert.Contains("<p>w := 3.0</p>", model.TargetXhtml);
        }

        [Test]
        public void PairsByIdThenByContent()
        {
            MemoryStream source = new MemoryStream(Encoding.UTF8.GetBytes(Ws(R("1", "a") + R("2", "b") + R("3", "c"))));
            // Target ids 2 and 1 swap their contents and 9 is new: by id, 2 and 1 pair with
            // themselves as changed, then the leftover 3 and 9 pair by their equal content c;
            // results follow the target's order.
            MemoryStream target = new MemoryStream(Encoding.UTF8.GetBytes(Ws(R("2", "a") + R("1", "b") + R("9", "c"))));
            XmcdDiffResults results = new DiffEngineType().Compare(source, target);
            Assert.AreEqual("2:2:Changed 1:1:Changed 3:9:Unchanged", Pairs(results));
            // Compare leaves both streams open for the caller.
            Assert.IsTrue(source.CanRead && target.CanRead);
        }

        [Test]
        public void MovedRegionStaysInStep()
        {
            XmcdDiffModel model = Compare(File("m1.xmcd", Ws(R("1", "a") + R("2", "b") + R("3", "c"))),
                File("m2.xmcd", Ws(R("3", "c") + R("1", "a") + R("2", "b"))));
            // Moving region 3 to the front is no change: all three pair unchanged, and the list
            // shows source position 3 at target position 1.
            Assert.AreEqual("3:3:Unchanged 1:1:Unchanged 2:2:Unchanged", Pairs(model.DiffResults));
            Assert.AreEqual("new Array(new Array(3,1,'unchanged'),new Array(1,2,'unchanged'),new Array(2,3,'unchanged'))", model.RegionListArray);
            // The first target sync id goes to region 3, the first region shown there.
            StringAssert.Contains("\"mc-region-3-target\" id=\"sync_id_0_target\"", model.TargetXhtml);
        }

        [Test]
        public void ChangedNestedRegionMarksParent()
        {
            // Only the target side holds a marked nested region, so the parent must carry the mark itself.
            XmcdDiffModel model = Compare(File("n1.xmcd", Ws(Area("5", R("6", "x") + R("7", "y")))),
                File("n2.xmcd", Ws(Area("5", R("6", "x") + R("7", "y") + R("9", "new")))));
            Assert.AreEqual("5:5:Changed", Pairs(model.DiffResults));
            // Only the parent counts: the added nested region 9 adds nothing to AddCount.
            Assert.AreEqual(new[] { 1, 0, 0 }, new[] { model.DiffResults.ChangeCount, model.DiffResults.RemoveCount, model.DiffResults.AddCount });
            Assert.AreEqual("DiffChanged|||-", Classes(model.SourceXhtml, "source", "5 6 7 9"));
            Assert.AreEqual("DiffChanged|||DiffAdded", Classes(model.TargetXhtml, "target", "5 6 7 9"));
            Assert.AreEqual("new Array(new Array(1,1,'change'))", model.RegionListArray);
        }

        [Test]
        public void ImagesAreStoredAndLinked()
        {
            string ws = Ws("<region region-id='1'><image format='png'>AQID</image></region>");
            string image;
            // The cache keeps the image as a file on disk; disposing it deletes the file, which
            // the check after the block shows.
            using (TempImageCache cache = new TempImageCache())
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(Compare(File("i1.xmcd", ws), File("i2.xmcd", ws), cache).SourceXhtml);
                image = new Uri(((XmlElement)doc.SelectSingleNode("//img")).GetAttribute("src")).LocalPath;
                Assert.AreEqual(new byte[] { 1, 2, 3 }, System.IO.File.ReadAllBytes(image));
            }
            Assert.IsFalse(System.IO.File.Exists(image));
            // Without a cache no img element is written.
            StringAssert.DoesNotContain("<img", Compare(File("i1.xmcd", ws), File("i2.xmcd", ws)).SourceXhtml);
        }

        [Test]
        public void ReadsCompressedWorksheet()
        {
            // An upper-case XMCDZ extension holding gzip data is read, and the result must match
            // the plain sample pair.
            string packed = Path.Combine(Temp, "right.XMCDZ");
            Directory.CreateDirectory(Temp);
            using (GZipStream gz = new GZipStream(System.IO.File.Create(packed), CompressionMode.Compress))
            {
                byte[] xml = System.IO.File.ReadAllBytes(Asset("right.xmcd"));
                gz.Write(xml, 0, xml.Length);
            }
            Assert.AreEqual(SampleList, Compare(Asset("left.xmcd"), packed).RegionListArray);
        }

        [Test]
        public void RejectsBadPaths()
        {
            // A .txt extension raises ArgumentOutOfRangeException, and a missing file raises
            // FileNotFoundException.
            Assert.Throws<ArgumentOutOfRangeException>(() => Compare(Asset("left.xmcd"), File("right.txt", Ws(""))));
            Assert.Throws<FileNotFoundException>(() => Compare(Asset("left.xmcd"), Asset("doesnotexist.xmcd")));
        }
    }
}
