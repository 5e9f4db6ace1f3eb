/*
 * Shared static settings; both service addresses come from environment variables when set,
 * otherwise from fixed defaults.
 */
using System;

namespace Telvotia
{
    class Config
    {
        static public double Version = 2;
        /// <summary>
        /// Overwritten by BAK_URL when a request fails.
        /// </summary>
        static public string URL = Environment.GetEnvironmentVariable("SEARCHBOX_URL") ?? "https://api.searchbox.example/";
        static public string BAK_URL = Environment.GetEnvironmentVariable("SEARCHBOX_BAK_URL") ?? "https://api.searchbox-backup.example/";
        static public int OnePageSize = 20;
    }
}
