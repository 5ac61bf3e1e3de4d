/*
 * Runs one comparison of two worksheet files and keeps its outputs for the caller. Compare opens
 * each file as a stream, first inflating a compressed worksheet into a temporary file. It feeds
 * both streams to the diff engine, then renders each side to XHTML from its stream and the shared
 * results. The region list is built from both rendered documents, and it edits them, so it runs
 * before their markup is captured. Streams are closed and temporary files deleted even when a step
 * throws.
 */
using System.Xml;
using System;
using VALBEZA.XmcdDiff.DiffEngine;
using System.IO.Compression;
using System.IO;
using System.Text;
using VALBEZA.XmcdDiff.Properties;


namespace VALBEZA.XmcdDiff
{
    internal class XmcdDiffModel : IDiffModel
    {
        private string _rightFilePath;
        private string _leftFilePath;
        private string _sourceXhtml = "";
        private string _targetXhtml = "";
        /// <summary>
        /// An empty JavaScript array, so the page gets a valid list before any comparison runs.
        /// </summary>
        private string _regionListArray = "new Array()";
        private IImageCache _imageCache;
        private XmcdDiffResults _xmcdDiffResults;


        public string LeftFilePath
        {
            get { return _leftFilePath; }
            set { _leftFilePath = value; }
        }

        public string RightFilePath
        {
            get { return _rightFilePath; }
            set { _rightFilePath = value; }
        }

        public IImageCache ImageCache
        {
            set { _imageCache = value; }
        }

        public string RegionListArray
        {
            get { return _regionListArray; }
        }

        public string SourceXhtml 
        {
            get { return _sourceXhtml; }
        }

        public string TargetXhtml
        {
            get { return _targetXhtml; }
        }

        public XmcdDiffResults DiffResults
        {
            get { return _xmcdDiffResults; }
        }

        public event NoArgsEventHandler ReadyToDiff;

        public void Compare()
        {
            FileStream sourceStream = null;
            FileStream targetStream = null;
            bool isTempSourceFile = false;
            bool isTempTargetFile = false;
            
            try
            {
                // If the right file fails to open, the left stream is already assigned, so the
                // finally block still closes it and removes its temporary copy.
                sourceStream = OpenWorksheet(_leftFilePath, out isTempSourceFile);
                targetStream = OpenWorksheet(_rightFilePath, out isTempTargetFile);
                XmcdDiffEngine diffEngine = new XmcdDiffEngine();
                _xmcdDiffResults = diffEngine.Compare(sourceStream, targetStream);
                DiffXhtmlGenerator diffGenerator =
                    new DiffXhtmlGenerator(_imageCache);

                // Get the HTML for both documents
                XmlDocument sourceDoc =
                    diffGenerator.GetSourceXhtml(sourceStream, _xmcdDiffResults);

                XmlDocument targetDoc =
                    diffGenerator.GetTargetXhtml(targetStream, _xmcdDiffResults);

                // The sorter writes sync ids into region divs of both documents, so this must run
                // before OuterXml is read below, or the ids would be missing from the markup. It
                // reads the diff results back through this model, so _xmcdDiffResults must be set
                // first.
                _regionListArray = GetRegionListArray(sourceDoc, targetDoc);

                _sourceXhtml = sourceDoc.OuterXml;
                _targetXhtml = targetDoc.OuterXml;
            }
            finally
            {
                if (sourceStream != null)
                {
                    string sourcePath = sourceStream.Name;
                    // Close before deleting: the temporary file's handle shares only read access,
                    // so File.Delete would fail while it is still open.
                    sourceStream.Close();

                    if (isTempSourceFile)
                    {
                        File.Delete(sourcePath);
                    }
                }

                if (targetStream != null)
                {
                    string targetPath = targetStream.Name;
                    targetStream.Close();

                    if (isTempTargetFile)
                    {
                        File.Delete(targetPath);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the handling by extension, compared case-insensitively. .xmcd opens the file
        /// itself, and .xmcdz yields a decompressed temporary copy and sets isTemp so the caller
        /// deletes it. Any other extension, or none, throws ArgumentOutOfRangeException naming the
        /// path.
        /// </summary>
        private FileStream OpenWorksheet(string path, out bool isTemp)
        {

            FileStream stream;
            string fileExt = Path.GetExtension(path);
            
            if (String.Compare(fileExt, ".xmcd", 
                StringComparison.OrdinalIgnoreCase) == 0)
            {
                isTemp = false;
                // Sharing ReadWrite lets a file that another program still holds open for writing
                // be compared.
                stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            else if (String.Compare(fileExt, ".xmcdz", 
                StringComparison.OrdinalIgnoreCase) == 0)
            {
                using (GZipStream gz = new GZipStream(
                    File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), CompressionMode.Decompress))
                {
                    // GetTempFileName already creates the empty file, which is why FileMode.Open
                    // succeeds below.
                    string tempPath = System.IO.Path.GetTempFileName();

                    try
                    {
                        FileStream fs = File.Open(tempPath, 
                        FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
                        
                        using (BinaryWriter sw = new BinaryWriter(fs))
                        {
                            int byteValue = gz.ReadByte();
                            while (byteValue != -1)
                            {
                                sw.Write((byte)byteValue);
                                byteValue = gz.ReadByte();
                            }

                            // Closing the writer also closes fs, so the file can be reopened
                            // read-only below.
                            sw.Close();

                            isTemp = true;
                            stream = File.Open(tempPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                        }
                    }
                    catch
                    {
                        // On any failure the partial temporary file is deleted and the exception
                        // rethrown, leaving no copy behind.
                        if (tempPath != null)
                            File.Delete(tempPath);
                        throw;
                    }
                }
            }
            else
            {
                throw new ArgumentOutOfRangeException(path,
                    Resources.ArgumentOutOfRangeException_UnsupportedFileExt);
            }

            return stream;
        }

        /// <summary>
        /// Convert the list of regions into a list that can be embedded into 
        /// an XHTML file. This list is a JavaScript associative array.
        /// </summary>
        /// <param name="sourceDoc"></param>
        /// <param name="targetDoc"></param>
        /// <returns></returns>
        private string GetRegionListArray(
            XmlDocument sourceDoc, XmlDocument targetDoc)
        {
            // The document element must be the TransformContent div. Only its direct child divs
            // with a region-id are listed, so nested regions are left out.
            string xPathExpr = "/div[@id='TransformContent']/div[@region-id]";
            XmlNodeList sourceRegionList = sourceDoc.SelectNodes(xPathExpr);
            XmlNodeList targetRegionList = targetDoc.SelectNodes(xPathExpr);
            RegionSorter sorter = 
                new RegionSorter(this, sourceRegionList, targetRegionList);

            StringBuilder regionIdList = sorter.GetSortedList();
            // Example: two entries give "new Array(new Array(1,2,'change'),new
            // Array(3,-1,'change'))", and none gives "new Array()".
            return string.Format("new Array({0})", regionIdList.ToString());
        }
    }
}
