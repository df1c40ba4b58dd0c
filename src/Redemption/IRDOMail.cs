/*
 * COM interop view of a Redemption mail item, limited to its subject and SaveAs, with each call
 * dispatched by the DispId given.
 */
namespace Redemption
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Subject"), Guid("D85047E0-7767-4D48-86B6-28BDB5728ABB"), TypeIdentifier]
    [ComImport]
    public interface IRDOMail : _MAPIProp
    {
        /// <summary>
        /// DispId 0 and DefaultMember make Subject the item's default member.
        /// </summary>
        [DispId(0)]
        string Subject { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] set; }
        /// <summary>
        /// Type is marshalled as a VARIANT and may be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x48)]
        void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string Path, [Optional, MarshalAs(UnmanagedType.Struct), In] object Type);
    }
}
