/*
 * Holds fixed plugin settings: a license module id, a user PIN, error and log service endpoints,
 * and release and naming labels.
 */
using Resto.Front.Api;

namespace Plugin.Extension
{
    public static class Consts
    {
        public const int PluginLicenseModuleId = 21016318;
        public const string IikoUserPin = "<user-pin>";
        public const string SentryDsn = "https://<sentry-key>@sentry.vendor.example/33";
        public const string ElkUrl = "https://logs.vendor.example";
        /// <summary>
        /// These are compile-time constants, so assemblies that reference them keep the values they
        /// were built with.
        /// </summary>
        public const string ReleaseVersion = "2.11.3";
        public const string ReleaseType = "official";
        public const string ProjectName = "iiko-bit";
        public const string SourceName = "plugin";
        public const string PluginName = "Plugin.BeInTouch";
    }
}
