using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.IO;

namespace ELRIZA
{
	public static class BitmapHelpers
	{
		/// <summary>
		/// Scales the longer side to maxSize and the other side by the aspect ratio, e.g. 4000x3000
		/// with maxSize 800 gives 800x600. The full-size bitmap is decoded first.
		/// </summary>
		public static Bitmap getResizedBitmap(string fileName, int maxSize)
		{
			Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName);
			
			int width = resizedBitmap.Width;
			int height = resizedBitmap.Height;
			
			float bitmapRatio = (float)width / (float) height;
			// A square image (ratio exactly 1) takes the else branch, so both sides become
			// maxSize.
			if (bitmapRatio > 1) {
				width = maxSize;
				height = (int) (width / bitmapRatio);
			} else {
				height = maxSize;
				width = (int) (height * bitmapRatio);
			}
			return Bitmap.CreateScaledBitmap(resizedBitmap, width, height, true);
		}
		
		/// <summary>
		/// Extension on a file path. InSampleSize is an integer divisor, so the result is only
		/// roughly width x height, never upscaled.
		/// </summary>
		public static Bitmap LoadAndResizeBitmap(this string fileName, int width, int height)
		{
			
			// First we get the the dimensions of the file on disk
			BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
			BitmapFactory.DecodeFile(fileName, options);

			// Next we calculate the ratio that we need to resize the image by
			// in order to fit the requested dimensions.
			
			int outHeight = options.OutHeight;
			int outWidth = options.OutWidth;
			int inSampleSize = 1;
			if(outHeight > height || outWidth > width)
			{
				
				// Divides the shorter side by its requested size, e.g. 4000x3000 into 800x600
				// gives 3000/600 = 5. If the division yields 0, BitmapFactory treats values below
				// 1 as 1.
				inSampleSize = outWidth > outHeight 
					? outHeight / height 
						: outWidth / width;
			}
			
			// Now we will load the image and have BitmapFactory resize it for us.
			options.InSampleSize = inSampleSize;
			// Must be reset, or the second decode would again return only bounds and no bitmap.
			options.InJustDecodeBounds = false;
			Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);
			
			return resizedBitmap;
		}
	}
}
