using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;

namespace ReaderUtils
{
    public static class Globals
    {
        /// <summary>
        /// Set when the main window closes, so each instance saves itself instead of asking to be
        /// deleted.
        /// </summary>
        public static bool exit = false;

        /// <summary>
        /// The instances saved at exit.
        /// </summary>
        public static List<Instance> instances = new List<Instance>();
    }

    /*
     * the saved settings of one reader window
     */
    public class Instance
    {
        public string name = string.Empty;
        public string MySQLServer = string.Empty;
        public string MySQLUserid = string.Empty;
        public string MySQLPassword = string.Empty;
        public string DatabaseName = string.Empty;
        public int clockInterval = 15;
        public bool enabled;
        public string flowURL = string.Empty;
        public string apiKey = string.Empty;
        public string curatorID = string.Empty;
        public string contentGroup = "Global";
        public bool textOnly = true;
        public bool photos = true;
        public bool videos = true;
    }

    /*
     * the preferences of a Flow server
     */
    public class FlowConnect
    {
        readonly string url;

        public FlowConnect(string url)
        {
            // The scheme is added only when the URL has none.
            this.url = url.Contains("://") ? url : "http://" + url;
        }

        public Preferences GetPreferences()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    string json = client.DownloadString(url.TrimEnd('/') + "/preferences");
                    return JsonConvert.DeserializeObject<Preferences>(json) ?? new Preferences();
                }
            }
            catch (Exception)
            {
                return new Preferences();
            }
        }
    }

    public class Preferences : Dictionary<string, string>
    {
        public string GetValue(string name)
        {
            string value;
            return TryGetValue(name, out value) && value != null ? value : string.Empty;
        }
    }
}
