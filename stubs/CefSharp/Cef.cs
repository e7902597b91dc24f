// Stand-in for CefSharp's Cef, CefSettings, LogSeverity and the browser event args: no Chromium, settings are only kept.
using System;

namespace CefSharp
{
    public enum LogSeverity
    {
        Default,
        Verbose,
        Info,
        Warning,
        Error,
        Disable = 99
    }

    public class CefSettings
    {
        public string CachePath { get; set; }

        public string Locale { get; set; }

        public string AcceptLanguageList { get; set; }

        public string LocalesDirPath { get; set; }

        public LogSeverity LogSeverity { get; set; }
    }

    public static class Cef
    {
        public static bool Initialize(CefSettings settings)
        {
            return true;
        }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
    }

    public class IsBrowserInitializedChangedEventArgs : EventArgs
    {
    }
}
