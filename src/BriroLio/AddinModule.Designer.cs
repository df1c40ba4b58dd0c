namespace BriroLio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using AddinExpress.MSO;

    /// <summary>
    ///   <b>Add-in Express OUTLOOK Add-in Module</b>
    ///   <para>
    ///     Expose this module as an Add-in. When users load the Add-in in an OUTLOOK host,
    ///     an instance of this Add-in module is automatically created each time.
    ///   </para>
    /// </summary>
    /// <remarks>
    ///     <para>
    ///       Visit <see href="https://www.add-in-express.com/support">Add-in Express Support and Troubleshooting</see> for troubleshooting tips and frequently asked questions.
    ///     </para>
    ///     <para>
    ///	      You can find more information at <see href="https://www.add-in-express.com/creating-addins-blog/">Add-in Express Blog</see>.
    ///     </para>
    /// </remarks>
    [GuidAttribute("2536AB62-B396-4BF4-9A16-A4DDBE2B18DC"), ProgId("BriroLio.AddinModule")]
    public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
    {
        public AddinModule()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;

        // Required by the Visual Studio Componet Designer support
        public override System.ComponentModel.IContainer GetContainer()
        {
            if (components == null)
                components = new System.ComponentModel.Container();
            return components;
        }

        // DLL entry point for self-registration
        [ComRegisterFunction()]
        public static void AddinRegister(System.Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXRegister(t);
        }

        // DLL entry point for self-unregistration
        [ComUnregisterFunction()]
        public static void AddinUnregister(System.Type t)
        {
            AddinExpress.MSO.ADXAddinModule.ADXUnregister(t);
        }

        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Add-in Express automatic code

        //------------------- please do not change the following code manually --------------------
        private AddinExpress.MSO.ADXRibbonTab explorerAdxRibbonTab;
        private AddinExpress.MSO.ADXRibbonGroup actionAdxRibbonGroup;
        private AddinExpress.MSO.ADXRibbonButton saveInJalvorioAdxRibbonButton;
        private ImageList imageList;
        private AddinExpress.MSO.ADXCommandBar explorerAdxCommandBar;
        private AddinExpress.MSO.ADXCommandBarButton saveInJalvorioCbAdxCommandBarButton;
        private ImageList smallImageList;
        private AddinExpress.MSO.ADXOlInspectorCommandBar inspectorCommandBar;
        private AddinExpress.MSO.ADXCommandBarButton saveInJalvorioCb2AdxCommandBarButton;
        private AddinExpress.MSO.ADXRibbonTab inspectorAdxRibbonTab;
        private AddinExpress.MSO.ADXRibbonGroup inspectorActionAdxRibbonGroup;
        private AddinExpress.MSO.ADXRibbonButton saveInJalvorio2AdxRibbonButton;
        private AddinExpress.MSO.ADXRibbonButton taskViewRibbonButton;
        private AddinExpress.MSO.ADXCommandBarButton taskViewCbAdxCommandBarButton;
        private AddinExpress.MSO.ADXCommandBarButton taskViewCb2AdxCommandBarButton;
        private AddinExpress.MSO.ADXRibbonButton taskView2AdxRibbonButton;
        private AddinExpress.MSO.ADXOutlookAppEvents adxOutlookEvents;
        private AddinExpress.MSO.ADXRibbonGroup settingsAdxRibbonGroup;
        private AddinExpress.MSO.ADXRibbonButton optionsRibbonButton;
        private AddinExpress.MSO.ADXCommandBarButton optionsAdxCommandBarButton;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
            this.explorerAdxRibbonTab = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.actionAdxRibbonGroup = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.saveInJalvorioAdxRibbonButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.taskViewRibbonButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.settingsAdxRibbonGroup = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.optionsRibbonButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.explorerAdxCommandBar = new AddinExpress.MSO.ADXCommandBar(this.components);
            this.saveInJalvorioCbAdxCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.smallImageList = new System.Windows.Forms.ImageList(this.components);
            this.taskViewCbAdxCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.optionsAdxCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.inspectorCommandBar = new AddinExpress.MSO.ADXOlInspectorCommandBar(this.components);
            this.saveInJalvorioCb2AdxCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.taskViewCb2AdxCommandBarButton = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.inspectorAdxRibbonTab = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.inspectorActionAdxRibbonGroup = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.saveInJalvorio2AdxRibbonButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.taskView2AdxRibbonButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxOutlookEvents = new AddinExpress.MSO.ADXOutlookAppEvents(this.components);

            //
            // explorerAdxRibbonTab
            //
            resources.ApplyResources(this.explorerAdxRibbonTab, "explorerAdxRibbonTab");
            this.explorerAdxRibbonTab.Controls.Add(this.actionAdxRibbonGroup);
            this.explorerAdxRibbonTab.Controls.Add(this.settingsAdxRibbonGroup);
            this.explorerAdxRibbonTab.Id = "adxRibbonTab_736c922350af4eb79fa6a3008fe8fab4";
            this.explorerAdxRibbonTab.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // actionAdxRibbonGroup
            // 
            resources.ApplyResources(this.actionAdxRibbonGroup, "actionAdxRibbonGroup");
            this.actionAdxRibbonGroup.Controls.Add(this.saveInJalvorioAdxRibbonButton);
            this.actionAdxRibbonGroup.Controls.Add(this.taskViewRibbonButton);
            this.actionAdxRibbonGroup.Id = "adxRibbonGroup_f0ddcd8d507d4b8d949af915a9a56edb";
            this.actionAdxRibbonGroup.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.actionAdxRibbonGroup.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // saveInJalvorioAdxRibbonButton
            // 
            resources.ApplyResources(this.saveInJalvorioAdxRibbonButton, "saveInJalvorioAdxRibbonButton");
            this.saveInJalvorioAdxRibbonButton.Id = "adxRibbonButton_d5bfb6e4226042849a2a692a16ab359f";
            this.saveInJalvorioAdxRibbonButton.Image = 0;
            this.saveInJalvorioAdxRibbonButton.ImageList = this.imageList;
            this.saveInJalvorioAdxRibbonButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.saveInJalvorioAdxRibbonButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.saveInJalvorioAdxRibbonButton.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.saveInJalvorioAdxRibbonButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.saveInJalvorioAdxRibbonButton_OnClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Jalvorio-Icon-32x32.png");
            this.imageList.Images.SetKeyName(1, "save-internet.png");
            this.imageList.Images.SetKeyName(2, "application-find.png");
            this.imageList.Images.SetKeyName(3, "window-gear@32px.png");
            // 
            // taskViewRibbonButton
            // 
            resources.ApplyResources(this.taskViewRibbonButton, "taskViewRibbonButton");
            this.taskViewRibbonButton.Id = "adxRibbonButton_374933a7dde149af9c97799752b7e6ae";
            this.taskViewRibbonButton.Image = 2;
            this.taskViewRibbonButton.ImageList = this.imageList;
            this.taskViewRibbonButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.taskViewRibbonButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.taskViewRibbonButton.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.taskViewRibbonButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.taskViewRibbonButton_OnClick);
            // 
            // settingsAdxRibbonGroup
            // 
            resources.ApplyResources(this.settingsAdxRibbonGroup, "settingsAdxRibbonGroup");
            this.settingsAdxRibbonGroup.Controls.Add(this.optionsRibbonButton);
            this.settingsAdxRibbonGroup.Id = "adxRibbonGroup_a96e26ca76224bcb89f1cadb6027142e";
            this.settingsAdxRibbonGroup.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.settingsAdxRibbonGroup.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // optionsRibbonButton
            // 
            resources.ApplyResources(this.optionsRibbonButton, "optionsRibbonButton");
            this.optionsRibbonButton.Id = "adxRibbonButton_f7be97c225964f3c8ed10019aad62770";
            this.optionsRibbonButton.Image = 3;
            this.optionsRibbonButton.ImageList = this.imageList;
            this.optionsRibbonButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.optionsRibbonButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.optionsRibbonButton.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.optionsRibbonButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.optionsRibbonButton_OnClick);
            // 
            // explorerAdxCommandBar
            // 
            resources.ApplyResources(this.explorerAdxCommandBar, "explorerAdxCommandBar");
            this.explorerAdxCommandBar.CommandBarTag = "259b565d-7c54-4e7d-a4c7-14e2f6b4b1bc";
            this.explorerAdxCommandBar.Controls.Add(this.saveInJalvorioCbAdxCommandBarButton);
            this.explorerAdxCommandBar.Controls.Add(this.taskViewCbAdxCommandBarButton);
            this.explorerAdxCommandBar.Controls.Add(this.optionsAdxCommandBarButton);
            this.explorerAdxCommandBar.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.explorerAdxCommandBar.Temporary = true;
            this.explorerAdxCommandBar.UpdateCounter = 19;
            // 
            // saveInJalvorioCbAdxCommandBarButton
            // 
            resources.ApplyResources(this.saveInJalvorioCbAdxCommandBarButton, "saveInJalvorioCbAdxCommandBarButton");
            this.saveInJalvorioCbAdxCommandBarButton.ControlTag = "17f77931-f1ff-46ae-9f28-16e126d5af78";
            this.saveInJalvorioCbAdxCommandBarButton.Image = 0;
            this.saveInJalvorioCbAdxCommandBarButton.ImageList = this.smallImageList;
            this.saveInJalvorioCbAdxCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.saveInJalvorioCbAdxCommandBarButton.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.saveInJalvorioCbAdxCommandBarButton.Temporary = true;
            this.saveInJalvorioCbAdxCommandBarButton.UpdateCounter = 8;
            this.saveInJalvorioCbAdxCommandBarButton.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.saveInJalvorioCbAdxCommandBarButton_Click);
            // 
            // smallImageList
            // 
            this.smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallImageList.ImageStream")));
            this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.smallImageList.Images.SetKeyName(0, "Jalvorio-Icon-16x16.png");
            this.smallImageList.Images.SetKeyName(1, "save-internet.png");
            this.smallImageList.Images.SetKeyName(2, "application-find.png");
            this.smallImageList.Images.SetKeyName(3, "window-gear@16px.png");
            // 
            // taskViewCbAdxCommandBarButton
            // 
            resources.ApplyResources(this.taskViewCbAdxCommandBarButton, "taskViewCbAdxCommandBarButton");
            this.taskViewCbAdxCommandBarButton.ControlTag = "3fbb1d40-207c-4577-a912-934a6d1acffe";
            this.taskViewCbAdxCommandBarButton.Image = 2;
            this.taskViewCbAdxCommandBarButton.ImageList = this.smallImageList;
            this.taskViewCbAdxCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.taskViewCbAdxCommandBarButton.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.taskViewCbAdxCommandBarButton.Temporary = true;
            this.taskViewCbAdxCommandBarButton.UpdateCounter = 9;
            this.taskViewCbAdxCommandBarButton.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.taskViewCbAdxCommandBarButton_Click);
            // 
            // optionsAdxCommandBarButton
            // 
            resources.ApplyResources(this.optionsAdxCommandBarButton, "optionsAdxCommandBarButton");
            this.optionsAdxCommandBarButton.ControlTag = "685027ec-bf93-40d9-bc0d-e257d39131ca";
            this.optionsAdxCommandBarButton.Image = 3;
            this.optionsAdxCommandBarButton.ImageList = this.smallImageList;
            this.optionsAdxCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.optionsAdxCommandBarButton.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.optionsAdxCommandBarButton.Temporary = true;
            this.optionsAdxCommandBarButton.UpdateCounter = 7;
            this.optionsAdxCommandBarButton.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.optionsAdxCommandBarButton_Click);
            // 
            // inspectorCommandBar
            // 
            resources.ApplyResources(this.inspectorCommandBar, "inspectorCommandBar");
            ((AddinExpress.MSO.ADXCommandBar)(this.inspectorCommandBar)).CommandBarTag = "5ac1314b-6e9a-4b0e-a205-3c9a5e41d681";
            ((AddinExpress.MSO.ADXCommandBar)(this.inspectorCommandBar)).Controls.Add(this.saveInJalvorioCb2AdxCommandBarButton);
            ((AddinExpress.MSO.ADXCommandBar)(this.inspectorCommandBar)).Controls.Add(this.taskViewCb2AdxCommandBarButton);
            ((AddinExpress.MSO.ADXCommandBar)(this.inspectorCommandBar)).Temporary = true;
            ((AddinExpress.MSO.ADXCommandBar)(this.inspectorCommandBar)).UpdateCounter = 10;
            // 
            // saveInJalvorioCb2AdxCommandBarButton
            // 
            resources.ApplyResources(this.saveInJalvorioCb2AdxCommandBarButton, "saveInJalvorioCb2AdxCommandBarButton");
            this.saveInJalvorioCb2AdxCommandBarButton.ControlTag = "a93ff757-7c7c-4fd8-b943-1ca6cda44c0f";
            this.saveInJalvorioCb2AdxCommandBarButton.Image = 0;
            this.saveInJalvorioCb2AdxCommandBarButton.ImageList = this.smallImageList;
            this.saveInJalvorioCb2AdxCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.saveInJalvorioCb2AdxCommandBarButton.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.saveInJalvorioCb2AdxCommandBarButton.Temporary = true;
            this.saveInJalvorioCb2AdxCommandBarButton.UpdateCounter = 7;
            this.saveInJalvorioCb2AdxCommandBarButton.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.saveInJalvorioCb2AdxCommandBarButton_Click);
            // 
            // taskViewCb2AdxCommandBarButton
            // 
            resources.ApplyResources(this.taskViewCb2AdxCommandBarButton, "taskViewCb2AdxCommandBarButton");
            this.taskViewCb2AdxCommandBarButton.ControlTag = "fbb450a1-44c3-4fab-8c4a-6f32e689c6e6";
            this.taskViewCb2AdxCommandBarButton.Image = 2;
            this.taskViewCb2AdxCommandBarButton.ImageList = this.smallImageList;
            this.taskViewCb2AdxCommandBarButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.taskViewCb2AdxCommandBarButton.Style = AddinExpress.MSO.ADXMsoButtonStyle.adxMsoButtonIconAndCaption;
            this.taskViewCb2AdxCommandBarButton.Temporary = true;
            this.taskViewCb2AdxCommandBarButton.UpdateCounter = 7;
            this.taskViewCb2AdxCommandBarButton.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.taskViewCb2AdxCommandBarButton_Click);
            // 
            // inspectorAdxRibbonTab
            // 
            resources.ApplyResources(this.inspectorAdxRibbonTab, "inspectorAdxRibbonTab");
            this.inspectorAdxRibbonTab.Controls.Add(this.inspectorActionAdxRibbonGroup);
            this.inspectorAdxRibbonTab.Id = "adxRibbonTab_ddfee3f3bb52429bb61b4bec87a07f75";
            this.inspectorAdxRibbonTab.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // inspectorActionAdxRibbonGroup
            // 
            resources.ApplyResources(this.inspectorActionAdxRibbonGroup, "inspectorActionAdxRibbonGroup");
            this.inspectorActionAdxRibbonGroup.Controls.Add(this.saveInJalvorio2AdxRibbonButton);
            this.inspectorActionAdxRibbonGroup.Controls.Add(this.taskView2AdxRibbonButton);
            this.inspectorActionAdxRibbonGroup.Id = "adxRibbonGroup_e91703e288884b6d90d4d0c258b062e3";
            this.inspectorActionAdxRibbonGroup.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.inspectorActionAdxRibbonGroup.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            // 
            // saveInJalvorio2AdxRibbonButton
            // 
            resources.ApplyResources(this.saveInJalvorio2AdxRibbonButton, "saveInJalvorio2AdxRibbonButton");
            this.saveInJalvorio2AdxRibbonButton.Id = "adxRibbonButton_c7cf0adbfd414d098bb792f169a2fac7";
            this.saveInJalvorio2AdxRibbonButton.Image = 0;
            this.saveInJalvorio2AdxRibbonButton.ImageList = this.imageList;
            this.saveInJalvorio2AdxRibbonButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.saveInJalvorio2AdxRibbonButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.saveInJalvorio2AdxRibbonButton.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.saveInJalvorio2AdxRibbonButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.saveInJalvorio2AdxRibbonButton_OnClick);
            // 
            // taskView2AdxRibbonButton
            // 
            resources.ApplyResources(this.taskView2AdxRibbonButton, "taskView2AdxRibbonButton");
            this.taskView2AdxRibbonButton.Id = "adxRibbonButton_a85fe11b74e5452d92e9af624a94e64a";
            this.taskView2AdxRibbonButton.Image = 2;
            this.taskView2AdxRibbonButton.ImageList = this.imageList;
            this.taskView2AdxRibbonButton.ImageTransparentColor = System.Drawing.Color.Empty;
            this.taskView2AdxRibbonButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookMailRead;
            this.taskView2AdxRibbonButton.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
            this.taskView2AdxRibbonButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.taskView2AdxRibbonButton_OnClick);
            // 
            // adxOutlookEvents
            // 
            this.adxOutlookEvents.InspectorActivate += new AddinExpress.MSO.ADXOlInspector_EventHandler(this.adxOutlookEvents_InspectorActivate);
            this.adxOutlookEvents.ExplorerSelectionChange += new AddinExpress.MSO.ADXOlExplorer_EventHandler(this.adxOutlookEvents_ExplorerSelectionChange);
            // 
            // AddinModule
            // 
            resources.ApplyResources(this, "$this");
            this.RegisterForAllUsers = true;
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;
            this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
            this.AddinFinalize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinFinalize);

        }
        //-----------------------------------------------------------------------------------------
        #endregion

    }
}
