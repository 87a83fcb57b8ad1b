// Stand-in for the feed web API and the Flow server, for runs and tests on this machine: an
// HttpListener that answers GET /v1/feeds/{id}/posts?api_key=K with {"posts": [...]} from the
// file {id}.json (a JSON array of posts) in the folder it is given, where a wrong API key is
// refused (401) and an unknown feed is not found (404); and GET .../preferences with the JSON
// of the preferences file it is given.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

public class StandInServer
{
    readonly HttpListener listener = new HttpListener();
    readonly string apiKey, feedsFolder, preferencesFile;

    public StandInServer(string prefix, string apiKey, string feedsFolder, string preferencesFile)
    {
        listener.Prefixes.Add(prefix);
        this.apiKey = apiKey;
        this.feedsFolder = feedsFolder;
        this.preferencesFile = preferencesFile;
    }

    // usage: StandInServer.exe http://localhost:8642/ API_KEY FEEDS_FOLDER PREFERENCES_FILE
    static void Main(string[] args)
    {
        new StandInServer(args[0], args[1], args[2], args[3]).Start();
        Console.WriteLine("Serving {0}", args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
        listener.Start();
        new Thread(() =>
        {
            while (listener.IsListening)
            {
                Answer(listener.GetContext());
            }
        }) { IsBackground = true }.Start();
    }

    void Answer(HttpListenerContext context)
    {
        int status = 200;
        string body;
        Match feed = Regex.Match(context.Request.Url.AbsolutePath, "^/v1/feeds/([^/]+)/posts$");
        string feedFile = Path.Combine(feedsFolder, feed.Groups[1].Value + ".json");
        if (context.Request.Url.AbsolutePath.EndsWith("/preferences"))
        {
            body = File.ReadAllText(preferencesFile);
        }
        else if (!feed.Success)
        {
            status = 404;
            body = "{\"error\": \"not found\"}";
        }
        else if (context.Request.QueryString["api_key"] != apiKey)
        {
            status = 401;
            body = "{\"error\": \"invalid api key\"}";
        }
        else if (!File.Exists(feedFile))
        {
            status = 404;
            body = "{\"error\": \"feed not found\"}";
        }
        else
        {
            body = "{\"posts\": " + File.ReadAllText(feedFile) + "}";
        }

        byte[] bytes = Encoding.UTF8.GetBytes(body);
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json; charset=utf-8";
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
    }
}
