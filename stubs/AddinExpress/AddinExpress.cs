// Stand-in for Add-in Express (AddinExpress.MSO), which no registry serves: the module base, the
// components, enums and delegates that BriroLio's AddinModule uses, and the host's side of them
// (OnConnection / OnDisconnection as Office calls them, PerformClick for the buttons, Raise... for
// the Outlook events). ADXRegister / ADXUnregister record the add-in under Outlook's Addins key.
namespace AddinExpress.MSO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXOlExplorer_EventHandler(object sender, object explorer);
    public delegate void ADXOlInspector_EventHandler(object sender, object inspector, string folderName);

    [Flags]
    public enum ADXRibbons { msrOutlookMailRead = 1, msrOutlookExplorer = 2 }
    public enum ADXRibbonXControlSize { Regular, Large }
    public enum ADXOfficeHostApp { ohaOutlook }
    public enum ADXMsoButtonStyle { adxMsoButtonIconAndCaption }

    public interface IRibbonControl
    {
        string Id { get; }
    }

    public class ADXAddinModule : Component
    {
        public const string OutlookAddinsKey = @"Software\Microsoft\Office\Outlook\Addins";

        public static ADXAddinModule CurrentInstance { get; private set; }
        public object HostApplication { get; private set; }
        public string AddinName { get; set; }
        public bool RegisterForAllUsers { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
        public event ADXEvents_EventHandler AddinInitialize;
        public event ADXEvents_EventHandler AddinFinalize;

        public virtual IContainer GetContainer()
        {
            return null;
        }

        public virtual void UninstallControls()
        {
        }

        // The host's side: Office connects the add-in to its application object and disconnects it on exit.
        public void OnConnection(object application)
        {
            // Office calls IDTExtensibility2.OnConnection with the connect mode, the add-in
            // instance and a custom array as well; this stub takes only the application.
            HostApplication = application;
            CurrentInstance = this;
            AddinInitialize?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unlike Office's OnDisconnection, this stub receives no remove mode and no custom array.
        /// </summary>
        public void OnDisconnection()
        {
            AddinFinalize?.Invoke(this, EventArgs.Empty);
            HostApplication = null;
        }

        public static void ADXRegister(Type t)
        {
            using (var module = (ADXAddinModule)Activator.CreateInstance(t))
            using (var key = AddinsKey(module).CreateSubKey(ProgId(t)))
            {
                key.SetValue("LoadBehavior", 3, RegistryValueKind.DWord);
                key.SetValue("FriendlyName", module.AddinName ?? t.FullName);
            }
        }

        public static void ADXUnregister(Type t)
        {
            using (var module = (ADXAddinModule)Activator.CreateInstance(t))
            {
                AddinsKey(module).DeleteSubKeyTree(ProgId(t), false);
            }
        }

        static RegistryKey AddinsKey(ADXAddinModule module)
        {
            return (module.RegisterForAllUsers ? Registry.LocalMachine : Registry.CurrentUser).CreateSubKey(OutlookAddinsKey);
        }

        static string ProgId(Type t)
        {
            var progId = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
            return progId != null ? progId.Value : t.FullName;
        }
    }

    public class ADXRibbonControl : Component, IRibbonControl
    {
        // Components add themselves to the module's container, where the host finds them.
        public ADXRibbonControl(IContainer container)
        {
            container.Add(this);
        }

        public string Id { get; set; }
        public string Caption { get; set; }
        public ADXRibbons Ribbons { get; set; }
        public Color ImageTransparentColor { get; set; }
    }

    public class ADXRibbonTab : ADXRibbonControl
    {
        public ADXRibbonTab(IContainer container) : base(container) { }
        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();
    }

    public class ADXRibbonGroup : ADXRibbonControl
    {
        public ADXRibbonGroup(IContainer container) : base(container) { }
        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();
    }

    public class ADXRibbonButton : ADXRibbonControl
    {
        public ADXRibbonButton(IContainer container) : base(container) { }
        public int Image { get; set; }
        public ImageList ImageList { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
        public bool Enabled { get; set; } = true;
        public event ADXRibbonOnAction_EventHandler OnClick;

        /// <summary>
        /// Raises OnClick even when Enabled is false, unlike Office, which does not run the action
        /// of a disabled ribbon control.
        /// </summary>
        public void PerformClick()
        {
            OnClick?.Invoke(this, this, false);
        }
    }

    public class ADXCommandBar : Component
    {
        public ADXCommandBar(IContainer container)
        {
            container.Add(this);
        }

        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public List<ADXCommandBarButton> Controls { get; } = new List<ADXCommandBarButton>();
        public ADXOfficeHostApp SupportedApps { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
    }

    public class ADXOlInspectorCommandBar : ADXCommandBar
    {
        public ADXOlInspectorCommandBar(IContainer container) : base(container) { }
    }

    public class ADXCommandBarButton : Component
    {
        public ADXCommandBarButton(IContainer container)
        {
            container.Add(this);
        }

        public string Caption { get; set; }
        public string ControlTag { get; set; }
        public int Image { get; set; }
        public ImageList ImageList { get; set; }
        public Color ImageTransparentColor { get; set; }
        public ADXMsoButtonStyle Style { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public bool Enabled { get; set; } = true;
        public event ADXClick_EventHandler Click;

        /// <summary>
        /// Likewise raises Click even when Enabled is false, whereas Office does not let a disabled
        /// command bar button be clicked.
        /// </summary>
        public void PerformClick()
        {
            Click?.Invoke(this);
        }
    }

    public class ADXOutlookAppEvents : Component
    {
        public ADXOutlookAppEvents(IContainer container)
        {
            container.Add(this);
        }

        public event ADXOlExplorer_EventHandler ExplorerSelectionChange;
        public event ADXOlInspector_EventHandler InspectorActivate;

        public void RaiseExplorerSelectionChange(object explorer)
        {
            ExplorerSelectionChange?.Invoke(this, explorer);
        }

        public void RaiseInspectorActivate(object inspector, string folderName)
        {
            InspectorActivate?.Invoke(this, inspector, folderName);
        }
    }
}
