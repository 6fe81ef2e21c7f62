// Replacement for the Pabo.MozBar control library, which no registry serves: a pane holding a list
// of selectable items with an image and a text. Clicking an item selects it and raises
// ItemSelected; double-clicking raises ItemDoubleClick.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pabo.MozBar
{
    public enum MozTextAlign
    {
        Bottom,
        Right,
        Top,
        Left
    }

    public class MozItemEventArgs : EventArgs
    {
        public MozItemEventArgs(MozItem item)
        {
            MozItem = item;
        }

        public MozItem MozItem { get; private set; }
    }

    public class MozItemClickEventArgs : MozItemEventArgs
    {
        public MozItemClickEventArgs(MozItem item) : base(item)
        {
        }
    }

    public delegate void MozItemEventHandler(object sender, MozItemEventArgs e);

    public delegate void MozItemClickEventHandler(object sender, MozItemClickEventArgs e);

    /// <summary>The image indexes into the pane's ImageList, or the images themselves, per state.</summary>
    public class ImageCollection
    {
        public int Focus { get; set; }
        public int Normal { get; set; }
        public int Selected { get; set; }
        public Image FocusImage { get; set; }
        public Image NormalImage { get; set; }
        public Image SelectedImage { get; set; }
    }

    public class MozItem : Control
    {
        public MozItem()
        {
            Images = new ImageCollection();
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }

        public ImageCollection Images { get; private set; }

        public MozTextAlign TextAlign { get; set; }

        internal bool IsSelected { get; set; }

        private MozPane Pane
        {
            get { return Parent as MozPane; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Pane != null)
                Pane.SelectItem(Pane.Items.IndexOf(this));
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Pane != null)
                Pane.OnItemDoubleClick(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = IsSelected ? Images.SelectedImage : Images.NormalImage;
            int index = IsSelected ? Images.Selected : Images.Normal;
            if (image == null && Pane != null && Pane.ImageList != null && index >= 0 && index < Pane.ImageList.Images.Count)
                image = Pane.ImageList.Images[index];
            if (IsSelected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, ClientRectangle);
            if (image != null)
                e.Graphics.DrawImage(image, 2, (Height - image.Height) / 2);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(24, 0, Width - 24, Height),
                IsSelected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    public class MozItemCollection : IEnumerable
    {
        private readonly MozPane pane_;
        private readonly ArrayList items_ = new ArrayList();

        internal MozItemCollection(MozPane pane)
        {
            pane_ = pane;
        }

        public int Count
        {
            get { return items_.Count; }
        }

        public MozItem this[int index]
        {
            get { return (MozItem)items_[index]; }
        }

        public int IndexOf(MozItem item)
        {
            return items_.IndexOf(item);
        }

        public void AddRange(MozItem[] items)
        {
            foreach (MozItem item in items)
            {
                items_.Add(item);
                pane_.Controls.Add(item);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items_.GetEnumerator();
        }
    }

    public class MozPane : Panel, ISupportInitialize
    {
        public MozPane()
        {
            Items = new MozItemCollection(this);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
        }

        public event MozItemEventHandler ItemSelected;

        public event MozItemClickEventHandler ItemDoubleClick;

        public MozItemCollection Items { get; private set; }

        public ImageList ImageList { get; set; }

        /// <summary>Selects the item at index and raises ItemSelected.</summary>
        public void SelectItem(int index)
        {
            if (index < 0 || index >= Items.Count)
                return;
            foreach (MozItem item in Items)
            {
                item.IsSelected = item == Items[index];
                item.Invalidate();
            }
            if (ItemSelected != null)
                ItemSelected(this, new MozItemEventArgs(Items[index]));
        }

        internal void OnItemDoubleClick(MozItem item)
        {
            if (ItemDoubleClick != null)
                ItemDoubleClick(this, new MozItemClickEventArgs(item));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
