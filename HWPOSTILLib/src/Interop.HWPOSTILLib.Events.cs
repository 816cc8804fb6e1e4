/*
 * Declares the managed view of an ActiveX control's outgoing COM event interface, the integer
 * enums its API takes and returns, and one delegate type per event. The control raises an event by
 * calling IDispatch.Invoke on a connected sink with a DispId from 1 to 22. The runtime then calls
 * the member of _DHWPostilEvents that carries that DispId, and a handler of the matching delegate
 * type can receive the same arguments. No state is shared among these types. Only the DispIds and
 * parameter lists tie each event to its delegate.
 */
namespace HWPOSTILLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    using System.Security.Permissions;
    
    
    /// <summary>
    /// TypeLibType(4096) is TypeLibTypeFlags.FDispatchable and InterfaceType(2) is
    /// ComInterfaceType.InterfaceIsIDispatch, so calls arrive through Invoke and bind by DispId,
    /// not by vtable slot; the Guid is the interface identifier a sink is advised on and must not
    /// change.
    /// </summary>
    [TypeLibType(4096)]
    [InterfaceType(2)]
    [Guid("29C098B2-C231-4E48-9748-7BEA02619A39")]
    [ComImport()]
    public interface _DHWPostilEvents
    {
        /// <summary>
        /// These MethodImpl flags mark a runtime-implemented COM member with no managed body; every
        /// member below repeats them, and each DispId must match the number the control raises.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void NotifyClick([MarshalAs(UnmanagedType.BStr)] string pcName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void NotifyChangeValue([MarshalAs(UnmanagedType.BStr)] string pcName, [MarshalAs(UnmanagedType.BStr)] string pcNewValue);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void NotifyReset([MarshalAs(UnmanagedType.BStr)] string pcName);
        
        /// <summary>
        /// Dispatch matches this member by DispId 4, so its name plays no part in delivery; the
        /// delegate type of the same name must keep the same parameter list.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void NotifySumbit([MarshalAs(UnmanagedType.BStr)] string pcName);
        
        /// <summary>
        /// The control's int is passed through unchanged and is not interpreted here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        void NotifyDocOpened(int lOpenResult);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void NotifyChangePage();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void NotifyChangeCurrUser();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        void NotifyCloseDoc();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        void NotifyChangePenColor();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        void NotifyChangePenWidth();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        void NotifyCtrlReady();
        
        /// <summary>
        /// Because plContinue is by reference, the int a handler leaves in it is written back to
        /// the control after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        void NotifyMenuMsg(int lCmd, ref int plContinue);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        void NotifyModifyStatus();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        void NotifyFullScreen();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        void NotifyPosChange([MarshalAs(UnmanagedType.BStr)] string pcNoteName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        void NotifySelect([MarshalAs(UnmanagedType.BStr)] string pcName, int lNoteType);
        
        /// <summary>
        /// This shares DispId 12's lCmd parameter but has no by-ref argument, so a handler cannot
        /// pass any value back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(17)]
        void JSNotifyMenuMsg(int lCmd);
        
        /// <summary>
        /// This takes the same four inputs as DispIds 19 and 22, plus the by-ref plContinue, which
        /// is the only channel back to the control among the three.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(18)]
        void NotifyBeforeAction(int lActionType, int lType, [MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strValue, ref int plContinue);
        
        /// <summary>
        /// The parameter list matches NotifyBeforeAction without plContinue, so a handler here only
        /// observes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        void JSNotifyBeforeAction(int lActionType, int lType, [MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strValue);
        
        /// <summary>
        /// Three plain ints are passed by value, and no unit or range is enforced at this layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        void NotifyLineAction(int lPage, int lStartPos, int lEndPos);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(21)]
        void NotifyDocumentEvent([MarshalAs(UnmanagedType.BStr)] string strName);
        
        /// <summary>
        /// This has the same parameters as DispId 19 with no by-ref argument, and it is the last
        /// DispId (22) in the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        void NotifyAfterAction(int lActionType, int lType, [MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strValue);
    }
    
    /// <summary>
    /// The values run contiguously from 0 to 31, so custColorCount = 32 equals the number of named
    /// colors before it and can serve as an array length or loop bound; inserting a member would
    /// shift it.
    /// </summary>
    public enum enumCustColorType
    {
        custColorTipBKLeftColor = 0,
        custColorTipBKRightColor = 1,
        custColorTipLineColor = 2,
        custColorTipTitleColor = 3,
        custColorTipTextColor = 4,
        custColorDlgTTTextColor = 5,
        custColorDlgTTLeftColor = 6,
        custColorDlgTTMiddleColor = 7,
        custColorDlgTTRightColor = 8,
        custColorDlgTTBKColor = 9,
        custColorWndBorderColor = 10,
        custColorWndBKColor = 11,
        custColorBarBKColor = 12,
        custColorToolBarBKColor = 13,
        custColorToolBarMiddleColor = 14,
        custColorToolBarTopColor = 15,
        custColorToolBarBottomColor = 16,
        custColorMenuStart = 17,
        custColorMenuEnd = 18,
        custColorMenuBK = 19,
        custColorDlgTextColor = 20,
        custColorDlgBKColor = 21,
        custColorMenuText = 22,
        custColorMenuMainBK = 23,
        custColorScrollArrow = 24,
        custColorScrollBK = 25,
        custColorScrollDimBK = 26,
        custColorScrollThumb = 27,
        custColorScrollPushed = 28,
        custColorEditDisableColor = 29,
        custColorEditBKColor = 30,
        custColorTextDisableColor = 31,
        custColorCount = 32,
    }
    
    /// <summary>
    /// Numbering starts at 1, so default(enumhwNoteType), which is 0, has no name here.
    /// </summary>
    public enum enumhwNoteType
    {
        hwInsertNoteLINK = 1,
        hwInsertNoteAREA = 2,
        hwInsertNoteEDIT = 3,
    }
    
    /// <summary>
    /// Unlike enumhwNoteType, this numbering starts at 0 with a NONE member, so the default value
    /// is named.
    /// </summary>
    public enum enumhwPageType
    {
        hwInsertPageNONE = 0,
        hwInsertPageAREA = 1,
        hwInsertPageEDIT = 2,
    }
    
    public enum enumhwScrollBarState
    {
        hwScrollBarSHOWWITHBUTTON = 0,
        hwScrollBarSHOWWITHOUTBUTTON = 1,
        hwScrollBarHIDE = 2,
    }
    
    /// <summary>
    /// The values 0 to 2 are passed to the control as plain ints.
    /// </summary>
    public enum enumhwXYModeType
    {
        hwXYMode1DOT50000 = 0,
        hwXYModePixel = 1,
        hwXYMode001MM = 2,
    }
    
    /// <summary>
    /// posTagInter jumps to 255, so the values 6 to 254 are unnamed, but a cast will still hold
    /// them.
    /// </summary>
    public enum enumposTagType
    {
        posTagBookMark = 0,
        posTagHylink = 1,
        posTagContentNode = 2,
        posTagText = 3,
        posTagAbsolutePos = 4,
        posTagUserNode = 5,
        posTagInter = 255,
    }
    
    /// <summary>
    /// Only 0 and 1 are named.
    /// </summary>
    public enum enumshowDlgType
    {
        showDlgSelFile = 0,
        showDlgMultiSelFile = 1,
    }
    
    /// <summary>
    /// The ten modes are numbered 0 to 9 with no gaps.
    /// </summary>
    public enum enumwmModeType
    {
        wmModeNone = 0,
        wmModeTextCenter = 1,
        wmModeTextTile = 2,
        wmModeTextCenterShadow = 3,
        wmModeTextTileShadow = 4,
        wmModeImageCenter = 5,
        wmModeImageTile = 6,
        wmModeTextXY = 7,
        wmModeTextXYShadow = 8,
        wmModeImageXY = 9,
    }
    
    /// <summary>
    /// Event sink delegates: ComVisible(false) keeps them out of any exported type library (the
    /// compiler takes no TypeLibType on a delegate). Each signature must match its interface method above
    /// exactly, including ref and BStr marshalling.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyClickEventHandler([MarshalAs(UnmanagedType.BStr)] string pcName);
    
    /// <summary>
    /// The two strings arrive in the same order as DispId 2's parameters.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyChangeValueEventHandler([MarshalAs(UnmanagedType.BStr)] string pcName, [MarshalAs(UnmanagedType.BStr)] string pcNewValue);
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyResetEventHandler([MarshalAs(UnmanagedType.BStr)] string pcName);
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifySumbitEventHandler([MarshalAs(UnmanagedType.BStr)] string pcName);
    
    /// <summary>
    /// This matches NotifyDocOpened's single int parameter.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyDocOpenedEventHandler(int lOpenResult);
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyChangePageEventHandler();
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyChangeCurrUserEventHandler();
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyCloseDocEventHandler();
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyChangePenColorEventHandler();
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyChangePenWidthEventHandler();
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyCtrlReadyEventHandler();
    
    /// <summary>
    /// The ref modifier must stay, or an assignment a handler makes to plContinue would not reach
    /// the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyMenuMsgEventHandler(int lCmd, ref int plContinue);
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyModifyStatusEventHandler();
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyFullScreenEventHandler();
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyPosChangeEventHandler([MarshalAs(UnmanagedType.BStr)] string pcNoteName);
    
    /// <summary>
    /// The string comes first and the int second, as in DispId 16.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifySelectEventHandler([MarshalAs(UnmanagedType.BStr)] string pcName, int lNoteType);
    
    /// <summary>
    /// There is no ref parameter here, unlike the NotifyMenuMsg delegate above.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_JSNotifyMenuMsgEventHandler(int lCmd);
    
    /// <summary>
    /// This mirrors DispId 18, so a handler's write to plContinue flows back through the ref
    /// parameter.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyBeforeActionEventHandler(int lActionType, int lType, [MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strValue, ref int plContinue);
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_JSNotifyBeforeActionEventHandler(int lActionType, int lType, [MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strValue);
    
    /// <summary>
    /// The three ints keep the order page, start, end, matching DispId 20.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyLineActionEventHandler(int lPage, int lStartPos, int lEndPos);
    
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyDocumentEventEventHandler([MarshalAs(UnmanagedType.BStr)] string strName);
    
    /// <summary>
    /// This has the same shape as the JSNotifyBeforeAction delegate, and it matches DispId 22.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHWPostilEvents_NotifyAfterActionEventHandler(int lActionType, int lType, [MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strValue);
    
}
