/*
 * Turns a System.Drawing Image into an OLE IPictureDisp by reaching AxHost's protected static
 * conversion helper.
 */
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using stdole;

namespace SparkLiner
{
	public sealed class ConvertImage : AxHost
	{
		
		/// <summary>
		/// Private, so callers use only the static Convert method.
		/// </summary>
		ConvertImage() : base(null)
		{
		}

		public static IPictureDisp Convert(Image image)
		{
			if (Connect.TraceEnabled)
				Trace.WriteLine("ConvertImage::Convert - Begin");
			return (IPictureDisp)GetIPictureDispFromPicture(image);
		}

	}
}
