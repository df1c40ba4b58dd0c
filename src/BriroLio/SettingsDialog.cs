using System;
using System.Windows.Forms;

namespace BriroLio
{
  /// <summary>
  /// Edits the add-in's settings in a property grid; OK saves them, Cancel leaves the file alone.
  /// </summary>
  public partial class SettingsDialog : Form
  {
    public SettingsDialog()
    {
      InitializeComponent();
      propertyGrid.SelectedObject = AddInSettings.GetSettings();
    }

    private void okButton_Click(object sender, EventArgs e)
    {
      AddInSettings.SaveSettings((AddInSettings)propertyGrid.SelectedObject);
    }
  }
}
