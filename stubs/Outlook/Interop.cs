// Stand-in for Outlook's and Office's interop types (Microsoft.Office.Interop.Outlook and
// Microsoft.Office.Core), which no registry serves: only the members that BriroLio calls.
namespace Microsoft.Office.Core
{
    public enum MsoAppLanguageID { msoLanguageIDUI = 2 }

    public interface LanguageSettings
    {
        int get_LanguageID(MsoAppLanguageID Id);
    }
}

namespace Microsoft.Office.Interop.Outlook
{
    using Microsoft.Office.Core;

    public interface _Application
    {
        LanguageSettings LanguageSettings { get; }
        NameSpace Session { get; }
        Explorer ActiveExplorer();
        Inspector ActiveInspector();
    }

    public interface NameSpace
    {
        object MAPIOBJECT { get; }
    }

    public interface Explorer
    {
        Selection Selection { get; }
    }

    public interface Selection
    {
        int Count { get; }
        object this[object Index] { get; }
    }

    public interface Inspector
    {
        object CurrentItem { get; }
    }

    public interface MailItem
    {
        string Subject { get; }
        string Body { get; }
    }

    public interface PostItem
    {
    }
}
