/*
 * Handles the add-in's lifecycle, Outlook events and button clicks for two actions on one mail or
 * post item: uploading it to a server, and opening a browser page for a ticket ID found in its
 * body. At startup, AddinInitialize sets the UI culture, sets German captions and creates a
 * Redemption session that shares Outlook's MAPI session; saveItem needs that session to export the
 * item, and AddinFinalize releases it. Explorer buttons pick the item from the current selection
 * after checks, while inspector buttons pass the open item directly. Selection and inspector
 * events enable or disable the task view buttons depending on whether the body holds a ticket ID.
 */
namespace BriroLio {
    using System;
    using System.Windows.Forms;
    using AddinExpress.MSO;
    using Outlook = Microsoft.Office.Interop.Outlook;
    using System.Threading;
    using System.Globalization;
    using Redemption;
    using System.Net;
    using System.Collections.Specialized;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;

    public partial class AddinModule {
        object lockObject = new object();

        /// <summary>
        /// The lookbehinds keep the prefixes out of the match, so Match.Value holds only the
        /// digits; for example "see Ticket ID 4711 now" gives "4711", and only the first match is
        /// used.
        /// </summary>
        private const string taskIdRegexPattern = @"(?<=Vorgangs-ID )\d+|(?<=Ticket ID )\d+";

        /// <summary>
        /// Return the singleton of this Add-in's module.
        /// </summary>
        /// <returns>A ADXAddinModule instance.</returns>
        public static AddinModule CurrentInstance {
            get {
                // The "as" cast yields null rather than throwing if the current module is not an
                // AddinModule.
                return ADXAddinModule.CurrentInstance as AddinModule;
            }
        }

        public Outlook._Application OutlookApp {
            get {
                // Null when the host is not Outlook, since the cast is done with "as".
                return HostApplication as Outlook._Application;
            }
        }

        /// <summary>
        /// Created in AddinModule_AddinInitialize, used by saveItem to convert Outlook items, and
        /// released in AddinModule_AddinFinalize.
        /// </summary>
        private Redemption.RDOSession session;

        private void AddinModule_AddinInitialize(object sender, EventArgs e) {
            try {
                var languageId = OutlookApp.LanguageSettings.get_LanguageID(Microsoft.Office.Core.MsoAppLanguageID.msoLanguageIDUI);
                // Setting the UI culture makes resource lookups that use the thread's UI culture,
                // such as the message box texts, follow Outlook's UI language.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(languageId);

                // Translate some texts since we don't have a language CUE click
                if (languageId == 1031) {
                    // German translations currently only in Ribbon, CommandBar, Menu
                    saveInJalvorioAdxRibbonButton.Caption = "In Jalvorio speichern";
                    // Only language ID 1031 (German) gets captions here; every other language
                    // keeps the captions loaded from the designer resources.
                    saveInJalvorioCb2AdxCommandBarButton.Caption = "In Jalvorio speichern";
                    saveInJalvorioCbAdxCommandBarButton.Caption = "In Jalvorio speichern";

                    actionAdxRibbonGroup.Caption = "Aktion";
                    inspectorActionAdxRibbonGroup.Caption = "Aktion";

                    taskView2AdxRibbonButton.Caption = "Vorgangsansicht";
                    taskViewCb2AdxCommandBarButton.Caption = "Vorgangsansicht";
                    taskViewCbAdxCommandBarButton.Caption = "Vorgangsansicht";
                    taskViewRibbonButton.Caption = "Vorgangsansicht";
                }

                // Instantiate Redemption.RDOSession object for interop
                session = Redemption.RedemptionLoader.new_RDOSession();
                // Sharing Outlook's MAPIOBJECT lets Redemption work on the profile Outlook is
                // already logged on to. If any step in this block throws, the error is shown and
                // session may stay null.
                session.MAPIOBJECT = OutlookApp.Session.MAPIOBJECT;
            }
            catch (System.Exception ex) {
                MessageBox.Show(string.Format(Properties.Resources.ErrorInit, ex.Message), Properties.Resources.MsgHeaderError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the single selected item only if it is a MailItem or PostItem, otherwise warns
        /// and returns null; for example three selected items give OnlyOneMail, none gives OneMail,
        /// and one appointment gives OnlyMail. Outlook collections are 1-based, hence index 1.
        /// </summary>
        private object getSelectedExplorerItem() {
            Outlook.Selection oSel = null;

            try {
                oSel = OutlookApp.ActiveExplorer().Selection;
                if (oSel.Count > 1) {
                    MessageBox.Show(Properties.Resources.OnlyOneMail, Properties.Resources.MsgHeaderAttention, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return null;
                }

                if (oSel.Count < 1) {
                    MessageBox.Show(Properties.Resources.OneMail, Properties.Resources.MsgHeaderAttention, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return null;
                }

                if (!(oSel[1] is Outlook.MailItem) && !(oSel[1] is Outlook.PostItem)) {
                    MessageBox.Show(Properties.Resources.OnlyMail, Properties.Resources.MsgHeaderAttention, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return null;
                }

                return oSel[1];
            }
            finally {
                if (oSel != null) {
                    // Runs on every return path; only the Selection wrapper is released, and the
                    // item read from it is handed to the caller as is.
                    Marshal.ReleaseComObject(oSel);
                }
            }
        }

        private void saveSelectedExplorerItem() {
            object selectedItem = getSelectedExplorerItem();

            if (selectedItem != null) {
                saveItem(selectedItem);
            }
        }

        private void showTaskViewSelectedExplorerItem() {
            object selectedItem = getSelectedExplorerItem();

            if (selectedItem != null) {
                showTaskView(selectedItem);
            }
        }

        /// <summary>
        /// Exports the item as one MIME text, posts it with the session cookie to the folder URL,
        /// and, when the server answers with an empty body, opens that URL in the browser.
        /// </summary>
        private void saveItem(object item) {
            try {
                JalvorioSessionInfo sessionInfo;
                try {
                    // A throw here is reported under the upload error header; a null result means
                    // no login, reported separately below.
                    sessionInfo = JalvorioSessionInfo.GetSessionInfo();
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message, Properties.Resources.MsgHeaderErrorUpload, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (sessionInfo == null) {
                    MessageBox.Show(Properties.Resources.LoginRequired, Properties.Resources.MsgHeaderAttention, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                // save mail in HTTP POST
                string tempFile = Path.GetTempFileName();
                // Path.GetTempFileName creates an empty file that SaveAs then fills; the finally
                // block deletes it on success or failure, after its text has been copied into
                // formData.
                NameValueCollection formData = new NameValueCollection();
                try {
                    // Uses the session built at initialize to wrap the Outlook object as a
                    // Redemption mail.
                    Redemption.RDOMail rdoMail = session.GetRDOObjectFromOutlookObject(item) as Redemption.RDOMail;

                    // we use RFC822 here which is a single MIME messsage containing
                    // HTML-Body and inline images
                    rdoMail.SaveAs(tempFile, rdoSaveAsType.olRFC822);

                    Marshal.ReleaseComObject(rdoMail);

                    // Three form fields: a save flag of "1", the session cookie, and the whole
                    // RFC822 text.
                    formData.Add("save_message", "1");
                    formData.Add("cookie", sessionInfo.Cookie);
                    formData.Add("contents", File.ReadAllText(tempFile));
                }
                finally {
                    File.Delete(tempFile);
                }

                WebClient webClient = new WebClient();
                // UploadValues encodes formData as name=value pairs, matching this content type.
                webClient.Headers.Add("Content-type", "application/x-www-form-urlencoded");
                byte[] responseArray = null;
                try {
                    responseArray = webClient.UploadValues(sessionInfo.OutlookFolderUrl, "POST", formData);
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message, Properties.Resources.MsgHeaderErrorUpload, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally {
                    webClient.Dispose();
                }

                // The server signals success with an empty response body; any returned bytes are
                // treated as an upload error.
                if (responseArray.Length != 0) {
                    // uploadMessage returned with an error
                    MessageBox.Show(Properties.Resources.MsgErrorUpload, Properties.Resources.MsgHeaderError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Opens the folder URL in the default browser with the cookie and
                // show_save_options=1.
                Process.Start($"{sessionInfo.OutlookFolderUrl}?cookie={sessionInfo.Cookie}&show_save_options=1");
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, Properties.Resources.MsgHeaderError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Pulls the ticket ID from the item's body and opens the base URL for it; for example
        /// "Vorgangs-ID 123" in the body gives "...&amp;edit_entry=123&amp;tab=replies".
        /// </summary>
        private void showTaskView(object item) {
            try {
                JalvorioSessionInfo sessionInfo;
                try {
                    sessionInfo = JalvorioSessionInfo.GetSessionInfo();
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message, Properties.Resources.MsgHeaderErrorUpload, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (sessionInfo == null) {
                    MessageBox.Show(Properties.Resources.LoginRequired, Properties.Resources.MsgHeaderAttention, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                // Dynamic binding resolves Body at run time, so the same code serves MailItem and
                // PostItem; a missing member throws and is caught below.
                dynamic mailItem = item;
                string ticketId = Regex.Match(mailItem.Body, taskIdRegexPattern).Value;

                Process.Start($"{sessionInfo.BaseUrl}?cookie={sessionInfo.Cookie}&edit_entry={ticketId}&tab=replies");
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, Properties.Resources.MsgHeaderError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void showOptions() {
            var settingsDialog = new SettingsDialog();
            // ShowDialog is modal, so this call returns only after the dialog closes.
            settingsDialog.ShowDialog();
        }
        #region Explorer

        // the selection of an Explorer has changed and we need to update the ribbon with a
        // current context (e.g. "TaskViewButton")
        private void adxOutlookEvents_ExplorerSelectionChange(object sender, object explorer) {
            dynamic item = null;
            try {
                Outlook.Explorer outlookExplorer = explorer as Outlook.Explorer;
                if (outlookExplorer == null)
                    return;
                Outlook.Selection explorerSelection = outlookExplorer.Selection;
                if (explorerSelection == null)
                    return;
                // Only a selection of exactly one mail or post item can enable the buttons;
                // multiple selections, an empty one or any other item type disables them.
                if (explorerSelection.Count == 1) {
                    if (explorerSelection[1] is Outlook.MailItem || explorerSelection[1] is Outlook.PostItem) {
                        item = explorerSelection[1];

                        // check for a ticket ID in the message body
                        if (hasTaskId(item.Body)) {
                            setTaskViewExplorerButtonState(true);
                        }
                        else {
                            setTaskViewExplorerButtonState(false);
                        }
                    }
                    else {
                        setTaskViewExplorerButtonState(false);
                    }
                }
                else {
                    setTaskViewExplorerButtonState(false);
                }
            }
            catch (System.Exception) {
                //swallow errors like mail has not been sent

                // disable buttons if something goes wrong
                setTaskViewExplorerButtonState(false);
            }
            finally {
                if (item != null)
                    Marshal.ReleaseComObject(item);
            }
        }

        #endregion

        #region Inspector

        // Handle the inspector activate event to get the context via the "InspectorButtonState" and
        // activate the corresponding ribbon button for "TaskView" (we do not have to handle a change of the current
        // item since modifying the item via JALVORIO doesn't make sense)
        private void adxOutlookEvents_InspectorActivate(object sender, object inspector, string folderName) {
            dynamic item = null;
            try {
                Outlook.Inspector outlookInspector = inspector as Outlook.Inspector;
                if (outlookInspector == null)
                    return;
                // Depending on the item type, reading CurrentItem can throw, which lands in the
                // catch below and disables the buttons.
                item = outlookInspector.CurrentItem;
                if (item is Outlook.MailItem || item is Outlook.PostItem) {
                    // check for a ticket ID in the message body
                    if (hasTaskId(item.Body)) {
                        setTaskViewInspectorButtonState(true);
                    }
                    else {
                        setTaskViewInspectorButtonState(false);
                    }
                }
                else {
                    setTaskViewInspectorButtonState(false);
                }
            }
            catch (System.Exception) {
                //swallow errors like "CurrentItem" not available when reading meeting invites

                // disable buttons if something goes wrong
                setTaskViewInspectorButtonState(false);
            }
            finally {
                if (item != null)
                    Marshal.ReleaseComObject(item);
            }
        }

        #endregion

        #region Utils

        /// <summary>
        /// Requires exactly one space between "ID" and the digits: "Ticket ID 42" matches, "Ticket
        /// ID: 42" does not. A null text makes Regex.IsMatch throw, which both callers catch and
        /// treat as no ID.
        /// </summary>
        private static bool hasTaskId(string text) {
            return Regex.IsMatch(text, taskIdRegexPattern);
        }

        /// <summary>
        /// Keeps the explorer ribbon button and the explorer command bar button in the same state,
        /// so both UI styles agree.
        /// </summary>
        private void setTaskViewExplorerButtonState(bool enabled) {
            taskViewRibbonButton.Enabled = enabled;
            taskViewCbAdxCommandBarButton.Enabled = enabled;
        }

        /// <summary>
        /// Same as the explorer version, but for the buttons shown in the mail read inspector.
        /// </summary>
        private void setTaskViewInspectorButtonState(bool enabled) {
            taskView2AdxRibbonButton.Enabled = enabled;
            taskViewCb2AdxCommandBarButton.Enabled = enabled;
        }

        #endregion

        /// <summary>
        /// Explorer buttons go through getSelectedExplorerItem, which enforces the one-item and
        /// mail-or-post checks before saving.
        /// </summary>
        private void saveInJalvorioAdxRibbonButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            saveSelectedExplorerItem();
        }

        private void saveInJalvorioCbAdxCommandBarButton_Click(object sender) {
            saveSelectedExplorerItem();
        }

        private void saveInJalvorioCb2AdxCommandBarButton_Click(object sender) {
            // Inspector buttons pass the open item straight to saveItem without the selection
            // checks; errors are reported by saveItem's outer catch.
            saveItem(OutlookApp.ActiveInspector().CurrentItem);
        }

        private void saveInJalvorio2AdxRibbonButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            saveItem(OutlookApp.ActiveInspector().CurrentItem);
        }

        private void taskViewCbAdxCommandBarButton_Click(object sender) {
            showTaskViewSelectedExplorerItem();
        }

        private void taskViewRibbonButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            showTaskViewSelectedExplorerItem();
        }

        private void taskView2AdxRibbonButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            // Same path as the inspector command bar button: the open item goes directly to
            // showTaskView.
            showTaskView(OutlookApp.ActiveInspector().CurrentItem);
        }

        private void taskViewCb2AdxCommandBarButton_Click(object sender) {
            showTaskView(OutlookApp.ActiveInspector().CurrentItem);
        }

        private void AddinModule_AddinFinalize(object sender, EventArgs e) {
            // FinalReleaseComObject sets the wrapper's reference count to zero, so the Redemption
            // session is released when the add-in unloads.
            if (session != null)
                Marshal.FinalReleaseComObject(session);
        }

        private void optionsAdxCommandBarButton_Click(object sender) {
            // The ribbon and command bar options buttons both open the same settings dialog.
            showOptions();
        }

        private void optionsRibbonButton_OnClick(object sender, IRibbonControl control, bool pressed) {
            showOptions();
        }
    }
}
