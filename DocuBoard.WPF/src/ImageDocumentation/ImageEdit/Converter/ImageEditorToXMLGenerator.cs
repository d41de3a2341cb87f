using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Line=System.Windows.Shapes.Line;

namespace DocuBoard.WPF.Views.ImageDocumentation.ImageEdit.Converter
{
	public class EditorPng
	{
		//Methoden zum Umwandeln von bzw. auf den Canvas in ein BitmapImage, von einem BitmapImage in ein Thumbnail, 
		//BitmapImage in Array und zuück

		public static BitmapImage CanvasToBitmapImage(Canvas canvas)
		{
			return CanvasToBitmapImage(canvas, 1d);
		}

		/// <summary>
		/// Scales so the longer side becomes maxSize; e.g. 640x480 with maxSize 64 gives scale 10,
		/// inverted to 0.1, so 64x48. maxSize of zero gives a zero factor.
		/// </summary>
		public static BitmapImage ImageToThumbnail(BitmapImage img, int maxSize)
		{
			double width = img.Width;
			double height = img.Height;

			double scale;

			if (width > height)
			{
				scale = width / maxSize;
			}
			else
			{
				scale = height / maxSize;
			}

			// Inverts the ratio because ScaleBitmapImage expects a multiplier, not a divisor.
			scale = 1.0 / scale;

			return ScaleBitmapImage(img, scale);
		}

		/// <summary>
		/// Die größe wird aus breite oder höhe ermittelt, das Bild wird an die größere von beiden
		/// als Referenz skaliert (zB max 64px von breite oder höhe)
		/// </summary>
		/// <param name="canvas">image canvas</param>
		/// <param name="maxSize">maximale größe des thumbnails</param>
		/// <returns>thumbnail bitmapimage</returns>
		public static BitmapImage CanvasToThumbnail(Canvas canvas, int maxSize)
		{
			double width = canvas.RenderSize.Width;
			double height = canvas.RenderSize.Height;

			double scale;

			if (width > height)
			{
				scale = width / maxSize;
			}
			else
			{
				scale = height / maxSize;
			}

			// Same longer-side rule as ImageToThumbnail, but the canvas is rendered at full size
			// first and only then shrunk.
			return CanvasToBitmapImage(canvas, 1/scale);
		}

		/// <summary>
		/// Wandelt den gegebenen Canvas in ein Bitmap Image um
		/// </summary>
		/// <param name="canvas">image canvas</param>
		/// <param name="scale">skalierung des bildes (image wird von canvas in scale grösse gerendert)</param>
		/// <returns>bitmap image</returns>
		public static BitmapImage CanvasToBitmapImage(Canvas canvas, double scale)
		{
			//Aus Canvas Breite und Höhe einen Rendertarget erstellen
			RenderTargetBitmap bitmap = new RenderTargetBitmap((int)canvas.RenderSize.Width,
															   (int)canvas.RenderSize.Height,
															   96,
															   96,
															   PixelFormats.Default);

			// The brush is drawn at the size of the descendant bounds, so content outside the
			// canvas's own render size is clipped by the target.
			Rect bounds = VisualTreeHelper.GetDescendantBounds(canvas);
			DrawingVisual visual = new DrawingVisual();

			//Den Rendertarget mit dem Inhalt des übergebenen Canvas füllen
			using (DrawingContext context = visual.RenderOpen())
			{
				var brush = new VisualBrush(canvas);
				context.DrawRectangle(brush, null, new Rect(new System.Windows.Point(), bounds.Size));
			}

			bitmap.Render(visual);

			// This encoder is never saved; the PNG written below comes from enc.
			BitmapEncoder encoder = new PngBitmapEncoder();
			encoder.Frames.Add(BitmapFrame.Create(bitmap));


			BitmapImage image = new BitmapImage();

			//renderTarget in byteArray umwandeln damit das Bild von TransformedBitmap verändert werden kann, das ein BitmapImage nicht unterstützt
			PngBitmapEncoder enc = new PngBitmapEncoder();
			enc.Frames.Add(BitmapFrame.Create(bitmap));


			using (System.IO.MemoryStream outputStream = new System.IO.MemoryStream())
			{
				enc.Save(outputStream);
				outputStream.Seek(0, System.IO.SeekOrigin.Begin);
				image.BeginInit();
				// OnLoad reads the stream during EndInit, so the copied stream does not need to
				// stay open afterwards.
				image.CacheOption = BitmapCacheOption.OnLoad;
				image.StreamSource = new System.IO.MemoryStream(outputStream.ToArray());
				image.EndInit();

			}

			//Den RenderTarget in ein BitmapImage konvertieren und diesen zum Speichern zurückgeben
			if (Math.Abs(scale - 1.0) < 0.001)
				return image;
			else
				return ScaleBitmapImage(image, scale);
		}

		/// <summary>
		/// Methdode zum Skalieren eines bereits gerenderten Bildes
		/// </summary>
		/// <param name="src">Quell image</param>
		/// <param name="scale">Größe, in der das Bild skaliert werden soll</param>
		/// <returns>Eine BitmapImage Objekt, in der skalierten Größe</returns>
		public static BitmapImage ScaleBitmapImage(BitmapImage src, double scale)
		{
			ScaleTransform scaleTransform = new ScaleTransform(scale, scale);

			// The WriteableBitmap captures the transformed pixels so they can be encoded as a new
			// frame.
			WriteableBitmap wb = new WriteableBitmap(new TransformedBitmap(src, scaleTransform));
			PngBitmapEncoder encoder = new PngBitmapEncoder();

			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			BitmapImage img = new BitmapImage();

			encoder.Frames.Add(BitmapFrame.Create(wb));
			
			encoder.Save(ms);
			ms.Position = 0;

			img.BeginInit();
			// The image reads from a copy of the bytes, so closing ms below does not affect it.
			img.StreamSource = new System.IO.MemoryStream(ms.ToArray());
			img.EndInit();
			ms.Close();
			return img;
		}

		/// <summary>
		/// wandelt ein bitmap in ein bitmapimage um
		/// </summary>
		/// <param name="bitmap">zu wandelndes bitmap</param>
		/// <returns>umgewandeltes bitmapimage</returns>
		public static BitmapImage BitmapToBitmapImage(System.Drawing.Bitmap bitmap)
		{
			//Memorystream und bitmap umwandeln
			byte[] byteImage;
			using (MemoryStream ms = new MemoryStream())
			{
				// ToArray still works after Close, so closing before reading the bytes is allowed.
				bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				ms.Close();
				byteImage = ms.ToArray();
			}
			

			//zurückgeben
			return Zenvirix.MVVM.Util.Util.Images.BitmapImageHelper.BytesToImage(byteImage);
		}

		/// <summary>
		/// wandelt ein bitmapimage in ein bitmap um
		/// </summary>
		/// <param name="img">zu wandelndes bitmapimage</param>
		/// <returns>umgewandeltes bitmap</returns>
		public static System.Drawing.Bitmap BitmapImageToBitmap(BitmapImage img)
		{
			//Memorystream und bitmap umwandeln
			System.Drawing.Bitmap bitmap;
			// System.Drawing.Bitmap normally needs its source stream open for its lifetime; here
			// the pixels are copied into a new bitmap, so the stream can be disposed afterwards.
			using (MemoryStream ms = new MemoryStream(Zenvirix.MVVM.Util.Util.Images.BitmapImageHelper.BitmapImageToArray(img)))
			{
				using (System.Drawing.Bitmap tmp = new System.Drawing.Bitmap(ms))
					bitmap = new System.Drawing.Bitmap(tmp);
			}
			//zurückgeben
			return bitmap;
		}
	}

	/// <summary>
	/// Komplexer Konverter für das speichern bzw laden eines images
	/// </summary>
	public class ImageConverter : System.Windows.Data.IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter,
		System.Globalization.CultureInfo culture)
		{
			//Umwandeln des bilder array in besonderes image
			return Zenvirix.MVVM.Util.Util.Images.BitmapImageHelper.BytesToImage((byte[])value);
		}
		public object ConvertBack(object value, Type targetType,
		   object parameter, System.Globalization.CultureInfo culture)
		{
			//Umwandeln des besonderen image in array
			return Zenvirix.MVVM.Util.Util.Images.BitmapImageHelper.BitmapImageToArray((BitmapImage)value);
		}
	}
	/// <summary>
	/// Konvertierung von float to Prozentwert
	/// </summary>
	public class FloatToPercentConverter: System.Windows.Data.IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter,
		System.Globalization.CultureInfo culture)
		{
			// Truncates rather than rounds: 0.256f becomes 25.
			return (int)((float)value * 100);
		}

		public object ConvertBack(object value, Type targetType,
			object parameter, System.Globalization.CultureInfo culture)
		{
			// Reverses Convert: 25 becomes 0.25f. The value must be a boxed int.
			return (int)value / 100f;
		}
	}

	/// <summary>
	/// Konvertierung von Line zu Bool
	/// </summary>
	class LineToBoolConverter : System.Windows.Data.IValueConverter
	{
		/// <summary>
		/// The value is compared to the LineVersions parameter by name; a match gives false.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			//Wenn Line ist von der uebergebenen Version = false ansonsten true
			return !value.ToString().Equals(((WPF.Views.ImageDocumentation.PaintElements.LineVersions) parameter).ToString());
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Returns the parameter's name regardless of the bound value.
			return ((WPF.Views.ImageDocumentation.PaintElements.LineVersions)parameter).ToString();
		}
	}
	/// <summary>
	/// Konvertierung von Triangle zu Bool
	/// </summary>
	public class TriangleToBoolConverter : System.Windows.Data.IValueConverter
	{
		/// <summary>
		/// Same name comparison as LineToBoolConverter, but with TriangleVersions.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			//Wenn Triangle ist von der uebergebenen Version = false ansonsten true
			return !value.ToString().Equals(((WPF.Views.ImageDocumentation.PaintElements.TriangleVersions)parameter).ToString());
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return ((WPF.Views.ImageDocumentation.PaintElements.TriangleVersions)parameter).ToString();
		}
	}
}
