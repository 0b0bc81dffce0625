/*
 * Declares a COM interface for a slider control, so managed code can read and set its colors,
 * enabled state, pictures, range, position, tick count and focus rectangle on an existing COM
 * object. Each property call is forwarded to that object, and nothing here keeps state.
 */
namespace vcSLIDERCTL
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport binds this interface to the COM IID in the GUID. With no InterfaceType attribute
    /// it is treated as dual, so the declared member order fixes the vtable slots. Reordering the
    /// members breaks calls, even though their DispIds stay the same.
    /// </summary>
    [ComImport, Guid("54934160-1605-4918-922C-FD08034B767C"), TypeLibType((short) 0x10)]
    public interface vcSLIDER___v0
    {
        /// <summary>
        /// The OLE_COLOR alias marks this uint as a COM color value, passed as an unsigned 32-bit
        /// number.
        /// </summary>
        [ComAliasName("stdole.OLE_COLOR")]
        [DispId(1745027082)]
        uint BackColor { [return: ComAliasName("stdole.OLE_COLOR")] [DispId(1745027082)] get; [param: In, ComAliasName("stdole.OLE_COLOR")] [DispId(1745027082)] set; }

        [DispId(1745027081)]
        bool Enabled { [DispId(1745027081)] get; [param: In] [DispId(1745027081)] set; }

        /// <summary>
        /// This property is read-only, because only a getter is declared.
        /// </summary>
        [DispId(1745027080)]
        int hwnd { [DispId(1745027080)] get; }

        /// <summary>
        /// The picture crosses the boundary as a COM interface pointer in both directions.
        /// </summary>
        [DispId(1745027079)]
        stdole.StdPicture MouseIcon { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1745027079)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(1745027079)] set; }

        [DispId(1745027078)]
        short MousePointer { [DispId(1745027078)] get; [param: In] [DispId(1745027078)] set; }

        /// <summary>
        /// Nothing here ties Min, Max and Value together or limits their range.
        /// </summary>
        [DispId(1745027077)]
        int Min { [DispId(1745027077)] get; [param: In] [DispId(1745027077)] set; }

        [DispId(1745027076)]
        int Max { [DispId(1745027076)] get; [param: In] [DispId(1745027076)] set; }

        [DispId(1745027075)]
        int Value { [DispId(1745027075)] get; [param: In] [DispId(1745027075)] set; }

        [DispId(1745027074)]
        stdole.StdPicture ArrowPicture { [return: MarshalAs(UnmanagedType.Interface)] [DispId(1745027074)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(1745027074)] set; }

        [DispId(1745027073)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint ShadowColor { [return: ComAliasName("stdole.OLE_COLOR")] [DispId(1745027073)] get; [param: In, ComAliasName("stdole.OLE_COLOR")] [DispId(1745027073)] set; }

        [DispId(1745027072)]
        [ComAliasName("stdole.OLE_COLOR")]
        uint HighlightColor { [return: ComAliasName("stdole.OLE_COLOR")] [DispId(1745027072)] get; [param: In, ComAliasName("stdole.OLE_COLOR")] [DispId(1745027072)] set; }

        [DispId(1745027083)]
        int Ticks { [DispId(1745027083)] get; [param: In] [DispId(1745027083)] set; }

        [DispId(1745027084)]
        bool FocusRect { [DispId(1745027084)] get; [param: In] [DispId(1745027084)] set; }
    }
}
