using Bradefen.Core.IO;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Bradefen.Controls.Extensions
{
	/// <summary>
	/// Provides extension methods for images.
	/// </summary>
	public static class ImageExtensions
	{
		/// <summary>
		/// Converts the image to a byte array.
		/// </summary>
		/// <param name="image">The image to convert.</param>
		/// <returns>Null if image is null or the saving failed, otherwise a byte array.</returns>
		public static byte[] ToByteArray(this Image image)
		{
			if (image == null)
			{
				return null;
			}

			// The source image is disposed here, so callers must not use it after conversion.
			using (image)
			{
				using (var memoryStream = new TempFileStream())
				{
					if (!SaveImageToStream(image, memoryStream))
					{
						return null;
					}

					// The bytes are always JPEG; null is returned when no JPEG encoder is found.
					return memoryStream.ToArray();
				}
			}
		}
		
		/// <summary>
		/// Resizes an image to the specified width and height, while maintaining the aspect ratio.
		/// </summary>
		/// <param name="image">The image to be resized.</param>
		/// <param name="newWidth">The desired width of the resized image. If not provided, it defaults to the original image width.</param>
		/// <param name="newHeight">The desired height of the resized image. If not provided, it defaults to the original image height.</param>
		/// <param name="maxSizeInBytes">The maximum allowed size of the resized image in bytes.</param>
		/// <returns>The resized image.</returns>
		public static Image ResizeImage(this Image image, int? newWidth, int? newHeight, long? maxSizeInBytes)
		{
			if (image == null)
			{
				return null;
			}

			// A missing side takes the source size, so passing only a width still bounds the
			// result by the original height.
			int width = newWidth ?? image.Width;
			int height = newHeight ?? image.Height;

			Size adjustedSize = GetSizeAdjustedToAspectRatio(image.Width, image.Height, width, height);

			// Resizing happens only when a side was requested; with neither, only the byte limit
			// can shrink the image.
			if (newHeight.HasValue || newWidth.HasValue)
			{
				image = ResizeImageKeepAspectRatio(image, adjustedSize.Width, adjustedSize.Height);
			}

			// The byte limit is applied after the dimension resize, to the already resized image.
			return maxSizeInBytes.HasValue ? ResizeImageWithScaling(image, maxSizeInBytes.Value) : image;
		}

		/// <summary>
		/// Converts an image to BMP format.
		/// </summary>
		/// <param name="image">The image to convert.</param>
		/// <returns>The byte array containing the image in BMP format. Returns null if the input image is null.</returns>
		public static byte[] ConvertImageToBMPFormat(this Image image)
		{
			if (image == null)
			{
				return null;
			}

			byte[] arrImage = null;

			using (MemoryStream ms = new MemoryStream())
			{
				image.Save(ms, ImageFormat.Bmp);
				arrImage = ms.ToArray();
			}

			return arrImage;
		}

		/// <summary>
		/// The method resizes an image with the specified width and height.
		/// This change may result in skewed images.
		/// </summary>
		/// <param name="image">The image to be resized.</param>
		/// <param name="width">The width of the resized image.</param>
		/// <param name="height">The height of the resized image.</param>
		private static Image ResizeImage(Image image, int width, int height)
		{
			if (image == null)
			{
				return null;
			}

			Rectangle destRect = new Rectangle(0, 0, width, height);
			// 24 bpp has no alpha channel, so transparency is lost in the output.
			Bitmap destImage = new Bitmap(width, height, PixelFormat.Format24bppRgb);

			destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

			using (Graphics gfx = Graphics.FromImage(destImage))
			{
				gfx.CompositingMode = CompositingMode.SourceCopy;
				gfx.CompositingQuality = CompositingQuality.HighQuality;
				gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
				gfx.SmoothingMode = SmoothingMode.HighQuality;
				gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;

				using (ImageAttributes wrapMode = new ImageAttributes())
				{
					// Flipped tiling stops edge pixels from blending with transparent black during
					// bicubic sampling.
					wrapMode.SetWrapMode(WrapMode.TileFlipXY);
					gfx.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
				}
			}

			return destImage;
		}

		/// <summary>
		/// Resize an Image without distortion
		/// </summary>
		/// <param name="image">The image to be resized.</param>
		/// <param name="width">The width of the resized image (or 0).</param>
		/// <param name="height">The height of the resized image (or 0).</param>
		private static Image ResizeImageKeepAspectRatio(Image image, int width, int height)
		{
			if (image == null)
			{
				return null;
			}

			int sourceWidth = image.Width;
			int sourceHeight = image.Height;

			int sourceX = 0;
			int sourceY = 0;
			int destX = 0;
			int destY = 0;

			float nPercent;
			// The smaller ratio wins so the whole source fits; e.g. 400x200 into 100x100 gives
			// ratios 0.25 and 0.5, so 0.25 and a 100x50 image offset 25 down.
			float nPercentW = ((float)width / (float)sourceWidth);
			float nPercentH = ((float)height / (float)sourceHeight);
			if (nPercentH < nPercentW)
			{
				nPercent = nPercentH;
				// Convert.ToInt16 throws for offsets beyond the Int16 range.
				destX = Convert.ToInt16((width - (sourceWidth * nPercent)) / 2);
			}
			else
			{
				nPercent = nPercentW;
				destY = Convert.ToInt16((height - (sourceHeight * nPercent)) / 2);
			}

			int destWidth = (int)Math.Ceiling(sourceWidth * nPercent);
			int destHeight = (int)Math.Ceiling(sourceHeight * nPercent);

			Bitmap resizedImage = new Bitmap(width, height, PixelFormat.Format24bppRgb);

			resizedImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

			using (Graphics gfx = Graphics.FromImage(resizedImage))
			{
				// Areas not covered by the scaled image stay red as letterbox bars.
				gfx.Clear(Color.Red);
				gfx.CompositingMode = CompositingMode.SourceCopy;
				gfx.CompositingQuality = CompositingQuality.HighQuality;
				gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
				gfx.SmoothingMode = SmoothingMode.HighQuality;
				gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;

				using (var attributes = new ImageAttributes())
				{
					attributes.SetWrapMode(WrapMode.TileFlipXY);
					gfx.DrawImage(image, new Rectangle(destX, destY, destWidth, destHeight), sourceX, sourceY, sourceWidth, sourceHeight, GraphicsUnit.Pixel, attributes);
				}
			}

			return resizedImage;
		}

		/// <summary>
		/// Resizes the image size by the scale factor required to match maximum size.
		/// </summary>
		/// <param name="image">The image to be resized.</param>
		/// <param name="maxSizeInBytes">Maximum size in bytes.</param>
		/// <returns>The resized image.</returns>
		private static Image ResizeImageWithScaling(Image image, long maxSizeInBytes)
		{
			if (image == null)
			{
				return null;
			}

			using (var memoryStream = new TempFileStream())
			{
				if (!SaveImageToStream(image, memoryStream))
				{
					return image;
				}

				// Each pass scales by the square root of the size ratio because JPEG size grows
				// roughly with area; e.g. 400 KB against a 100 KB limit scales by 0.5.
				while (memoryStream.Length > maxSizeInBytes)
				{
					double scale = Math.Sqrt((double)maxSizeInBytes / memoryStream.Length);

					// The stream is cleared so the next save measures only the new image.
					memoryStream.SetLength(0);

					image = ScaleImage(image, scale);

					// If re-encoding fails the last scaled image is returned even though it may
					// still exceed the limit.
					if (!SaveImageToStream(image, memoryStream))
					{
						return image;
					}
				}

				return image;
			}
		}

		/// <summary>
		/// Always encodes as JPEG regardless of the source format.
		/// </summary>
		private static bool SaveImageToStream(Image image, Stream memoryStream)
		{
			try
			{
				image.Save(memoryStream, ImageFormat.Jpeg);
				return true;
			}
			catch (ArgumentNullException)
			{
				//https://stackoverflow.com/a/8720170/1428024

				// the Save method throws an ArgumentNullException when it cannot find 
				// a suitable image encoder for the specified image format

				return false;
			}
		}

		/// <summary>
		/// Scales the image by the specifified factor.
		/// </summary>
		/// <param name="image">The image which should be scaled.</param>
		/// <param name="scale">The scale factor.</param>
		/// <returns>The resized image.</returns>
		private static Image ScaleImage(Image image, double scale)
		{
			// Truncation toward zero can produce a zero side for very small scales.
			var newWidth = (int)(image.Width * scale);
			var newHeight = (int)(image.Height * scale);
			return ResizeImage(image, newWidth, newHeight);
		}

		/// <summary>
		/// Gets the size of the image adjusted to aspect ratio of the source image.
		/// </summary>
		/// <param name="sourceWidth">Width of the source image.</param>
		/// <param name="sourceHeight">Height of the source image.</param>
		/// <param name="destinationWidth">Width of the desination image.</param>
		/// <param name="destinationHeight">Height of the desination image.</param>
		/// <returns>Size of the resized image.</returns>
		private static Size GetSizeAdjustedToAspectRatio(int sourceWidth, int sourceHeight, int destinationWidth, int destinationHeight)
		{
			// Square images take the portrait branch.
			bool isLandscape = sourceWidth > sourceHeight;

			int width;
			int height;

			if (isLandscape)
			{
				width = destinationWidth * sourceHeight / sourceWidth;
				height = destinationWidth;

				if (width > destinationHeight)
				{
					height = destinationHeight * sourceWidth / sourceHeight;
					width = destinationHeight;
				}
			}
			else
			{
				height = destinationHeight * sourceWidth / sourceHeight;
				width = destinationHeight;

				if (height > destinationWidth)
				{
					width = destinationWidth * sourceHeight / sourceWidth;
					height = destinationWidth;
				}
			}

			// Width and height are passed swapped into the Size, so the computation above works in
			// swapped axes.
			return new Size(height, width);
		}
	}
}
