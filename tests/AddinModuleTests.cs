using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using OutlookStandIn;
using Xunit;

namespace BriroLio.Tests
{
  public class AddinModuleTests : TestHost
  {
    [Fact]
    public void Load_shows_the_captions_of_Outlooks_UI_language()
    {
      // Connecting sets the thread's UI culture from Outlook's UI language, and the captions
      // follow that culture.
      var english = Connect(Outlook(1033));
      Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
      Assert.Equal("Save in Jalvorio", Part<ADXRibbonButton>(english, "saveInJalvorioAdxRibbonButton").Caption);
      Assert.Equal("Task view", Part<ADXCommandBarButton>(english, "taskViewCb2AdxCommandBarButton").Caption);
      Assert.Equal(4, Part<ImageList>(english, "imageList").Images.Count);
      Assert.Equal(4, Part<ImageList>(english, "smallImageList").Images.Count);

      var german = Connect(Outlook(1031));
      Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
      Assert.Equal("In Jalvorio speichern", Part<ADXRibbonButton>(german, "saveInJalvorioAdxRibbonButton").Caption);
      Assert.Equal("Vorgangsansicht", Part<ADXCommandBarButton>(german, "taskViewCb2AdxCommandBarButton").Caption);
      Assert.Equal("Aktion", Part<ADXRibbonGroup>(german, "inspectorActionAdxRibbonGroup").Caption);
      // Restores the culture so that later tests on this thread do not run in German.
      Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
    }

    [Fact]
    public void A_failed_load_shows_ErrorInit_and_unloads_without_a_session()
    {
      var module = new AddinModule();
      // A plain object is not an Outlook application, so the load fails, and exactly one message
      // box is expected.
      var shown = MessageBoxes(() => module.OnConnection(new object()));
      // The expected prefix formats ErrorInit with an empty argument, and StartsWith lets further
      // text follow. Both strings come from Resources, so the check holds in any culture.
      Assert.StartsWith($"{Properties.Resources.MsgHeaderError}: {string.Format(Properties.Resources.ErrorInit, "")}", Assert.Single(shown));
      // Disconnecting must not throw here, unlike with a loaded module, because no Redemption
      // session was made.
      module.OnDisconnection();
    }

    [Fact]
    public void Unload_releases_the_Redemption_session()
    {
      var module = Connect(Outlook(1033));
      // Mono's FinalReleaseComObject refuses the managed Redemption stand-in (README), so the
      // release shows as its ArgumentException.
      var refused = Assert.Throws<ArgumentException>(() => module.OnDisconnection());
      // The stack trace pins the refusal to the add-in's AddinFinalize handler.
      Assert.Contains("AddinModule_AddinFinalize", refused.StackTrace);
    }

    [Fact]
    public void Register_records_the_addin_for_all_users_and_unregister_removes_it()
    {
      // The subkey name is the type's ProgId, or its full name if it has no ProgId attribute.
      const string key = ADXAddinModule.OutlookAddinsKey + @"\BriroLio.AddinModule";
      AddinModule.AddinRegister(typeof(AddinModule));
      // The entry is read from HKLM, because the module registers for all users.
      using (var addin = Registry.LocalMachine.OpenSubKey(key)) {
        // A DWORD reads back as the Int32 3, so the boxed values compare equal.
        Assert.Equal(3, addin.GetValue("LoadBehavior"));
        // The friendly name is the module's AddinName when one is set.
        Assert.Equal("BriroLio", addin.GetValue("FriendlyName"));
      }
      AddinModule.AddinUnregister(typeof(AddinModule));
      Assert.Null(Registry.LocalMachine.OpenSubKey(key));
    }

    [Fact]
    public void Task_view_buttons_need_one_mail_with_a_ticket_ID()
    {
      // The test treats indexes 0 to 2 as mails with these subjects, and adds index 3 as a plain
      // object that is not a MailItem.
      var outlook = Outlook(1033, "See Ticket ID 4711 for details", "No ID here", "Bitte Vorgangs-ID 12 beachten");
      outlook.Items.Add(new object());
      var module = Connect(outlook);
      var events = Part<ADXOutlookAppEvents>(module, "adxOutlookEvents");
      var ribbon = Part<ADXRibbonButton>(module, "taskViewRibbonButton");
      var inspectorRibbon = Part<ADXRibbonButton>(module, "taskView2AdxRibbonButton");

      bool explorer(params int[] selected) {
        outlook.SelectedItems.Clear();
        foreach (var index in selected)
          outlook.SelectedItems.Add(outlook.Items[index]);
        // Record.Exception captures the release exception, so the checks that follow still run.
        var released = Record.Exception(() => events.RaiseExplorerSelectionChange(outlook.ActiveExplorer()));
        // Mono's ReleaseComObject refuses the stand-in mail that the handler took from the selection.
        Assert.Equal(selected.Length == 1 && outlook.Items[selected[0]] is MailItem, released is ArgumentException);
        Assert.Equal(ribbon.Enabled, Part<ADXCommandBarButton>(module, "taskViewCbAdxCommandBarButton").Enabled);
        return ribbon.Enabled;
      }
      // Item 0 is selected again after each change, so every false comes from the new selection:
      // two items, a mail without a ticket ID, or an item that is not mail.
      Assert.True(explorer(0));
      Assert.False(explorer(0, 2));
      Assert.True(explorer(0));
      Assert.False(explorer(1));
      Assert.True(explorer(0));
      Assert.False(explorer(3));
      // Changes to the explorer selection leave the inspector's button enabled.
      Assert.True(inspectorRibbon.Enabled);

      bool inspector(int index) {
        outlook.OpenInspector = new OutlookInspector(outlook.Items[index]);
        // Every activation, of a mail or not, is expected to end in an ArgumentException.
        Assert.IsType<ArgumentException>(Record.Exception(() => events.RaiseInspectorActivate(outlook.ActiveInspector(), "Inbox")));
        Assert.Equal(inspectorRibbon.Enabled, Part<ADXCommandBarButton>(module, "taskViewCb2AdxCommandBarButton").Enabled);
        return inspectorRibbon.Enabled;
      }
      Assert.False(inspector(1));
      // The German Vorgangs-ID phrase also counts as a ticket ID; item 1 has no ID, and item 3 is
      // not mail.
      Assert.True(inspector(2));
      Assert.False(inspector(3));
      // Inspector activations do not touch the explorer button, which stays off after explorer(3).
      Assert.False(ribbon.Enabled);
    }
  }
}
