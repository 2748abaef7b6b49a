/*
 * Holds static helpers: an import of the Gdi32 rounded-rectangle region function and a method that
 * turns an expiry code into a date-time string.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;

namespace TALRANIA.Net.Tools
{
    public sealed class GTools
    {
        [DllImport("Gdi32.dll")]
        public static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        /// <summary>
        /// The private constructor stops instances from being created, so members are reached only
        /// through the class name.
        /// </summary>
        private GTools()
        {
        }


        public static string GetExpireTime(string strDateExp)
        {
            var expireTime = "";
            // "1" gives today's date in invariant MM/dd/yyyy with 16:00:00 appended, and "S" gives
            // it with 12:00:00. Any other code, null included, falls to default and gets the fixed
            // literal.
            switch (strDateExp)
            {
                case "1":
                    expireTime = DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " 16:00:00";
                    break;
                case "S":
                    expireTime = DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " 12:00:00";
                    break;
                default:
                    expireTime = "12/31/2029 16:00:00";
                    break;
            }

            return expireTime;
        }
    }
}
