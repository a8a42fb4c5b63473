/*
 * Holds the central server address and a version string: "win2-" plus the assembly's three-part
 * version, or 0.
 */
using System.Net.Http;
using System.Text.Json.Nodes;
using Microsoft.UI.Dispatching;

namespace Sydavex.Core;

// The app's center endpoint.
public static class AppInfo {
    public static string CenterUrl => "http://203.0.113.10";
    public static string Version => "win2-" + (typeof(AppInfo).Assembly.GetName().Version?.ToString(3) ?? "0");
}
