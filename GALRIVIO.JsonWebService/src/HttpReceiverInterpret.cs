using System;
using System.Collections.Generic;

namespace GALRIVIO.JsonWebService
{
    public partial class HttpReceiver
    {
        /// <summary>
        /// Split the status line into version, status code (Command) and reason (UriC)
        /// and the header lines into names and values
        /// </summary>
        private void interpretCommand()
        {
            string[] parts = commandRaw.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            VersionC = parts.Length > 0 ? parts[0] : "";
            Command = parts.Length > 1 ? parts[1] : "";
            UriC = parts.Length > 2 ? parts[2] : "";
            Elements = resourceReq = Params = paramNames = paramValues = new string[0];

            List<string> names = new List<string>();
            List<string> values = new List<string>();
            foreach (string h in Headers)
            {
                int colon = h.IndexOf(':');
                if (colon <= 0) continue;
                names.Add(h.Substring(0, colon).Trim());
                values.Add(h.Substring(colon + 1).Trim());
            }
            headerNames = names.ToArray();
            headerValues = values.ToArray();
        }
    }
}
