// Stand-in for Outlook itself: one folder of mail items read from .eml files with MimeKit, the
// explorer's selection, the open inspector and the UI language, all set by whoever creates it.
namespace OutlookStandIn
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Office.Core;
    using Microsoft.Office.Interop.Outlook;
    using MimeKit;

    public class OutlookApplication : _Application, NameSpace, Explorer, LanguageSettings
    {
        readonly int languageId;

        public OutlookApplication(string folder, int languageId)
        {
            this.languageId = languageId;
            Items = Directory.GetFiles(folder, "*.eml").OrderBy(file => file)
                .Select(file => (object)new OutlookMailItem(MimeMessage.Load(file))).ToList();
        }

        public List<object> Items { get; }
        public List<object> SelectedItems { get; } = new List<object>();
        public Inspector OpenInspector { get; set; }

        public LanguageSettings LanguageSettings => this;
        public NameSpace Session => this;
        /// <summary>
        /// This is a bare object, unlike Outlook, where MAPIOBJECT is the profile's MAPI session.
        /// </summary>
        public object MAPIOBJECT { get; } = new object();
        public Selection Selection => new OutlookSelection(SelectedItems.ToList());

        public Explorer ActiveExplorer() => this;

        public Inspector ActiveInspector() => OpenInspector;

        /// <summary>
        /// Id is ignored, so every language kind gives the one LCID. Office, by contrast, answers
        /// the install, UI and help languages separately.
        /// </summary>
        public int get_LanguageID(MsoAppLanguageID Id) => languageId;
    }

    public class OutlookSelection : Selection
    {
        readonly List<object> items;

        public OutlookSelection(List<object> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        // Outlook collections are one-based.
        public object this[object Index] => items[(int)Index - 1];
    }

    public class OutlookInspector : Inspector
    {
        public OutlookInspector(object item)
        {
            CurrentItem = item;
        }

        public object CurrentItem { get; }
    }

    public class OutlookMailItem : MailItem
    {
        public OutlookMailItem(MimeMessage message)
        {
            Message = message;
        }

        public MimeMessage Message { get; }
        public string Subject => Message.Subject;
        public string Body => Message.TextBody;
    }
}
