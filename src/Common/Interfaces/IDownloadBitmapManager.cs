/*
 * A list of bitmaps that can fill itself by downloading them.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Common.Interfaces
{
	public interface IDownloadBitmapManager : IList<Bitmap>
	{
		void DownloadBitmaps();
	}
}
