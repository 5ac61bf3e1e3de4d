/*
 * Keeps the images of rendered worksheets as temporary files that the page links to. One cache
 * serves the whole run; Dispose deletes every file it wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VALBEZA.XmcdDiff.DiffEngine
{
    internal interface IImageCache
    {
        /// <summary>
        /// Stores the image bytes in a file with the given extension and returns its URI.
        /// </summary>
        string StoreImage(byte[] image, string extension);
    }

    internal class TempImageCache : IImageCache, IDisposable
    {
        private List<string> _files = new List<string>();

        public string StoreImage(byte[] image, string extension)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            File.WriteAllBytes(path, image);
            lock (_files)
            {
                _files.Add(path);
            }
            return new Uri(path).AbsoluteUri;
        }

        public void Dispose()
        {
            lock (_files)
            {
                _files.ForEach(File.Delete);
                _files.Clear();
            }
        }
    }
}
