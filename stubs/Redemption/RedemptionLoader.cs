// Stand-in for Redemption, which no registry serves: RedemptionLoader creates a session whose
// GetRDOObjectFromOutlookObject wraps an Outlook stand-in mail, and SaveAs writes that mail as an
// RFC 822 MIME message with MimeKit. It is compiled into the add-in, as RedemptionLoader.cs is.
namespace Redemption
{
    using System;
    using OutlookStandIn;

    public static class RedemptionLoader
    {
        public static RDOSession new_RDOSession()
        {
            return new RDOSessionStandIn();
        }
    }

    class RDOSessionStandIn : RDOSession
    {
        public object MAPIOBJECT { get; set; }

        public object GetRDOObjectFromOutlookObject(object OutlookObject, object Unwrap)
        {
            return new RDOMailStandIn((OutlookMailItem)OutlookObject);
        }
    }

    class RDOMailStandIn : RDOMail
    {
        readonly OutlookMailItem item;

        public RDOMailStandIn(OutlookMailItem item)
        {
            this.item = item;
        }

        public string Subject
        {
            get { return item.Message.Subject; }
            set { item.Message.Subject = value; }
        }

        public void SaveAs(string Path, object Type)
        {
            if (!rdoSaveAsType.olRFC822.Equals(Type))
                throw new NotSupportedException("Only olRFC822 is written here");
            item.Message.WriteTo(Path);
        }
    }
}
