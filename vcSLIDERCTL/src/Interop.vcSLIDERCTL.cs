/*
 * Routes events from an IDispatch-based COM event interface into .NET delegates. The source object
 * calls the __vcSLIDER members by dispatch ID. __vcSLIDER_SinkHelper implements them, and each
 * method forwards to the matching public delegate field when one is set. The delegate types repeat
 * the interface signatures, so handlers receive the same ref arguments. Any handlers must be
 * stored in the helper's fields before events can reach them; no registration happens here.
 */
namespace vcSLIDERCTL
{

    using System;

    using System.Runtime.CompilerServices;

    using System.Runtime.InteropServices;

    using stdole;

    /// <summary>
    /// FHidden keeps the type out of type browsers. ClassInterfaceType.None means no class
    /// interface is generated, so COM sees the object only through __vcSLIDER.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __vcSLIDER_SinkHelper : __vcSLIDER
    {
        /// <summary>
        /// Each event has one public delegate field that callers assign directly. A field can hold
        /// a combined multicast delegate, and a null field means no handler is attached for that
        /// event.
        /// </summary>
        public __vcSLIDER_ClickEventHandler m_ClickDelegate;
        public __vcSLIDER_DblClickEventHandler m_DblClickDelegate;
        public __vcSLIDER_KeyDownEventHandler m_KeyDownDelegate;
        public __vcSLIDER_KeyPressEventHandler m_KeyPressDelegate;
        public __vcSLIDER_KeyUpEventHandler m_KeyUpDelegate;
        public __vcSLIDER_MouseDownEventHandler m_MouseDownDelegate;
        public __vcSLIDER_MouseMoveEventHandler m_MouseMoveDelegate;
        public __vcSLIDER_MouseUpEventHandler m_MouseUpDelegate;
        public __vcSLIDER_ResizeEventHandler m_ResizeDelegate;
        public __vcSLIDER_ChangeEventHandler m_ChangeDelegate;
        /// <summary>
        /// The constructor resets this to zero, and nothing in this file reads it or changes it.
        /// </summary>
        public int m_dwCookie;

        public void Click()
        {
            // The null test lets an event with no handler end as a no-op. Without it, the call
            // would throw NullReferenceException back across the COM boundary to the object that
            // raised the event.
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate.Invoke();
            }
        }

        public void DblClick()
        {
            if (this.m_DblClickDelegate != null)
            {
                this.m_DblClickDelegate.Invoke();
            }
        }

        /// <summary>
        /// The ref arguments pass through unchanged. For example, if a handler sets a to 0, that 0
        /// is what the caller sees in its KeyCode variable when the call returns.
        /// </summary>
        public void KeyDown(ref short a, ref short b)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate.Invoke(ref a, ref b);
            }
        }

        public void KeyPress(ref short a)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate.Invoke(ref a);
            }
        }

        public void KeyUp(ref short a, ref short b)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate.Invoke(ref a, ref b);
            }
        }

        /// <summary>
        /// Both the short and the float arguments are forwarded by reference in the same order: a,
        /// b, c and d map to Button, Shift, x and Y.
        /// </summary>
        public void MouseDown(ref short a, ref short b, ref float c, ref float d)
        {
            if (this.m_MouseDownDelegate != null)
            {
                this.m_MouseDownDelegate.Invoke(ref a, ref b, ref c, ref d);
            }
        }

        public void MouseMove(ref short a, ref short b, ref float c, ref float d)
        {
            if (this.m_MouseMoveDelegate != null)
            {
                this.m_MouseMoveDelegate.Invoke(ref a, ref b, ref c, ref d);
            }
        }

        public void MouseUp(ref short a, ref short b, ref float c, ref float d)
        {
            if (this.m_MouseUpDelegate != null)
            {
                this.m_MouseUpDelegate.Invoke(ref a, ref b, ref c, ref d);
            }
        }

        public void Resize()
        {
            if (this.m_ResizeDelegate != null)
            {
                this.m_ResizeDelegate.Invoke();
            }
        }

        public void Change()
        {
            if (this.m_ChangeDelegate != null)
            {
                this.m_ChangeDelegate.Invoke();
            }
        }

        /// <summary>
        /// Being internal, instances can only be created inside this assembly. Every delegate
        /// starts as null, so each event method does nothing until a handler is assigned.
        /// </summary>
        internal __vcSLIDER_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ClickDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_ResizeDelegate = null;
            this.m_ChangeDelegate = null;
        }
    }

    /// <summary>
    /// InterfaceIsIDispatch means calls arrive through IDispatch::Invoke by dispatch ID, not by
    /// vtable slot. The GUID must match the event interface the source object fires on.
    /// </summary>
    [ComImport, Guid("1077403D-F5BE-4bfd-BEB4-FB0FE86FD958"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface __vcSLIDER
    {
        /// <summary>
        /// The source selects the method by DispId, so the numbers 1 to 10 must stay as they are.
        /// Renaming a method is harmless, but renumbering one would send events to the wrong
        /// method. PreserveSig stops HRESULT translation, so the methods return void as declared.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DblClick();
        /// <summary>
        /// [In, Out] marshals each argument back after the call, which lets a sink change KeyCode
        /// or Shift for the caller.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyDown([In, Out] ref short KeyCode, [In, Out] ref short Shift);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyPress([In, Out] ref short KeyAscii);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void KeyUp([In, Out] ref short KeyCode, [In, Out] ref short Shift);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseDown([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float Y);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseMove([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float Y);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseUp([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float Y);
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Resize();
        /// <summary>
        /// FUiDefault marks Change as the interface's default event for design tools.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FUiDefault)]
        void Change();
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of COM registration; only .NET code uses
    /// them.
    /// </summary>
    [ComVisible(false)]
    public delegate void __vcSLIDER_ChangeEventHandler();

    [ComVisible(false)]
    public delegate void __vcSLIDER_ClickEventHandler();

    [ComVisible(false)]
    public delegate void __vcSLIDER_DblClickEventHandler();

    /// <summary>
    /// The signature must match KeyDown on __vcSLIDER, including ref and [In, Out], because the
    /// sink passes its arguments straight through to this delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void __vcSLIDER_KeyDownEventHandler([In, Out] ref short KeyCode, [In, Out] ref short Shift);

    [ComVisible(false)]
    public delegate void __vcSLIDER_KeyPressEventHandler([In, Out] ref short KeyAscii);

    [ComVisible(false)]
    public delegate void __vcSLIDER_KeyUpEventHandler([In, Out] ref short KeyCode, [In, Out] ref short Shift);

    [ComVisible(false)]
    public delegate void __vcSLIDER_MouseDownEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float Y);

    [ComVisible(false)]
    public delegate void __vcSLIDER_MouseMoveEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float Y);

    [ComVisible(false)]
    public delegate void __vcSLIDER_MouseUpEventHandler([In, Out] ref short Button, [In, Out] ref short Shift, [In, Out] ref float x, [In, Out] ref float Y);

    [ComVisible(false)]
    public delegate void __vcSLIDER_ResizeEventHandler();
}
