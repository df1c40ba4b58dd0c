namespace BriroLio.Properties {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the message strings in Resources.resx.
    /// </summary>
    internal class Resources {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("BriroLio.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string ErrorInit => ResourceManager.GetString("ErrorInit", Culture);
        internal static string MsgHeaderError => ResourceManager.GetString("MsgHeaderError", Culture);
        internal static string MsgHeaderAttention => ResourceManager.GetString("MsgHeaderAttention", Culture);
        internal static string MsgHeaderErrorUpload => ResourceManager.GetString("MsgHeaderErrorUpload", Culture);
        internal static string OnlyOneMail => ResourceManager.GetString("OnlyOneMail", Culture);
        internal static string OneMail => ResourceManager.GetString("OneMail", Culture);
        internal static string OnlyMail => ResourceManager.GetString("OnlyMail", Culture);
        internal static string LoginRequired => ResourceManager.GetString("LoginRequired", Culture);
        internal static string MsgErrorUpload => ResourceManager.GetString("MsgErrorUpload", Culture);
    }
}
