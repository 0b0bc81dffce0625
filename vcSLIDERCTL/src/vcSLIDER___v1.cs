/*
 * Declares a second COM interface for the slider control, with the same members and DispIds as
 * vcSLIDER___v0 but its own GUID. COM therefore treats it as a separate interface, and holding one
 * does not guarantee the object supports the other.
 */
namespace vcSLIDERCTL
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID binds this interface to its own IID. Since the interface defaults to dual, the
    /// vtable slot order follows the member order below, not the DispId values, and must not be
    /// rearranged.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10), Guid("BC518648-46F5-4655-A664-BBD2144CD09C")]
    public interface vcSLIDER___v1
    {
        [ComAliasName("stdole.OLE_COLOR")]
        [DispId(1745027082)]
        uint BackColor { [return: ComAliasName("stdole.OLE_COLOR")] [DispId(1745027082)] get; [param: In, ComAliasName("stdole.OLE_COLOR")] [DispId(1745027082)] set; }

        [DispId(1745027081)]
        bool Enabled { [DispId(1745027081)] get; [param: In] [DispId(1745027081)] set; }

        /// <summary>
        /// The window handle is exposed as an int with only a getter.
        /// </summary>
        [DispId(1745027080)]
        int hwnd { [DispId(1745027080)] get; }

        [DispId(1745027079)]
        stdole.StdPicture MouseIcon { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1745027079)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(1745027079)] set; }

        [DispId(1745027078)]
        short MousePointer { [DispId(1745027078)] get; [param: In] [DispId(1745027078)] set; }

        [DispId(1745027077)]
        int Min { [DispId(1745027077)] get; [param: In] [DispId(1745027077)] set; }

        [DispId(1745027076)]
        int Max { [DispId(1745027076)] get; [param: In] [DispId(1745027076)] set; }

        [DispId(1745027075)]
        int Value { [DispId(1745027075)] get; [param: In] [DispId(1745027075)] set; }

        /// <summary>
        /// The picture is marshaled as a COM interface pointer when it is read and when it is set.
        /// </summary>
        [DispId(1745027074)]
        stdole.StdPicture ArrowPicture { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1745027074)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(1745027074)] set; }

        [DispId(1745027073)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint ShadowColor { [return: ComAliasName("stdole.OLE_COLOR")] [DispId(1745027073)] get; [param: In, ComAliasName("stdole.OLE_COLOR")] [DispId(1745027073)] set; }

        [DispId(1745027072)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint HighlightColor { [return: ComAliasName("stdole.OLE_COLOR")] [DispId(1745027072)] get; [param: In, ComAliasName("stdole.OLE_COLOR")] [DispId(1745027072)] set; }

        /// <summary>
        /// Ticks and FocusRect have the highest DispIds and sit last, so their slots come after
        /// HighlightColor.
        /// </summary>
        [DispId(1745027083)]
        int Ticks { [DispId(1745027083)] get; [param: In] [DispId(1745027083)] set; }

        [DispId(1745027084)]
        bool FocusRect { [DispId(1745027084)] get; [param: In] [DispId(1745027084)] set; }
    }
}
