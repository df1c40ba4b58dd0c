using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriroLio;
using OutlookStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BriroLio.Tests
{
  /// <summary>
  /// Joins the add-in to the Outlook stand-in as the start does. Settings (LocalApplicationData is
  /// XDG_DATA_HOME under Mono) and the machine registry live in a temporary folder; so that this
  /// is set first, test classes touch AddInSettings in no static or field initializer.
  /// </summary>
  public abstract class TestHost
  {
    protected static readonly string TempFolder = Path.Combine(Path.GetTempPath(), "BriroLio.Tests-" + Guid.NewGuid().ToString("N"));

    static TestHost()
    {
      Directory.CreateDirectory(TempFolder);
      Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(TempFolder, "data"));
      Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(TempFolder, "registry"));
    }

    protected static string SettingsFile => Path.Combine(TempFolder, "data", "BriroLio", "Settings.xml");

    /// <summary>An Outlook stand-in holding one mail for each body, in this order.</summary>
    protected static OutlookApplication Outlook(int languageId, params string[] bodies)
    {
      var folder = Directory.CreateDirectory(Path.Combine(TempFolder, Guid.NewGuid().ToString("N"))).FullName;
      for (int i = 0; i < bodies.Length; i++)
        File.WriteAllText(Path.Combine(folder, $"{i}.eml"), $"Subject: Mail {i}\r\nFrom: a@example.org\r\n\r\n{bodies[i]}\r\n");
      return new OutlookApplication(folder, languageId);
    }

    protected static AddinModule Connect(OutlookApplication outlook)
    {
      var module = new AddinModule();
      module.OnConnection(outlook);
      return module;
    }

    protected static T Part<T>(AddinModule module, string field)
    {
      return (T)typeof(AddinModule).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(module);
    }

    /// <summary>
    /// Runs the action while a Windows Forms timer closes each message box it shows, and returns
    /// them as "caption: text". Other forms are handed to onForm.
    /// </summary>
    protected static List<string> MessageBoxes(Action action, Action<Form> onForm = null)
    {
      var shown = new List<string>();
      var handed = new HashSet<Form>();
      using (var timer = new Timer { Interval = 100 }) {
        timer.Tick += (sender, e) => {
          foreach (var form in Application.OpenForms.Cast<Form>().ToList()) {
            var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text == null) {
              if (handed.Add(form))
                onForm?.Invoke(form);
              continue;
            }
            shown.Add($"{form.Text}: {text.GetValue(form)}".Split('\n')[0]);
            form.Close();
          }
        };
        timer.Start();
        action();
      }
      return shown;
    }
  }
}
