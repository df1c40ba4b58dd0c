namespace Redemption
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of the RDOMail object; it shares the GUID of IRDOMail.
    /// </summary>
    [Guid("D85047E0-7767-4D48-86B6-28BDB5728ABB"), CompilerGenerated, TypeIdentifier]
    [ComImport]
    public interface RDOMail : IRDOMail
    {
    }
}
