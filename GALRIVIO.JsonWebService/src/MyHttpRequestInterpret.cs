/*
 * Parses a raw HTTP request, held in commandRaw and Headers, into this class's fields. The request
 * line gives Command, VersionC and a decoded path UriC, which is split into Elements. The query
 * string becomes parallel paramNames and paramValues arrays, and the header lines become parallel
 * headerNames and headerValues. commandRaw and Headers must be filled before interpretCommand
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace GALRIVIO.JsonWebService
{
    public partial class MyHttpRequest
    {
        /// <summary>
        /// Split the request line into command, resource and version, the query into
        /// parameters and the header lines into names and values
        /// </summary>
        private void interpretCommand()
        {
            // Runs of spaces or tabs count as one separator. When there are fewer than three
            // tokens, each missing part becomes an empty string.
            string[] parts = commandRaw.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            Command = parts.Length > 0 ? parts[0] : "";
            string target = parts.Length > 1 ? parts[1] : "";
            VersionC = parts.Length > 2 ? parts[2] : "";

            // Only the first '?' separates path from query, so "a?b?c" leaves the query "b?c".
            int q = target.IndexOf('?');
            string query = q >= 0 ? target.Substring(q + 1) : "";
            if (q >= 0) target = target.Substring(0, q);

            // The path is decoded before it is split on '/', so an encoded %2F also separates
            // Elements. An encoded %3F stays in the path, because the query was already cut off.
            UriC = HttpUtility.UrlDecode(target.TrimStart('/'));
            Elements = UriC.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            resourceReq = Elements;

            // A parameter without '=' gets an empty value. Names and values are decoded
            // separately, so an encoded '=' or '&' inside them survives as text.
            Params = query.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
            paramNames = new string[Params.Length];
            paramValues = new string[Params.Length];
            for (int i = 0; i < Params.Length; i++)
            {
                int eq = Params[i].IndexOf('=');
                paramNames[i] = HttpUtility.UrlDecode(eq >= 0 ? Params[i].Substring(0, eq) : Params[i]);
                paramValues[i] = eq >= 0 ? HttpUtility.UrlDecode(Params[i].Substring(eq + 1)) : "";
            }

            List<string> names = new List<string>();
            List<string> values = new List<string>();
            foreach (string h in Headers)
            {
                int colon = h.IndexOf(':');
                // Lines with no colon, or starting with one, are skipped, so the header arrays can
                // be shorter than Headers.
                if (colon <= 0) continue;
                names.Add(h.Substring(0, colon).Trim());
                values.Add(h.Substring(colon + 1).Trim());
            }
            headerNames = names.ToArray();
            headerValues = values.ToArray();
        }
    }
}
