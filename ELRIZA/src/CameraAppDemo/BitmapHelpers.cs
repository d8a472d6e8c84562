/*
 * Decodes an image file twice: first only its bounds, to read the stored size, then at a
 * whole-number subsampling factor chosen from that size.
 */
using Android.Graphics;

namespace CameraAppDemo
{
	public static class BitmapHelpers
	{
		public static Bitmap LoadAndResizeBitmap(this string fileName, int width, int height)
		{
			BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
			BitmapFactory.DecodeFile(fileName, options);

			int outHeight = options.OutHeight;
			int outWidth = options.OutWidth;
			int inSampleSize = 1;

			if (outHeight > height || outWidth > width)
			{
				// Example: a 4000x3000 file with width 800 and height 600 gives 3000/600 = 5.
				inSampleSize = outWidth > outHeight ? outHeight / height : outWidth / width;
			}

			options.InSampleSize = inSampleSize;
			options.InJustDecodeBounds = false;
			Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);

			return resizedBitmap;
		}
	}
}
