/*
 * Presents a raw native window handle as the IWin32Window that Windows Forms accepts, for example
 * as the owner of a dialog.
 */
using System;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;
using Extensibility;
using System.Windows.Forms;
using Office = Microsoft.Office.Core;

namespace SparkLiner
{
    public class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        private IntPtr hwnd_;

        public WindowWrapper(IntPtr hwnd)
        {
            hwnd_ = hwnd;
        }

        public IntPtr Handle
        {
            get
            { return hwnd_; }
        }
    }
}
