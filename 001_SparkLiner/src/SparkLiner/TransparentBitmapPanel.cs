using System.Drawing;
using System.Windows.Forms;

namespace SparkLiner
{
    /// <summary>
    /// Panel that draws Image with the bitmap's background colour (its lower-left pixel) made
    /// transparent, centred when CenterBitmap is set.
    /// </summary>
    public class TransparentBitmapPanel : Panel
    {
        private Image image_;
        private bool centerBitmap_ = false;

        public Image Image
        {
            get { return image_; }
            set { image_ = value; Invalidate(); }
        }

        public bool CenterBitmap
        {
            get { return centerBitmap_; }
            set { centerBitmap_ = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image_ == null)
                return;
            using (Bitmap bitmap = new Bitmap(image_))
            {
                bitmap.MakeTransparent();
                Point location = centerBitmap_ ? new Point((Width - bitmap.Width) / 2, (Height - bitmap.Height) / 2) : Point.Empty;
                e.Graphics.DrawImage(bitmap, location);
            }
        }
    }
}
