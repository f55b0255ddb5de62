using System;
using System.Windows.Forms;

namespace FormHelpers
{
    /// <summary>
    /// Changes the controls of a form from a worker thread: each call runs on the control's own
    /// thread, and does nothing once the control or its form has been closed.
    /// </summary>
    public static class ControlHelper
    {
        public static void SetEnabled(Button button, bool enabled)
        {
            Run(button, delegate { button.Enabled = enabled; });
        }

        public static void SetMaximum(ProgressBar progressBar, int maximum)
        {
            Run(progressBar, delegate { progressBar.Maximum = maximum; });
        }

        public static void StepProgressBar(ProgressBar progressBar)
        {
            Run(progressBar, progressBar.PerformStep);
        }

        public static void CloseForm(Form form)
        {
            Run(form, form.Close);
        }

        // The browser need not be on the form; the form's thread navigates it.
        public static void NavigateToUrl(Form owner, WebBrowser browser, string url)
        {
            Run(owner, delegate { browser.Navigate(url); });
        }

        private static void Run(Control control, MethodInvoker action)
        {
            try
            {
                if (control.InvokeRequired)
                    control.Invoke(action);
                else if (!control.IsDisposed)
                    action();
            }
            catch (InvalidOperationException)
            {
                // The control's window is gone (closed or disposed): there is nothing to change.
            }
        }
    }
}
