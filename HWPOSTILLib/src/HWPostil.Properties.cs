/*
 * Declares the dispatch properties of the HWPostil COM control twice: once on the _DHWPostil
 * interface and once on the HWPostilClass coclass. Each member carries the DispId that the COM
 * runtime uses to route the call, so the same name must have the same DispId in both declarations.
 * The class members are extern InternalCall members whose bodies the runtime supplies, so every
 * access goes straight to the control. DocProperty takes a name argument, so it appears as a
 * getter method and a setter method sharing one DispId.
 */
namespace HWPOSTILLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's dispatch properties, which the AxHWPostil wrapper reads and writes through
    /// _DHWPostil; DispIds as the wrapper declares them. DocProperty is an indexed property, so it
    /// stands as its two accessor methods.
    /// </summary>
    public partial interface _DHWPostil
    {
        /// <summary>
        /// A string property, marshalled as a COM string, with DispId 21.
        /// </summary>
        [DispId(21)]
        string AppendTipInfo { get; set; }

        [DispId(6)]
        int CurrAction { get; set; }

        [DispId(14)]
        int CurrDocType { get; set; }

        [DispId(4)]
        int CurrPage { get; set; }

        [DispId(7)]
        int CurrPenColor { get; set; }

        /// <summary>
        /// A 16-bit property, unlike most of the integer properties here, which are 32-bit; the
        /// declared width must match what the control expects.
        /// </summary>
        [DispId(8)]
        short CurrPenWidth { get; set; }

        [DispId(175)]
        string CurrSerialNumber { get; set; }

        [DispId(176)]
        string CurrSubjectName { get; set; }

        [DispId(168)]
        int CurrTextEditPRI { get; set; }

        [DispId(166)]
        string CurrTextEditUser { get; set; }

        [DispId(155)]
        int CurrXYMode { get; set; }

        [DispId(16)]
        int EnableHotKey { get; set; }

        /// <summary>
        /// ForceSignType, ForceSignType2 and ForceSignType3 are three separate properties with
        /// DispIds 17, 174 and 196, not one indexed property.
        /// </summary>
        [DispId(17)]
        int ForceSignType { get; set; }

        [DispId(174)]
        int ForceSignType2 { get; set; }

        [DispId(196)]
        int ForceSignType3 { get; set; }

        [DispId(161)]
        int InDesignMode { get; set; }

        [DispId(165)]
        int InTabSortMode { get; set; }

        [DispId(125)]
        int JSEnv { get; set; }

        [DispId(126)]
        int JSValue { get; set; }

        /// <summary>
        /// Declared with a setter like every other property here, so the interface does not mark
        /// any property as read-only.
        /// </summary>
        [DispId(145)]
        int LastError { get; set; }

        [DispId(5)]
        int PageCount { get; set; }

        [DispId(15)]
        string PathName { get; set; }

        [DispId(157)]
        string PdfDllAddr { get; set; }

        [DispId(12)]
        int Pressurelevel { get; set; }

        [DispId(19)]
        int ProtectType { get; set; }

        [DispId(104)]
        string RemoteAddr { get; set; }

        [DispId(9)]
        int ShowDefMenu { get; set; }

        [DispId(159)]
        int ShowErrMsgMode { get; set; }

        [DispId(3)]
        int ShowFullScreen { get; set; }

        [DispId(20)]
        int ShowRevisions { get; set; }

        [DispId(13)]
        int ShowScrollBarButton { get; set; }

        [DispId(2)]
        int ShowToolBar { get; set; }

        [DispId(1)]
        int ShowView { get; set; }

        [DispId(156)]
        int SilentMode { get; set; }

        [DispId(11)]
        int TextSmooth { get; set; }

        [DispId(18)]
        int TrackRevisions { get; set; }

        /// <summary>
        /// The WaterMark properties use DispIds 146 through 154; Mode, Alpha and TxtHOrImgZoom are
        /// 16-bit, and the rest are 32-bit or string.
        /// </summary>
        [DispId(149)]
        int WaterMarkAddition { get; set; }

        [DispId(147)]
        short WaterMarkAlpha { get; set; }

        [DispId(154)]
        int WaterMarkAngle { get; set; }

        [DispId(146)]
        short WaterMarkMode { get; set; }

        [DispId(151)]
        int WaterMarkPosX { get; set; }

        [DispId(152)]
        int WaterMarkPosY { get; set; }

        [DispId(153)]
        int WaterMarkTextColor { get; set; }

        [DispId(148)]
        string WaterMarkTextOrPath { get; set; }

        [DispId(150)]
        short WaterMarkTxtHOrImgZoom { get; set; }

        [DispId(10)]
        int lVersion { get; set; }
        /// <summary>
        /// The getter half of DocProperty: it takes a property name and returns that property's
        /// value, with both strings marshalled as BSTR.
        /// </summary>
        [DispId(201)]
        string get_DocProperty([MarshalAs(UnmanagedType.BStr)] string pcName);

        /// <summary>
        /// The setter half shares DispId 201 with the getter, so the runtime treats the two methods
        /// as one indexed property.
        /// </summary>
        [DispId(201)]
        void set_DocProperty([MarshalAs(UnmanagedType.BStr)] string pcName, [MarshalAs(UnmanagedType.BStr)] string pcValue);
    }

public partial class HWPostilClass
{
    /// <summary>
    /// The runtime implements each accessor by calling the control through COM; these members have
    /// no managed body.
    /// </summary>
    [DispId(21)]
    public extern virtual string AppendTipInfo { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(6)]
    public extern virtual int CurrAction { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(14)]
    public extern virtual int CurrDocType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(4)]
    public extern virtual int CurrPage { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(7)]
    public extern virtual int CurrPenColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(8)]
    public extern virtual short CurrPenWidth { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(175)]
    public extern virtual string CurrSerialNumber { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(176)]
    public extern virtual string CurrSubjectName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(168)]
    public extern virtual int CurrTextEditPRI { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(166)]
    public extern virtual string CurrTextEditUser { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(155)]
    public extern virtual int CurrXYMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(16)]
    public extern virtual int EnableHotKey { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(17)]
    public extern virtual int ForceSignType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(174)]
    public extern virtual int ForceSignType2 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(196)]
    public extern virtual int ForceSignType3 { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(161)]
    public extern virtual int InDesignMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(165)]
    public extern virtual int InTabSortMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(125)]
    public extern virtual int JSEnv { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(126)]
    public extern virtual int JSValue { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(145)]
    public extern virtual int LastError { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(5)]
    public extern virtual int PageCount { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(15)]
    public extern virtual string PathName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(157)]
    public extern virtual string PdfDllAddr { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(12)]
    public extern virtual int Pressurelevel { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(19)]
    public extern virtual int ProtectType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(104)]
    public extern virtual string RemoteAddr { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(9)]
    public extern virtual int ShowDefMenu { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(159)]
    public extern virtual int ShowErrMsgMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(3)]
    public extern virtual int ShowFullScreen { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(20)]
    public extern virtual int ShowRevisions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(13)]
    public extern virtual int ShowScrollBarButton { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(2)]
    public extern virtual int ShowToolBar { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(1)]
    public extern virtual int ShowView { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(156)]
    public extern virtual int SilentMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(11)]
    public extern virtual int TextSmooth { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(18)]
    public extern virtual int TrackRevisions { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(149)]
    public extern virtual int WaterMarkAddition { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(147)]
    public extern virtual short WaterMarkAlpha { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(154)]
    public extern virtual int WaterMarkAngle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(146)]
    public extern virtual short WaterMarkMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(151)]
    public extern virtual int WaterMarkPosX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(152)]
    public extern virtual int WaterMarkPosY { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(153)]
    public extern virtual int WaterMarkTextColor { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(148)]
    public extern virtual string WaterMarkTextOrPath { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(150)]
    public extern virtual short WaterMarkTxtHOrImgZoom { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }

    [DispId(10)]
    public extern virtual int lVersion { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
    /// <summary>
    /// Must keep the same DispId and BSTR marshalling as the interface declaration of
    /// get_DocProperty.
    /// </summary>
    [DispId(201)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public extern virtual string get_DocProperty([MarshalAs(UnmanagedType.BStr)] string pcName);

    /// <summary>
    /// Takes the name first and the value second, matching the interface's set_DocProperty.
    /// </summary>
    [DispId(201)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public extern virtual void set_DocProperty([MarshalAs(UnmanagedType.BStr)] string pcName, [MarshalAs(UnmanagedType.BStr)] string pcValue);
}
}
