// Replacement for the UnhandledExceptionManager library, which no registry serves: it shows an
// error in a Windows Forms window with three texts (what happened, how the user is affected, what
// the user can do) and returns the button pressed; AddHandler routes unhandled exceptions there.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace UnhandledExceptionManager
{
    public class UnhandledExceptionManager
    {
        public static string SendMailTo { get; set; }

        /// <summary>Shows unhandled exceptions of the Windows Forms thread and the domain.</summary>
        public static void AddHandler(bool blnConsoleApp)
        {
            if (!blnConsoleApp)
            {
                System.Windows.Forms.Application.ThreadException -= ThreadExceptionHandler;
                System.Windows.Forms.Application.ThreadException += ThreadExceptionHandler;
            }
            AppDomain.CurrentDomain.UnhandledException -= UnhandledExceptionHandler;
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;
        }

        private static void ThreadExceptionHandler(object sender, ThreadExceptionEventArgs e)
        {
            Show(e.Exception);
        }

        private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            Show(e.ExceptionObject as Exception);
        }

        private static void Show(Exception ex)
        {
            HandledExceptionManager.ShowDialog(ex == null ? "An unknown error occurred." : ex.Message,
                "The action you requested was not performed.",
                SendMailTo == null ? "Try again." : "Try again, or report the error to " + SendMailTo + ".");
        }
    }

    public class HandledExceptionManager
    {
        public enum UserErrorDefaultButton
        {
            Default = 0,
            Button1 = 1,
            Button2 = 2,
            Button3 = 3
        }

        public static string SendMailTo { get; set; }

        public static DialogResult ShowDialog(string whatHappened, string howUserAffected, string whatUserCanDo)
        {
            return MessageBox(whatHappened, howUserAffected, whatUserCanDo, MessageBoxButtons.OK, MessageBoxIcon.Warning, UserErrorDefaultButton.Default);
        }

        public static DialogResult MessageBox(string whatHappened, string howUserAffected, string whatUserCanDo,
            MessageBoxButtons buttons, MessageBoxIcon icon, UserErrorDefaultButton defaultButton)
        {
            using (Form form = new Form())
            {
                form.Text = icon == MessageBoxIcon.Error ? "Error" : "Warning";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ClientSize = new Size(400, 204);
                form.MinimizeBox = form.MaximizeBox = false;

                string[] headings = { "What happened", "How this will affect you", "What you can do about it" };
                string[] texts = { whatHappened, howUserAffected, whatUserCanDo };
                for (int i = 0; i != 3; i++)
                {
                    form.Controls.Add(new Label { Text = headings[i], Font = new System.Drawing.Font(form.Font, FontStyle.Bold), Bounds = new Rectangle(8, 8 + i * 56, 384, 16) });
                    form.Controls.Add(new Label { Name = "text" + i, Text = texts[i], Bounds = new Rectangle(8, 26 + i * 56, 384, 34) });
                }

                DialogResult[] results = buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                    : buttons == MessageBoxButtons.YesNoCancel ? new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.RetryCancel ? new[] { DialogResult.Retry, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.AbortRetryIgnore ? new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }
                    : new[] { DialogResult.OK };
                for (int i = 0; i != results.Length; i++)
                {
                    Button button = new Button { Text = results[i].ToString(), DialogResult = results[i], Bounds = new Rectangle(400 - (results.Length - i) * 88, 174, 80, 24) };
                    form.Controls.Add(button);
                    if (i == Math.Max(0, (int)defaultButton - 1))
                        form.AcceptButton = button;
                }
                return form.ShowDialog();
            }
        }
    }
}
