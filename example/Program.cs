// The start: a short Windows Forms program that does Outlook's part (and regasm's) for the
// add-ins registered under Outlook's Addins key, on the Outlook stand-in in stubs/Outlook.
//   Host --register|--unregister <add-in assembly>
//   Host <folder of .eml files> [UI language LCID, 1033 by default]
namespace Host
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using AddinExpress.MSO;
    using Microsoft.Office.Interop.Outlook;
    using Microsoft.Win32;
    using OutlookStandIn;

    /// <summary>
    /// Hosts every add-in for the whole process. The only shared state is the buttons list: each
    /// window's toolbar adds to it, and the idle handler polls it.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Each entry pairs a toolbar button with delegates that read its add-in control's caption
        /// and enabled state. Polling them keeps the UI in step with whatever the add-in sets
        /// later.
        /// </summary>
        static readonly List<Tuple<Button, Func<string>, Func<bool>>> buttons = new List<Tuple<Button, Func<string>, Func<bool>>>();

        [STAThread]
        static void Main(string[] args)
        {
            // Registration mode needs args[1]. args[0] is read without a check, so at least one
            // argument must always be given.
            if (args[0] == "--register" || args[0] == "--unregister") {
                var function = args[0] == "--register" ? typeof(ComRegisterFunctionAttribute) : typeof(ComUnregisterFunctionAttribute);
                // Invokes each static method, public or not, that carries the chosen attribute and
                // is declared on the exported type itself, passing that type as regasm does.
                // DeclaredOnly skips inherited methods.
                foreach (var type in Assembly.LoadFrom(args[1]).GetExportedTypes())
                    foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly))
                        if (method.IsDefined(function))
                            method.Invoke(null, new object[] { type });
                return;
            }

            var outlook = new OutlookApplication(args[0], args.Length > 1 ? int.Parse(args[1]) : 1033);
            var addins = LoadAddins();
            // Each add-in connects inside its own Run, so one that throws does not keep the others
            // from loading. ADXAddinModule.CurrentInstance ends up as the last one connected.
            foreach (var addin in addins)
                Run(() => addin.OnConnection(outlook));

            var window = new Form { Text = "Outlook stand-in: " + Path.GetFileName(Path.GetFullPath(args[0])), Size = new Size(720, 420) };
            var list = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended };
            list.Items.AddRange(outlook.Items.Select(item => (object)new ItemEntry(item)).ToArray());
            // With multi-extended selection this event can fire more than once for one change.
            // Comparing with the current selection, order included, makes each real change raise
            // ExplorerSelectionChange only once.
            list.SelectedIndexChanged += (sender, e) => {
                var selected = list.SelectedItems.Cast<ItemEntry>().Select(entry => entry.Item).ToList();
                if (selected.SequenceEqual(outlook.SelectedItems))
                    return;
                // The list is refilled in place because SelectedItems has no setter, and Selection
                // takes a snapshot of it on each read.
                outlook.SelectedItems.Clear();
                outlook.SelectedItems.AddRange(selected);
                // An add-in may have several ADXOutlookAppEvents components. An exception from one
                // skips the rest of that add-in's components, but not the other add-ins.
                foreach (var addin in addins)
                    Run(() => Part<ADXOutlookAppEvents>(addin).ToList().ForEach(events => events.RaiseExplorerSelectionChange(outlook.ActiveExplorer())));
            };
            list.DoubleClick += (sender, e) => {
                if (list.SelectedItem != null)
                    OpenInspector(outlook, addins, ((ItemEntry)list.SelectedItem).Item);
            };
            window.Controls.Add(list);
            // The main window shows the explorer ribbon tabs and every command bar that is not an
            // inspector bar.
            window.Controls.Add(Toolbar(addins, ADXRibbons.msrOutlookExplorer, inspector: false));
            window.FormClosed += (sender, e) => addins.ForEach(addin => Run(addin.OnDisconnection));
            Application.Idle += (sender, e) => {
                // Closed inspector windows dispose their buttons. Dropping those entries first
                // keeps the loop from writing to disposed controls.
                buttons.RemoveAll(button => button.Item1.IsDisposed);
                buttons.ForEach(button => {
                    button.Item1.Text = button.Item2();
                    button.Item1.Enabled = button.Item3();
                });
            };
            Application.Run(window);
        }

        // Outlook loads the add-ins whose Addins key has LoadBehavior 3, by the class whose ProgId fits.
        static List<ADXAddinModule> LoadAddins()
        {
            // Collects subkey names from HKLM, then HKCU. A name qualifies only if its
            // LoadBehavior equals the Int32 3, as a DWORD reads back, so a string "3" does not
            // count.
            var progIds = new[] { Registry.LocalMachine, Registry.CurrentUser }
                .Select(root => root.OpenSubKey(ADXAddinModule.OutlookAddinsKey)).Where(key => key != null)
                .SelectMany(key => key.GetSubKeyNames().Where(name => 3.Equals(key.OpenSubKey(name).GetValue("LoadBehavior"))))
                .ToList();
            // Every DLL beside the executable is loaded outside Run, so a DLL that fails to load
            // ends the program. Each matching type needs a public parameterless constructor, and
            // it is created once even if both hives list its ProgId.
            return Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll")
                .SelectMany(file => Assembly.LoadFrom(file).GetExportedTypes())
                .Where(type => typeof(ADXAddinModule).IsAssignableFrom(type) && type.IsDefined(typeof(ProgIdAttribute))
                    && progIds.Contains(type.GetCustomAttribute<ProgIdAttribute>().Value, StringComparer.OrdinalIgnoreCase))
                .Select(type => (ADXAddinModule)Activator.CreateInstance(type))
                .ToList();
        }

        static void OpenInspector(OutlookApplication outlook, List<ADXAddinModule> addins, object item)
        {
            // Each window gets its own inspector object, so the reference comparisons below tell
            // the windows apart.
            var inspector = new OutlookInspector(item);
            var mail = item as MailItem;
            // Items that are not mail show their ToString as the title and get an empty body.
            var window = new Form { Text = mail?.Subject ?? item.ToString(), Size = new Size(600, 400) };
            window.Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Text = mail?.Body });
            window.Controls.Add(Toolbar(addins, ADXRibbons.msrOutlookMailRead, inspector: true));
            // Without a window manager only Shown comes; with one, Activated comes too.
            EventHandler activate = (sender, e) => {
                // InspectorActivate is raised only when this window becomes the active inspector,
                // so Shown followed by Activated, or refocusing the same window, raises it just
                // once. The folder name passed is always Inbox.
                if (outlook.OpenInspector == inspector)
                    return;
                outlook.OpenInspector = inspector;
                foreach (var addin in addins)
                    Run(() => Part<ADXOutlookAppEvents>(addin).ToList().ForEach(events => events.RaiseInspectorActivate(inspector, "Inbox")));
            };
            window.Shown += activate;
            window.Activated += activate;
            window.FormClosed += (sender, e) => {
                // Clears only if this window is still the active inspector, so closing an older
                // window leaves a newer active one set.
                if (outlook.OpenInspector == inspector)
                    outlook.OpenInspector = null;
            };
            window.Show();
        }

        // The add-ins' ribbon buttons for this ribbon, then the buttons of their explorer or inspector command bars.
        static Control Toolbar(List<ADXAddinModule> addins, ADXRibbons ribbon, bool inspector)
        {
            var toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            foreach (var addin in addins) {
                // Only groups placed directly in a matching tab, and buttons placed directly in
                // such groups, appear. Caption and enabled state are read through closures for the
                // idle poll, while the image is fixed when the button is created.
                foreach (var group in Part<ADXRibbonTab>(addin).Where(tab => tab.Ribbons.HasFlag(ribbon)).SelectMany(tab => tab.Controls.OfType<ADXRibbonGroup>())) {
                    toolbar.Controls.Add(new Label { Text = group.Caption + ":", AutoSize = true, Padding = new Padding(0, 8, 0, 0) });
                    foreach (var button in group.Controls.OfType<ADXRibbonButton>())
                        toolbar.Controls.Add(Button(button.ImageList, button.Image, () => button.Caption, () => button.Enabled, button.PerformClick));
                }
                // The is test binds before ==, so inspector windows get the
                // ADXOlInspectorCommandBar bars and the explorer gets all the others.
                foreach (var bar in Part<ADXCommandBar>(addin).Where(bar => bar is ADXOlInspectorCommandBar == inspector)) {
                    toolbar.Controls.Add(new Label { Text = bar.CommandBarName + ":", AutoSize = true, Padding = new Padding(0, 8, 0, 0) });
                    foreach (var button in bar.Controls)
                        toolbar.Controls.Add(Button(button.ImageList, button.Image, () => button.Caption, () => button.Enabled, button.PerformClick));
                }
            }
            return toolbar;
        }

        static Button Button(ImageList images, int image, Func<string> caption, Func<bool> enabled, Action click)
        {
            var button = new Button { AutoSize = true, Image = images?.Images[image], TextImageRelation = TextImageRelation.ImageBeforeText };
            button.Click += (sender, e) => Run(click);
            buttons.Add(Tuple.Create(button, caption, enabled));
            return button;
        }

        /// <summary>
        /// Relies on each add-in overriding GetContainer, because the base method returns null.
        /// </summary>
        static IEnumerable<T> Part<T>(ADXAddinModule addin)
        {
            return addin.GetContainer().Components.OfType<T>();
        }

        // An exception that escapes an add-in is shown, as Add-in Express reports add-in errors, and the host goes on.
        static void Run(Action action)
        {
            try {
                action();
            }
            catch (System.Exception e) {
                MessageBox.Show(e.Message, "Add-in error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        class ItemEntry
        {
            public ItemEntry(object item)
            {
                Item = item;
            }

            public object Item { get; }

            /// <summary>
            /// A mail whose subject is null falls back to ToString, the same as an item that is not
            /// mail.
            /// </summary>
            public override string ToString() => (Item as MailItem)?.Subject ?? Item.ToString();
        }
    }
}
