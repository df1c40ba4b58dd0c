using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using Xunit;

namespace BriroLio.Tests
{
  public class AddinModuleTests : TestHost
  {
    [Fact]
    public void Load_shows_the_captions_of_Outlooks_UI_language()
    {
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
      Assert.Equal("Aktion", Part<ADXRibbonGroup>(german, "adxRibbonGroup1").Caption);
      Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
    }
  }
}
