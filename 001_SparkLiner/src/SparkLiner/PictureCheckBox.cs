/*
 * A PictureBox that acts as a check box, or, with RadioButton set, as one of a group of
 * PictureCheckBox controls sharing the same parent. The checked state lives in value_. While it is
 * set, OnPaint draws a border rectangle inside the picture with penBorder_. Clicks either toggle
 * the state or, in radio mode, set it and clear it on the sibling controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SparkLiner
{
    public class PictureCheckBox : PictureBox
    {
        bool value_ = false;
        /// <summary>
        /// Created in the constructor and disposed in Dispose. The SelectedItemRectangleColor
        /// setter changes its color, so that setter needs the constructor to have run.
        /// </summary>
        Pen penBorder_;
        bool radioButton = false;
        Color selectedItemRectangleColor;

        [Category("Behavior"),
        Description("Control behaves like a radion button."),
        Browsable(true)]
        public bool RadioButton
        {
            get { return radioButton; }
            set { radioButton = value; }
        }

        [ Category("Appearance"),
        Description("Color of the check rectangle."),
        Browsable(true)]
        public Color SelectedItemRectangleColor
        {
            get { return selectedItemRectangleColor; }
            set 
            { 
                selectedItemRectangleColor = value; 
                penBorder_.Color = value;
            }
        }

        

        /// <summary>
        /// Setting Value does not repaint the control or clear its siblings; only a click does.
        /// </summary>
        public bool Value
        {
            get { return value_; }
            set { value_ = value; }
        }

        public PictureCheckBox()
            : base()
        {
            // The 2-pixel width matches the 2-pixel inset used in OnPaint.
            penBorder_ = new Pen(SystemColors.ControlDarkDark, 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                penBorder_.Dispose();
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Needs a non-null Parent. It clears the state of every other PictureCheckBox among the
        /// parent's direct children without checking their RadioButton setting, then invalidates
        /// each one so it redraws without the rectangle.
        /// </summary>
        public void ResetSiblingControls()
        {
            foreach (object control in Parent.Controls)
            {
                if (control is PictureCheckBox)
                {
                    // skip 'this' object
                    if (control == this)
                        continue;
                    // reset 
                    ((PictureCheckBox)control).value_ = false;
                    // update
                    ((PictureCheckBox)control).Invalidate();
                }
            }
        }
        /// <summary>
        /// For a 40×30 client area the rectangle is drawn at (2,2) with a size of 36×26.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!value_) // the check rectangle is drawn only when checked.
                return;

            // The rectangle is inset from the whole control, also when only a part of it is
            // repainted.
            e.Graphics.DrawRectangle(penBorder_, new Rectangle(ClientRectangle.X + 2, ClientRectangle.Y + 2, ClientRectangle.Width - 4, ClientRectangle.Height - 4));
        } 
        protected override void OnClick(EventArgs e)
        {
            // In radio mode, clicking a box that is already checked leaves it checked. Otherwise
            // each click flips the state.
            if (radioButton)
            {
                value_ = true;
                Invalidate();
                ResetSiblingControls();
            }
            else
            {
                value_ = !value_;
                Invalidate();
            }

            // Runs after the state change, so Click handlers already see the new Value.
            base.OnClick(e);
        }
    }
}
