namespace Redemption
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of the RDOSession object; it shares the GUID of IRDOSession.
    /// </summary>
    [Guid("E54C5168-AA8C-405F-9C14-A4037302BD9D"), CompilerGenerated, TypeIdentifier]
    [ComImport]
    public interface RDOSession : IRDOSession
    {
    }
}
