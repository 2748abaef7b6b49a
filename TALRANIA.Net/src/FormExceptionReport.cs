using System;
using System.Windows.Forms;

namespace TALRANIA.Net
{
    /// <summary>
    /// Shows an error caught by the program's main loop to the user.
    /// </summary>
    public static class FormExceptionReport
    {
        /// <summary>
        /// Returns true when the error was shown; false (nothing shown) lets the caller log it.
        /// </summary>
        public static bool Execute(string title, Exception exc)
        {
            if (exc == null)
                return false;
            try
            {
                MessageBox.Show(exc.Message + Environment.NewLine + Environment.NewLine + exc.StackTrace, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
