/*
 * Checks the settings helpers: password encryption, XML round trips through a string, a file and a
 * stream, defaults when no settings file exists, and the options dialog saving only on OK. The
 * settings file sits in the TempFolder that all test classes share. So tests that expect defaults
 * delete it first rather than rely on an earlier test's state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Xunit;

namespace BriroLio.Tests
{
  public class SettingsTests : TestHost
  {
    /// <summary>
    /// Flattens the four fields in a fixed order, so Assert.Equal compares them one by one.
    /// </summary>
    static string[] Values(AddInSettings settings) => new[] { settings.Url, settings.Client, settings.UserName, settings.Password };

    /// <summary>
    /// A property, so each read builds a new instance and no test can change another's copy.
    /// </summary>
    static AddInSettings demo => new AddInSettings { Url = "http://127.0.0.1:8080/", Client = "acme", UserName = "demo", Password = "secret" };

    [Fact]
    public void Encrypt_puts_a_fresh_IV_in_front_and_Decrypt_gives_the_text_back()
    {
      var text = "Passwort für den Mandanten, länger als ein AES-Block von sechzehn Bytes";
      var first = Serializer.Encrypt(text, "key");
      // The same text and key give different output on each call, so the round trip is checked
      // through Decrypt rather than by comparing ciphertexts.
      Assert.NotEqual(first, Serializer.Encrypt(text, "key"));
      Assert.Equal(text, Serializer.Decrypt(first, "key"));
      Assert.Null(Serializer.Decrypt("", "key"));

      var settings = new AddInSettings { Password = "secret" };
      // PasswordEncrypted is the stored form; setting it on a new instance gives Password back.
      Assert.NotEqual("secret", settings.PasswordEncrypted);
      Assert.Equal("secret", new AddInSettings { PasswordEncrypted = settings.PasswordEncrypted }.Password);
    }

    [Fact]
    public void Xml_files_and_streams_round_trip_the_settings()
    {
      Assert.Equal(Values(demo), Values(Serializer.GetFromXml<AddInSettings>(Serializer.GetXml(demo))));
      // A plain Password element is still read back as the password.
      Assert.Equal("secret", Serializer.GetFromXml<AddInSettings>("<AddInSettings><Password>secret</Password></AddInSettings>").Password);
      var file = Path.Combine(TempFolder, "settings-copy.xml");
      Serializer.Save(demo, file);
      Assert.Equal(Values(demo), Values(Serializer.Load<AddInSettings>(file)));
      using (var stream = File.OpenRead(file))
        Assert.Equal(Values(demo), Values(Serializer.Load<AddInSettings>(stream)));
    }

    [Fact]
    public void Without_a_file_the_defaults_show_and_SaveSettings_is_read_back()
    {
      if (File.Exists(SettingsFile))
        File.Delete(SettingsFile);
      // Without a file only Url has a default; client, user and password stay null.
      Assert.Equal(new[] { "https://crm.example", null, null, null }, Values(AddInSettings.GetSettings()));
      AddInSettings.SaveSettings(demo);
      // The saved file holds the password only in encrypted form.
      Assert.DoesNotContain("secret", File.ReadAllText(SettingsFile));
      Assert.Equal(Values(demo), Values(AddInSettings.GetSettings()));
    }

    [Fact]
    public void Options_dialog_saves_on_OK_and_not_on_Cancel()
    {
      if (File.Exists(SettingsFile))
        File.Delete(SettingsFile);
      var module = new AddinModule();
      // Clicks the button, then in the dialog records the shown Url, sets a new one and presses OK
      // or Cancel; it returns the Url the dialog showed.
      string edit(Action click, string url, bool ok) {
        string shown = null;
        MessageBoxes(click, dialog => {
          var settings = (AddInSettings)dialog.Controls.OfType<PropertyGrid>().Single().SelectedObject;
          shown = settings.Url;
          settings.Url = url;
          (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
        });
        return shown;
      }
      Assert.Equal("https://crm.example", edit(Part<ADXRibbonButton>(module, "optionsRibbonButton").PerformClick, "http://127.0.0.1:8080/", ok: true));
      Assert.Equal("http://127.0.0.1:8080/", AddInSettings.GetSettings().Url);
      // The dialog shows the 8080 value saved by OK; Cancel leaves it unchanged even though the
      // grid's copy was edited.
      Assert.Equal("http://127.0.0.1:8080/", edit(Part<ADXCommandBarButton>(module, "optionsAdxCommandBarButton").PerformClick, "http://127.0.0.1:9090/", ok: false));
      Assert.Equal("http://127.0.0.1:8080/", AddInSettings.GetSettings().Url);
    }
  }
}
