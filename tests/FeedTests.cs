/*
 * Checks how feeds are read into the database, using JSON files that Feed writes into the
 * StandIn.Feeds folder. A saved curator ID such as "News~f1|Skipped~" lists topic~feed pairs
 * separated by |. The Rows and Tag helpers check each run through the custom, custom_topic and
 * custom_tag rows. The tests cover Read Now and the countdown, the text, photo and video filters,
 * topics kept apart per hub, and feeds or databases that fail.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dummyReader;
using Newtonsoft.Json;
using ReaderUtils;
using Telerik.WinControls.UI;
using Xunit;

public class FeedTests : IDisposable
{
    public FeedTests()
    {
        Db.Clear();
    }

    public void Dispose()
    {
        Ui.CloseAll();
    }

    // images: -1 none, 0 the post's own image, n that many images
    static object Post(string id, int images = -1, bool video = false)
    {
        // Property names become the JSON keys; images: 2 yields 1.png and 2.png with width and
        // height 1 and 2, which is where the b-1 and b-2 rows below come from.
        return new
        {
            id, network_name = "Twitter", user_screen_name = "u", user_full_name = "U", user_image = "a.png", text = "post " + id,
            has_image = images >= 0 ? 1 : 0, has_video = video ? 1 : 0, video = video ? "v.mp4" : "", thumbnail = "t.png",
            image = "i.png", image_width = 10, image_height = 20, video_width = 30, video_height = 40,
            images = Enumerable.Range(1, Math.Max(images, 0)).Select(i => new { url = i + ".png", width = i, height = i })
        };
    }

    static void Feed(string id, params object[] posts)
    {
        // Overwrites the file, so a later call replaces the earlier posts instead of adding to
        // them.
        File.WriteAllText(Path.Combine(StandIn.Feeds, id + ".json"), JsonConvert.SerializeObject(posts));
    }

    static Instance Saved(string curatorID, string contentGroup = "Global")
    {
        // Every feed read in these tests uses the key "key"; the 401 test later changes it in the
        // window.
        Instance instance = Ui.Saved("One", curatorID);
        instance.apiKey = "key";
        instance.enabled = true;
        instance.contentGroup = contentGroup;
        return instance;
    }

    static string ReadNow(FormMain reader)
    {
        Ui.ShowPage(reader, "radPageRun");
        Ui.Get<RadButton>(reader, "radButtonReadNow").PerformClick();
        // Play/Pause being enabled again is taken as the end of the read.
        Ui.Pump(() => Ui.Get<RadButton>(reader, "radButtonPlayPause").Enabled);
        return Ui.Get<TextBox>(reader, "textBoxStatus").Text;
    }

    // the topic's posts as "datafeedChar:priority", highest priority first
    static string Rows(string topic)
    {
        // GROUP_CONCAT gives text such as "a:4,b-1:3"; when no topic matches it gives NULL, which
        // Convert.ToString turns into an empty string.
        return Convert.ToString(Db.Scalar("SELECT GROUP_CONCAT(c.datafeedChar, ':', c.priority ORDER BY c.priority DESC) FROM custom c " +
            "JOIN custom_topic t ON t.id = c.topicID WHERE t.name = '" + topic + "'"));
    }

    static string Tag(string datafeedChar, string key)
    {
        // Gives one tag value of the post with that datafeedChar, so Tag("b-2", "width") is "2".
        return Convert.ToString(Db.Scalar("SELECT t.value FROM custom_tag t JOIN custom c ON c.ID = t.customID WHERE c.datafeedChar = '" +
            datafeedChar + "' AND t.key = '" + key + "'"));
    }

    [Fact]
    public void ReadNowWritesTheFeedAndTheCountdownReadsItAgain()
    {
        // Three posts: a is plain, b has two images and c has a video.
        Feed("f1", Post("a"), Post("b", images: 2), Post("c", video: true));
        Ui.Start(Saved("News~f1|Skipped~"));
        FormMain reader = Ui.Readers().Single();
        // a row typed with its feed id cell left empty
        Ui.Get<RadGridView>(reader, "gridCuratorIDs").Rows.Add("Sport", null);

        Assert.Contains("Feed read successfully.", ReadNow(reader));
        // b is split into one row per image, b-1 and b-2, and priorities count down from the
        // number of rows, so four rows get 4 to 1 in feed order.
        Assert.Equal("a:4,b-1:3,b-2:2,c:1", Rows("News"));
        // 40 tags over 4 rows is ten per row.
        Assert.Equal(40L, Db.Scalar("SELECT COUNT(*) FROM custom_tag"));
        Assert.Equal("2", Tag("b-2", "width"));
        Assert.Equal("number", Db.Scalar("SELECT type FROM custom_tag WHERE `key` = 'height' LIMIT 1"));
        Assert.Equal("video", Tag("c", "posttype"));
        // An empty feed id, whether in the saved list or in the typed row, must create no topic.
        Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM custom_topic WHERE name IN ('Skipped', 'Sport')"));

        // The second read holds only c and then a, and the old News rows must be replaced, not
        // added to.
        Feed("f1", Post("c", video: true), Post("a"));
        Ui.Get<TextBox>(reader, "textBoxStatus").Text = "";
        // Setting the private countdown to 2 seconds makes the timer read soon instead of after a
        // whole interval.
        typeof(FormMain).GetField("_clockSeconds", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, 2);
        Ui.Pump(() => Ui.Get<TextBox>(reader, "textBoxStatus").Text.Contains("Feed read successfully."));

        // Two rows now, with priorities 2 and 1 in the new feed order, and 20 tags, ten for each
        // row.
        Assert.Equal("c:2,a:1", Rows("News"));
        Assert.Equal(20L, Db.Scalar("SELECT COUNT(*) FROM custom_tag"));
    }

    [Fact]
    public void EachFilterDropsItsKindOfPost()
    {
        Feed("f2", Post("text"), Post("photo", images: 0), Post("video", video: true));
        Ui.Start(Saved("News~f2"));
        FormMain reader = Ui.Readers().Single();

        // Each pass turns one filter off with the other two on, so the three-post feed keeps two
        // rows with priorities 2 and 1.
        Ui.Get<CheckBox>(reader, "checkBoxPhotos").Checked = false;
        ReadNow(reader);
        Assert.Equal("text:2,video:1", Rows("News"));

        Ui.Get<CheckBox>(reader, "checkBoxPhotos").Checked = true;
        Ui.Get<CheckBox>(reader, "checkBoxVideos").Checked = false;
        ReadNow(reader);
        Assert.Equal("text:2,photo:1", Rows("News"));
        // With images: 0 the photo post's media tag is its single image field.
        Assert.Equal("i.png", Tag("photo", "media"));

        Ui.Get<CheckBox>(reader, "checkBoxVideos").Checked = true;
        Ui.Get<CheckBox>(reader, "checkBoxTextOnly").Checked = false;
        ReadNow(reader);
        Assert.Equal("photo:2,video:1", Rows("News"));
    }

    [Fact]
    public void TopicsAreKeptApartByHub()
    {
        Db.Scalar("INSERT INTO sr_users_hub (hub_name) VALUES ('North')");
        Feed("f3", Post("a"));
        // The same topic name and feed, once under Global and once under North.
        Ui.Start(Saved("News~f3"), Saved("News~f3", "North"));

        Ui.Readers().ForEach(r => ReadNow(r));

        // The Global topic has a NULL hubID and sorts first, so the list is NULL and then the
        // North id, and the post is written once for each topic.
        Assert.Equal("NULL," + Db.Scalar("SELECT ID FROM sr_users_hub"),
            Db.Scalar("SELECT GROUP_CONCAT(IFNULL(hubID, 'NULL') ORDER BY hubID) FROM custom_topic WHERE name = 'News'"));
        Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM custom WHERE datafeedChar = 'a'"));
    }

    [Fact]
    public void AFeedThatFailsIsSkippedReportedAndLogged()
    {
        Feed("f4", Post("a"));
        // The missing feed comes first, to show that its failure does not stop News from being
        // read.
        Ui.Start(Saved("Lost~missing|News~f4"));
        FormMain reader = Ui.Readers().Single();

        Assert.Contains("(404) Not Found", ReadNow(reader));
        Assert.Equal("a:1", Rows("News"));
        // A failed feed clears ok in agent_status and is logged under the instance name One.
        Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT ok FROM agent_status")));
        Assert.Contains("One: The remote server returned an error: (404) Not Found",
            File.ReadAllText(Ui.ErrorLogFile));

        // A wrong key in the window gives 401, and News keeps the earlier row a instead of b.
        Ui.Get<TextBox>(reader, "textBoxApiKey").Text = "wrong";
        Feed("f4", Post("b"));
        Assert.Contains("(401) Unauthorized", ReadNow(reader));
        Assert.Equal("a:1", Rows("News"));

        // the database is no longer reachable when the read starts
        typeof(FormMain).GetField("MySQLPassword", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(reader, "wrong");
        // Setting the private password field bypasses the setup page; the status box and
        // agent_status must then both read Could not connect to database.
        Assert.Contains("Could not connect to database.", ReadNow(reader));
        Assert.Equal("Could not connect to database.", Db.Scalar("SELECT status FROM agent_status"));
    }
}
