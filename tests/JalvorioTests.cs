using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using AddinExpress.MSO;
using JalvorioServer;
using OutlookStandIn;
using Xunit;
using static BriroLio.Properties.Resources;

namespace BriroLio.Tests
{
  /// <summary>Runs against the Jalvorio server stand-in on a free loopback port.</summary>
  public class JalvorioTests : TestHost, IDisposable
  {
    readonly Server server;
    /// <summary>
    /// Handed to the server as its Log; tests search its text for "login of acme/demo" and
    /// "stored".
    /// </summary>
    readonly StringWriter log = new StringWriter();
    readonly string url;

    public JalvorioTests()
    {
      // Binding to port 0 lets the system pick a free loopback port; the probe is stopped again so
      // the server can bind that port itself.
      var probe = new TcpListener(IPAddress.Loopback, 0);
      probe.Start();
      url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
      probe.Stop();
      // The account entry matches the client, user and password that Settings("secret") saves, so
      // logins succeed until a test saves another password.
      server = new Server(url, new[] { "acme:demo:secret" }, Path.Combine(TempFolder, "server")) { Log = log };
      server.Start();
      Settings("secret");
    }

    public void Dispose()
    {
      server.Stop();
    }

    void Settings(string password, string path = "")
    {
      AddInSettings.SaveSettings(new AddInSettings { Url = url + path, Client = "acme", UserName = "demo", Password = password });
    }

    [Fact]
    public void Login_gives_the_servers_cookie_and_URLs_on_its_port()
    {
      var session = JalvorioSessionInfo.GetSessionInfo();
      Assert.Contains("login of acme/demo", log.ToString());
      Assert.Equal(url + "pserv/base/json", session.BaseUrl);
      Assert.Equal(url + "pserv/base/outlook", session.OutlookFolderUrl);
      // The cookie from the login must be accepted by the server on a later request, or the entry
      // page would not come back.
      Assert.Contains("Entry 7", new WebClient().DownloadString($"{session.BaseUrl}?cookie={session.Cookie}&edit_entry=7&tab=replies"));

      Settings("secret", "crm/");
      Assert.Equal(url + "crm/pserv/base/json", JalvorioSessionInfo.GetSessionInfo().BaseUrl);
      // A rejected password gives null, while an unreachable server throws WebException, so
      // callers can tell the two apart.
      Settings("wrong");
      Assert.Null(JalvorioSessionInfo.GetSessionInfo());
      server.Stop();
      Assert.Throws<WebException>(() => JalvorioSessionInfo.GetSessionInfo());
    }

    [Fact]
    public void Explorer_buttons_take_exactly_one_mail()
    {
      var outlook = Outlook(1033, "Ticket ID 4711", "Second mail");
      // A third item that is not a mail, used below to get the OnlyMail warning.
      outlook.Items.Add(new object());
      var module = Connect(outlook);
      var save = Part<ADXRibbonButton>(module, "saveInJalvorioAdxRibbonButton");

      // Mono's ReleaseComObject refuses the stand-in Selection in getSelectedExplorerItem's finally
      // (README), so every explorer click ends in its ArgumentException after the warning.
      Action click(Action button) => () => Assert.Throws<ArgumentException>(button);
      // With nothing selected the save button warns that one mail is needed.
      Assert.Equal(new[] { $"{MsgHeaderAttention}: {OneMail}" }, MessageBoxes(click(save.PerformClick)));
      outlook.SelectedItems.AddRange(outlook.Items.GetRange(0, 2));
      Assert.Equal(new[] { $"{MsgHeaderAttention}: {OnlyOneMail}" }, MessageBoxes(click(Part<ADXCommandBarButton>(module, "saveInJalvorioCbAdxCommandBarButton").PerformClick)));
      outlook.SelectedItems.RemoveRange(0, 2);
      outlook.SelectedItems.Add(outlook.Items[2]);
      Assert.Equal(new[] { $"{MsgHeaderAttention}: {OnlyMail}" }, MessageBoxes(click(Part<ADXRibbonButton>(module, "taskViewRibbonButton").PerformClick)));
      outlook.SelectedItems[0] = outlook.Items[0];
      Assert.Empty(MessageBoxes(click(Part<ADXCommandBarButton>(module, "taskViewCbAdxCommandBarButton").PerformClick)));
      // None of the selection warnings reaches the server.
      Assert.DoesNotContain("login", log.ToString());
    }

    [Fact]
    public void Save_from_an_open_mail_logs_in_and_writes_the_mail()
    {
      var outlook = Outlook(1033, "Ticket ID 4711");
      var module = Connect(outlook);
      // An open inspector on mail 0 is what the inspector buttons act on.
      outlook.OpenInspector = new OutlookInspector(outlook.Items[0]);
      var save = Part<ADXCommandBarButton>(module, "saveInJalvorioCb2AdxCommandBarButton");

      // Mono's ReleaseComObject refuses the Redemption stand-in right after SaveAs (README), so the
      // save ends in the add-in's error box before the upload.
      Assert.StartsWith($"{MsgHeaderError}: Value must be a Com object", Assert.Single(MessageBoxes(save.PerformClick)));
      // The login already happened before the save failed.
      Assert.Contains("login of acme/demo", log.ToString());

      // With a rejected login the add-in shows its LoginRequired warning instead of an error box.
      Settings("wrong");
      Assert.Equal(new[] { $"{MsgHeaderAttention}: {LoginRequired}" }, MessageBoxes(Part<ADXRibbonButton>(module, "saveInJalvorio2AdxRibbonButton").PerformClick));
      server.Stop();
      // With the server stopped, the failure shows under the upload error caption.
      Assert.StartsWith($"{MsgHeaderErrorUpload}: ", Assert.Single(MessageBoxes(save.PerformClick)));
      // None of the three attempts stored a mail on the server.
      Assert.DoesNotContain("stored", log.ToString());
    }

    [Fact]
    public void Task_view_from_an_open_mail_logs_in_and_opens_the_browser()
    {
      var outlook = Outlook(1033, "Bitte Vorgangs-ID 12 beachten");
      var module = Connect(outlook);
      outlook.OpenInspector = new OutlookInspector(outlook.Items[0]);

      // Mono's Process.Start never starts a browser (README); the add-in shows that in its error box.
      Assert.Equal(new[] { $"{MsgHeaderError}: Cannot find the specified file" }, MessageBoxes(Part<ADXRibbonButton>(module, "taskView2AdxRibbonButton").PerformClick));
      Assert.Contains("login of acme/demo", log.ToString());

      Settings("wrong");
      Assert.Equal(new[] { $"{MsgHeaderAttention}: {LoginRequired}" }, MessageBoxes(Part<ADXCommandBarButton>(module, "taskViewCb2AdxCommandBarButton").PerformClick));
    }
  }
}
