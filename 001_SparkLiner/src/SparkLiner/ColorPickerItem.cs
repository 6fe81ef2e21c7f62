using System;
using System.Drawing;
using System.Xml.Serialization;

namespace SparkLiner
{
    /// <summary>
    /// One entry of a workbook's 56-colour palette: its palette index (1 to 56, -1 for the
    /// automatic item) and its colour. Palette files hold these as XML, the colour written as
    /// Excel's colour value (red + green * 256 + blue * 65536).
    /// </summary>
    [Serializable]
    public class ColorPickerItem
    {
        private int colorIndex_;
        private Color color_;
        private string automaticText_;

        public ColorPickerItem()
        {
        }

        public ColorPickerItem(int colorIndex, Color color)
        {
            colorIndex_ = colorIndex;
            color_ = color;
        }

        internal static ColorPickerItem Automatic(string text)
        {
            ColorPickerItem item = new ColorPickerItem(-1, Color.Empty);
            item.automaticText_ = text;
            return item;
        }

        public int ColorIndex
        {
            get { return colorIndex_; }
            set { colorIndex_ = value; }
        }

        [XmlIgnore]
        public Color Color
        {
            get { return color_; }
            set { color_ = value; }
        }

        public int ColorValue
        {
            get { return ColorTranslator.ToOle(color_); }
            set { color_ = ColorTranslator.FromOle(value); }
        }

        /// <summary>
        /// The name of a known colour of that value, else its hexadecimal value; the automatic
        /// item is named by its text.
        /// </summary>
        [XmlIgnore]
        public string Name
        {
            get
            {
                if (colorIndex_ == -1)
                    return automaticText_;
                foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
                {
                    Color knownColor = Color.FromKnownColor(known);
                    if (!knownColor.IsSystemColor && knownColor.A == 255 && knownColor.ToArgb() == color_.ToArgb())
                        return knownColor.Name;
                }
                return ColorTranslator.ToHtml(Color.FromArgb(color_.ToArgb()));
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
