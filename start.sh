#!/bin/bash
# Starts the program against the stand-in trading server on this machine:
#   ./start.sh [program arguments]          headless: xvfb-run -a ./start.sh
# Builds if needed, starts stubs/TradingServer in the background (socket port 7788, the port the
# program uses, and web port $WEB_PORT, default 7789), points the program's settings at it
# (ServerPos "4" = the custom server, ServerCustom 127.0.0.1, WebServer http://127.0.0.1:$WEB_PORT/),
# runs TALRANIA.Net.exe and stops the server when the program exits.
set -e
cd "$(dirname "$0")"
ROOT=$(pwd -P)
WEB_PORT=${WEB_PORT:-7789}
BIN=$ROOT/TALRANIA.Net/bin/Debug/net48
EXE=$BIN/TALRANIA.Net.exe
SERVER=$ROOT/stubs/TradingServer/bin/Debug/net48/TradingServer.exe
export MONO_IOMAP=all

# Build when an output is missing or a source is newer than it.
if [ ! -f "$EXE" ] || [ ! -f "$SERVER" ] || \
   [ -n "$(find TALRANIA TALRANIA.* GALRIVIO.JsonWebService stubs \( -name bin -o -name obj \) -prune -o -newer "$EXE" \( -name '*.cs' -o -name '*.csproj' -o -name '*.resx' -o -name '*.csv' \) -print -quit)" ]; then
    dotnet build TALRANIA.sln
fi

# The settings. Mono reads user-scoped settings only from
# ~/.local/share/<AssemblyCompany, else the first part of the entry point's namespace>/<exe name>_Url_<sha1 of "file://" + exe path>/user.config
# and only when TALRANIA.Net.exe.config declares their section (src/App.config does); ServerPos,
# ServerCustom and WebServer are written there, other values kept.
cat > "$BIN/start-settings.cs" <<'EOF'
using System.Xml;
static class StartSettings
{
    const string Group = "TALRANIA.Net.Properties.Settings";

    static XmlDocument Load(string path)
    {
        var doc = new XmlDocument();
        if (global::System.IO.File.Exists(path)) doc.Load(path); else doc.LoadXml("<configuration/>");
        return doc;
    }

    static XmlElement Child(XmlElement parent, string name, string key)
    {
        var element = (XmlElement)parent.SelectSingleNode(key == null ? name : name + "[@name='" + key + "']");
        if (element != null)
            return element;
        element = parent.OwnerDocument.CreateElement(name);
        if (key != null)
            element.SetAttribute("name", key);
        return (XmlElement)parent.AppendChild(element);
    }

    public static void Write(string exe, string[][] values)
    {
        var company = global::System.Attribute.GetCustomAttribute(global::System.Reflection.Assembly.LoadFile(exe), typeof(global::System.Reflection.AssemblyCompanyAttribute)) as global::System.Reflection.AssemblyCompanyAttribute;
        var hash = new global::System.Text.StringBuilder();
        foreach (byte b in global::System.Security.Cryptography.SHA1.Create().ComputeHash(global::System.Text.Encoding.UTF8.GetBytes("file://" + exe)))
            hash.Append(b.ToString("x2"));
        string folder = global::System.IO.Path.Combine(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.LocalApplicationData),
            company == null || company.Company == "" ? "TALRANIA" : company.Company, global::System.IO.Path.GetFileName(exe) + "_Url_" + hash);
        string path = global::System.IO.Path.Combine(folder, "user.config");
        global::System.IO.Directory.CreateDirectory(folder);
        var doc = Load(path);
        var settings = Child(Child(doc.DocumentElement, "userSettings", null), Group, null);
        foreach (var pair in values)
        {
            var setting = Child(settings, "setting", pair[0]);
            setting.SetAttribute("serializeAs", "String");
            Child(setting, "value", null).InnerText = pair[1];
        }
        doc.Save(path);
        global::System.Console.WriteLine("start.sh: settings written to " + path);
    }
}
EOF
echo "StartSettings.Write(\"$EXE\", new[] { new[] { \"ServerPos\", \"4\" }, new[] { \"ServerCustom\", \"127.0.0.1\" }, new[] { \"WebServer\", \"http://127.0.0.1:$WEB_PORT/\" } });" >> "$BIN/start-settings.cs"
csharp "$BIN/start-settings.cs" | grep "settings written" || { echo "start.sh: could not write the settings" >&2; exit 1; }
rm -f "$BIN/start-settings.cs"

# The stand-in server, stopped when this script ends; it says when it listens.
LOG=${SERVER%.exe}.log
mono "$SERVER" --port 7788 --web-port "$WEB_PORT" < /dev/null > "$LOG" 2>&1 &
SERVER_PID=$!
trap 'kill $SERVER_PID 2>/dev/null; wait $SERVER_PID 2>/dev/null' EXIT
for i in $(seq 1 100); do
    grep -q "^TradingServer: port" "$LOG" && break
    kill -0 $SERVER_PID 2>/dev/null || { cat "$LOG" >&2; echo "start.sh: the trading server did not start" >&2; exit 1; }
    sleep 0.1
done

cd "$BIN"
set +e
mono TALRANIA.Net.exe "$@"
status=$?
exit $status
