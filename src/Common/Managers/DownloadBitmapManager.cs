/*
 * Holds a fixed list of bitmap URLs, loads them in the background and exposes the results as a
 * read-only indexed list. The constructor creates one bitmap slot and one unsignaled
 * ManualResetEvent per URL. DownloadBitmaps then runs a single thread-pool work item that fetches
 * the URLs one after another, storing each result before signaling that slot's event. The indexer
 * blocks on the slot's event for up to loadTimeout, so readers can start before loading ends.
 * Until DownloadBitmaps is called, the indexer only returns null after timing out; every other
 * list operation, including enumeration, throws NotSupportedException.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using Common.Interfaces;
using log4net;

#endregion

namespace Common.Managers
{
    public class DownloadBitmapManager : IDownloadBitmapManager
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each event is set only after the matching bitmaps entry has been written, so a reader
        /// that gets past the wait reads the stored value.
        /// </summary>
        private readonly ManualResetEvent[] bitmapLoad;
        private readonly IEnumerable<string> bitmapUrls;
        private readonly Bitmap[] bitmaps;
        private readonly TimeSpan loadTimeout;
        private readonly IHttpWebRequestFactory httpWebRequestFactory;

        public Bitmap this[int index]
        {
            get
            {
                if (index < 0 || index >= bitmaps.Length)
                {
                    throw new ArgumentOutOfRangeException("index");
                }

                // The wait starts fresh with each call and the loads run in order, so index 3 is
                // ready only after slots 0 to 2. With the default 5 seconds, a slow earlier URL
                // can make a later read time out and return null. A failed download also returns
                // null, but at once, because its event is still set.
                if (!bitmapLoad[index].WaitOne(this.loadTimeout))
                {
                    return null;
                }

                return bitmaps[index];
            }
        }

        public int Count
        {
            // This is the number of URLs known at construction, not the number loaded. Use a for
            // loop over Count, since foreach throws.
            get { return bitmaps.Length; }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public DownloadBitmapManager(IEnumerable<string> bitmapUrls)
            : this(
                bitmapUrls,
                new HttpWebRequestFactory(),
                TimeSpan.FromSeconds(5))
        {
        }

        public DownloadBitmapManager(params string[] bitmapUrls)
            : this(
                bitmapUrls.AsEnumerable(),
                new HttpWebRequestFactory(),
                TimeSpan.FromSeconds(5))
        {
        }

        public DownloadBitmapManager(
            IEnumerable<string> bitmapUrls,
            IHttpWebRequestFactory httpWebRequestFactory,
            TimeSpan loadTimeout)
        {
            this.bitmapUrls = bitmapUrls;
            this.httpWebRequestFactory = httpWebRequestFactory;
            this.loadTimeout = loadTimeout;

            // Slots follow the enumeration order of bitmapUrls, which the worker repeats when it
            // fills them by index.
            bitmaps = new Bitmap[bitmapUrls.Count()];

            bitmapLoad = new ManualResetEvent[bitmapUrls.Count()];
            for (var i = 0; i < bitmaps.Length; i++)
            {
                bitmapLoad[i] = new ManualResetEvent(false);
            }
        }

        public void DownloadBitmaps()
        {
            ThreadPool.QueueUserWorkItem(
                _ =>
                {
                    var index = 0;
                    foreach (var bitmapUrl in bitmapUrls)
                    {
                        bitmaps[index] = DownloadBitmap(bitmapUrl);
                        // The event is set even when DownloadBitmap returned null, so readers do
                        // not wait out the full timeout for a failed URL.
                        bitmapLoad[index++].Set();
                    }

                    log.Debug("Downloading bitmaps is complete");
                });
        }

        private Bitmap DownloadBitmap(string bitmapUrl)
        {
            Bitmap bitmap = null;
            try
            {
                // A failed request or response is caught by the outer handler. A body that is not
                // a decodable image raises ArgumentException in the Bitmap constructor and is
                // caught inside. Either way the result is null and the worker loop goes on.
                using (var response = httpWebRequestFactory.WebRequestCreate(bitmapUrl).GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        try
                        {
                            bitmap = new Bitmap(stream);
                            log.Debug("Download bitmap from '" + bitmapUrl + "'");
                        }
                        catch (ArgumentException e)
                        {
                            log.Warn(
                                "'" + bitmapUrl +
                                "' doesn't contain image data or is null or contains " +
                                "a PNG image file with a single dimension greater than 65.535 pixels", e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Warn("Cannot download bitmap from '" + bitmapUrl + "'", ex);
            }

            return bitmap;
        }

        #region ICollection implementation

        void ICollection<Bitmap>.Add(Bitmap bitmap)
        {
            throw new NotSupportedException();
        }

        void ICollection<Bitmap>.Clear()
        {
            throw new NotSupportedException();
        }

        bool ICollection<Bitmap>.Contains(Bitmap bitmap)
        {
            throw new NotSupportedException();
        }

        void ICollection<Bitmap>.CopyTo(Bitmap[] bitmaps, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        bool ICollection<Bitmap>.Remove(Bitmap bitmap)
        {
            throw new NotSupportedException();
        }

        IEnumerator<Bitmap> IEnumerable<Bitmap>.GetEnumerator()
        {
            throw new NotSupportedException();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IList implementation

        Bitmap IList<Bitmap>.this[int index]
        {
            get { return this[index]; }
            set { throw new NotSupportedException(); }
        }

        int IList<Bitmap>.IndexOf(Bitmap bitmap)
        {
            throw new NotSupportedException();
        }

        void IList<Bitmap>.Insert(int index, Bitmap bitmap)
        {
            throw new NotSupportedException();
        }

        void IList<Bitmap>.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
