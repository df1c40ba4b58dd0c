/*
 * COM interop view of a Redemption session, giving access to its underlying MAPI object and
 * converting an Outlook object into a Redemption object.
 */
namespace Redemption
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E54C5168-AA8C-405F-9C14-A4037302BD9D"), TypeIdentifier]
    [ComImport]
    public interface IRDOSession
    {
        [DispId(3)]
        object MAPIOBJECT { [return: MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [param: In, MarshalAs(UnmanagedType.IUnknown)] [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        /// <summary>
        /// The Outlook object goes in as IDispatch and the result comes back as IDispatch; Unwrap
        /// is an optional VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020036)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetRDOObjectFromOutlookObject([In, MarshalAs(UnmanagedType.IDispatch)] object OutlookObject, [Optional, MarshalAs(UnmanagedType.Struct), In] object Unwrap);
    }
}
