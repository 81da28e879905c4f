using System;
using System.Drawing;
using System.IO;

namespace Valrovio.Biometric
{
	public static class SampleConvertor
	{
		/// <summary>
		/// The image of a reader sample; null for no sample or one that is not an image.
		/// </summary>
		public static Bitmap ConvertToBitmap(byte[] sample)
		{
			if (sample == null)
				return null;
			try
			{
				using (MemoryStream stream = new MemoryStream(sample))
				using (Image image = Image.FromStream(stream))
					return new Bitmap(image);
			}
			catch (ArgumentException)
			{
				return null;
			}
		}
	}
}
