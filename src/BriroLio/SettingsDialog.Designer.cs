namespace BriroLio
{
  partial class SettingsDialog
  {
    private System.Windows.Forms.PropertyGrid propertyGrid;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;

    private void InitializeComponent()
    {
      this.propertyGrid = new System.Windows.Forms.PropertyGrid();
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      //
      // propertyGrid
      //
      this.propertyGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.propertyGrid.Location = new System.Drawing.Point(12, 12);
      this.propertyGrid.Size = new System.Drawing.Size(360, 260);
      this.propertyGrid.ToolbarVisible = false;
      //
      // okButton
      //
      this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Location = new System.Drawing.Point(216, 282);
      this.okButton.Text = "OK";
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      //
      // cancelButton
      //
      this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(297, 282);
      this.cancelButton.Text = "Cancel";
      //
      // SettingsDialog
      //
      this.AcceptButton = this.okButton;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(384, 317);
      this.Controls.Add(this.propertyGrid);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.cancelButton);
      this.Text = "Jalvorio Options";
      this.ResumeLayout(false);
    }
  }
}
