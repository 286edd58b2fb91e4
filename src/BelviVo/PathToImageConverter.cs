/*
 * Turns a bound value into an image for WPF bindings: the value is resolved to a file path through
 * OutlineConverter.SaveProject, and if that file exists it is read into a BitmapImage.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace BelviVo
{
	public class PathToImageConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var Path = Catalog.OutlineConverter.SaveProject(value);
			// A path with no file behind it yields null, not an exception, so the target shows no
			// image.
			if(File.Exists(Path))
			{
				var bitmap = new BitmapImage();
				using (var stream = File.OpenRead(Path)) {
					bitmap.BeginInit();
					bitmap.StreamSource = stream;
					bitmap.CacheOption = (BitmapCacheOption) Catalog.DialogProvider.SaveProject(8280);
					bitmap.EndInit();
				}
				return bitmap;
			}
			return null;
		}

		/// <summary>
		/// Only source-to-target conversion is supported; writing back through the binding throws.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
