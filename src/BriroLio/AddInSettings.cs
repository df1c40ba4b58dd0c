using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BriroLio
{
  /// <summary>
  /// Holds the add-in's settings, persisted as XML in the user's local application data folder
  /// under BriroLio.
  /// </summary>
  public class AddInSettings
  {
    static string settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),"BriroLio");
    static string settingsFileName = "Settings.xml";
    const string key = "<encryption-key>";

    [Category("Connection")]
    public string Url { set; get; } = "https://crm.example";
    [Category("User")]
    public string Client { set; get; }
    [Category("User")]
    public string UserName { set; get; }
    /// <summary>
    /// The password as the XML file holds it, hidden from property grids; it converts through
    /// Serializer with the fixed key.
    /// </summary>
    [Browsable(false)]
    public string PasswordEncrypted
    {
      set
      {
        this.Password = Serializer.Decrypt(value,key);
      }
      get
      {
        return this.Password == null ? null : Serializer.Encrypt(this.Password, key);
      }
    }
    [Category("Security")]
    [PasswordPropertyText(true)]
    public string Password { set; get; }
    /// <summary>
    /// Password is written only as PasswordEncrypted; a Password element of an older file is still
    /// read.
    /// </summary>
    public bool ShouldSerializePassword()
    {
      return false;
    }

    /// <summary>
    /// The folder is created on first save, because XmlWriter.Create does not create missing
    /// directories.
    /// </summary>
    public static void SaveSettings(AddInSettings settings)
    { 
      var fileName = Path.Combine(settingsFolder, settingsFileName);
      if (!Directory.Exists(settingsFolder)) {
        Directory.CreateDirectory(settingsFolder);
      }

      Serializer.Save<AddInSettings>(settings, fileName);
    }
    
    /// <summary>
    /// With no settings file yet, this returns defaults, so Url holds its initializer and the other
    /// fields are null.
    /// </summary>
    public static AddInSettings GetSettings() {
      var fileName = Path.Combine(settingsFolder, settingsFileName);
      if (File.Exists(fileName)) {
        return Serializer.Load<AddInSettings>(fileName);
      }
      else {
        return new AddInSettings();
      }        
    }
  }
}
