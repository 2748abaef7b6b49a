/*
 * Accumulates one HTTP message line by line. The first line added is kept as the command. Later
 * lines are split into header names and values until a blank line, and anything after that is
 * appended to the content. Content-Length is parsed as headers arrive, so a reader can tell when
 * the body is complete.
 */
using System;
using System.Collections.Generic;

namespace TALRANIA.Net.CustomizedControl {
    public class HttpHeaders {
        private string command = "";
        private List<string> type = new List<string>();
        private List<string> value = new List<string>();
        private string content = "";
        private bool hasCommand;
        private bool hasHeaders;
        private int contentLength;

        public string Command { get {return command;} }
        public int ContentLength { get {return contentLength;} }
        public bool HasHeaders { get { return hasHeaders; } }
        public string Content { get { return content; } }
        /// <summary>
        /// Exact, case-sensitive name match: the first matching header wins, and a missing one
        /// gives an empty string.
        /// </summary>
        public string GetParam(string key) {
            for (int i = 0; i < type.Count; i++) {
                if (type[i] == key) {
                    return value[i];
                }
            }
            return "";
        }
        /// <summary>
        /// Empties only the header name and value lists; command, content and the flags keep their
        /// values.
        /// </summary>
        public void Clear() {
            type.Clear();
            value.Clear();
        }
        public void Add(string lineData) {
            if (!hasCommand) {
                command = lineData;
                hasCommand = true;
            } else if (!hasHeaders) {
                if (lineData == "") {
                    hasHeaders = true;
                    return;
                }
                var pos = lineData.IndexOf(':');
                // The colon must be at index 2 or later, so lines without a colon or with a
                // one-character name are dropped.
                if (pos > 1) {
                    var t = lineData.Substring(0, pos).Trim();
                    var v = lineData.Substring(pos + 1).Trim();
                    type.Add(t);
                    value.Add(v);
                    // The name is compared upper-cased; a value that does not convert leaves
                    // contentLength as it was.
                    try {
                        if (t.ToUpper() == "CONTENT-LENGTH") {
                            contentLength = Convert.ToInt32(v);
                        }
                    } catch {
                    }
                }
            } else {
                content += lineData;
            }
        }
    }
}
