/*
 * Wraps a registered native COM control, which works on a loaded document and the notes on it, as
 * a managed class that can be created with new. The ComImport and Guid attributes bind the class
 * to that CLSID, so constructing it creates the native object. Each extern method is only an entry
 * point, matched to the control by its DispId, and the control does all the work. Strings cross as
 * BSTRs, ref arguments receive values the control writes back, and VARIANT or IDispatch results
 * arrive as object. None of these methods keeps managed state, so the open document, the login
 * session and anything else they touch live in the one native instance, and each call on that
 * instance sees the effects of earlier ones. Handlers for events from the _DHWPostilEvents source
 * interface attach through _DHWPostilEvents_Event, and the TypeLibType flags mark the class as a
 * creatable control.
 */
namespace HWPOSTILLib
{

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

[ComImport, Guid("FF1FE7A0-0578-4FEE-A34E-FB21B277D561"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("HWPOSTILLib._DHWPostilEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
public partial class HWPostilClass : _DHWPostil, HWPostil, _DHWPostilEvents_Event
{
    /// <summary>
    /// 加载文档文件
    /// </summary>
    /// <param name="pcFileName">文档文件名</param>
    /// <returns>-1,打开失败； n>=0打开成功，返回批注数，正整数表示批注中存在自动文本批注，为0表示批注中无自动文本批注，但有其他批注。</returns>

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(22)]
    public extern virtual int LoadFile([MarshalAs(UnmanagedType.BStr)] string pcFileName);
    
    /// <summary>
    /// （预设、保密校验串）。用于设置背景水印区域值，设置保密校验串
    /// </summary>
    /// <param name="pcName">background.text 名</param>
    /// <param name="pcValue">值：注意对background.text设为null则去除水印</param>
    /// <returns>-1 name不存在  0成功</returns>

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(23)]
    public extern virtual int SetValue([MarshalAs(UnmanagedType.BStr)] string pcName, [MarshalAs(UnmanagedType.BStr)] string pcValue);
    

    /// <summary>
    /// （预设、保密校验串）。用于获得背景水印区域值，获得保密校验串
    /// </summary>
    /// <param name="pcName">背景水印名</param>
    /// <returns>背景水印值。当返回“$$VALID_NULL$$”表示不存在背景水印。</returns>

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(24)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetValue([MarshalAs(UnmanagedType.BStr)] string pcName);

    /// <summary>
    /// 判断当前文档是否已保存过了
    /// </summary>
    /// <returns>1：文档未修改，不需要保存 0：文档已修改且希望保存</returns>

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(25)]
    public extern virtual int IsSaved();
    

    /// <summary>
    /// 判断当前环境下是否已经打开文档
    /// </summary>
    /// <returns>1：已打开，0：未打开</returns>

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(26)]
    public extern virtual int IsOpened();
    

    /// <summary>
    /// 返回批注文字列表
    /// </summary>
    /// <returns>返回一个字符串</returns>

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(27)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetDocText();
    

    /// <summary>
    /// 改变批注作者签名
    /// </summary>
    /// <param name="pcOldName">原作者签名（姓名），\n替换为\r\n</param>
    /// <param name="pcNewName">新作者签名（姓名），\n替换为\r\n</param>

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(28)]
    public extern virtual int ModifyName([MarshalAs(UnmanagedType.BStr)] string pcOldName, [MarshalAs(UnmanagedType.BStr)] string pcNewName);

    /// <summary>
    /// PreserveSig makes the runtime hand back the native return value as it is, instead of turning
    /// a failure HRESULT into an exception. Callers therefore test the returned number rather than
    /// catch errors. Every method in this class carries the same attribute.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(29)]
    public extern virtual int IsLogin();

    /// <summary>
    /// The marshaler copies the returned BSTR into a new managed string and frees the native one. A
    /// null BSTR comes back as null, so callers should handle a null result here and in every other
    /// string-returning method.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(30)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetCurrUserID();

    /// <summary>
    /// 返回用户的IP地址
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(31)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetUserRemoteAddr();

    /// <summary>
    /// A user is addressed by a user ID string together with an int server ID. GetUserInfo,
    /// SetUserVisible, SetCurrUserVisibilityForUser, GetUserInfoEx and SetUserInfoEx take the same
    /// pair.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32)]
    public extern virtual int IsUserExist([MarshalAs(UnmanagedType.BStr)] string pcUserID, int lServerID);

    /// <summary>
    /// The four ref arguments let the control write the user's values straight into the caller's
    /// variables, so one call returns five results including the int status. C# requires ref
    /// arguments to be assigned before the call, so initialise them, for example to 0. psPenWidth
    /// is a 16-bit short and the other three are 32-bit ints, so each variable must have exactly
    /// the declared type.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(33)]
    public extern virtual int GetUserInfo([MarshalAs(UnmanagedType.BStr)] string pcUserID, int lServerID, ref int plUserType, ref int plUserLastTime, ref int plPenColor, ref short psPenWidth);

    /// <summary>
    /// The argument is an int rather than a bool, so it crosses as a plain 32-bit value and the
    /// control decides how to read it. The method is void, so nothing reports whether it took
    /// effect.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(34)]
    public extern virtual void ShowAllNotes(int blShow);

    /// <summary>
    /// The save type string and the int lClosed go to the control unchanged, with no managed check
    /// of their values. The int result is the control's own status.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(35)]
    public extern virtual int SaveTo([MarshalAs(UnmanagedType.BStr)] string pcFileNameOrUrl, [MarshalAs(UnmanagedType.BStr)] string pcSaveType, int lClosed);

    /// <summary>
    /// plServerID is ref, so the control can both read the value passed in and write a new one
    /// back. One variable therefore carries a server ID alongside the returned user string.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(36)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetNextUser([MarshalAs(UnmanagedType.BStr)] string pcUserID, ref int plServerID);

    /// <summary>
    /// Both arguments are ints passed through unchanged, and the int result is the only report of
    /// how printing went. PrintDocEx takes the fuller set of print settings.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(37)]
    public extern virtual int PrintDoc(int blPrintNote, int blShowDlg);

    /// <summary>
    /// The answer comes back as an int, not a bool. CanRedo has the same form.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(38)]
    public extern virtual int CanUndo();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(39)]
    public extern virtual int CanRedo();

    /// <summary>
    /// Undo, Redo, UndoAll and RedoAll are void. Use CanUndo or CanRedo beforehand to see whether a
    /// step is available, because these calls return nothing to check.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(40)]
    public extern virtual void Undo();
    

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(41)]
    public extern virtual void Redo();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(42)]
    public extern virtual void UndoAll();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(43)]
    public extern virtual void RedoAll();

    /// <summary>
    /// Whether the document actually closed is reported only through the int result, since nothing
    /// is cached on the managed side.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(44)]
    public extern virtual int CloseDoc(int blReqSaved);

    /// <summary>
    /// The password and the other strings are copied into native BSTRs for the duration of the
    /// call, and the marshaler frees those copies afterwards. The two ints are passed as plain
    /// values.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(45)]
    public extern virtual int Login([MarshalAs(UnmanagedType.BStr)] string pcUserID, int lUserType, int lUserAccess, [MarshalAs(UnmanagedType.BStr)] string pcPwd, [MarshalAs(UnmanagedType.BStr)] string pcRemoteAddr);

    /// <summary>
    /// Takes a user ID, a server ID and a note ID string, and returns a new managed string on each
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(46)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetNextNote([MarshalAs(UnmanagedType.BStr)] string pcUserID, int lServerID, [MarshalAs(UnmanagedType.BStr)] string pcNoteID);

    /// <summary>
    /// Both arguments are 16-bit shorts, so int values need an explicit cast. GetPageMode reads the
    /// setting back.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(47)]
    public extern virtual void SetPageMode(short sZoomType, short sZoomPercent);

    /// <summary>
    /// One call yields two values: the short return value and a second short written through the
    /// ref argument. The variable passed must be a short, not an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(48)]
    public extern virtual short GetPageMode(ref short sZoomPercent);

    /// <summary>
    /// lOriginalIndex is also taken by GetOriginalFileName and GetOriginalFileType, and
    /// GetOriginalFileCount returns the count that index refers to. No managed bounds check is
    /// made, so an index out of range is handled only by the control.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(49)]
    public extern virtual int GetOriginalFile([MarshalAs(UnmanagedType.BStr)] string pcFileName, int lOriginalIndex);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(50)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetOriginalFileName(int lOriginalIndex);

    /// <summary>
    /// Returns the count as an int. For example, with a count of 3, the index passed to the other
    /// GetOriginalFile* methods is either 0 to 2 or 1 to 3, depending on how the control numbers
    /// them.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(51)]
    public extern virtual int GetOriginalFileCount();

    /// <summary>
    /// All five ints go to the control unchanged, and this wrapper gives them no meaning.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(52)]
    public extern virtual int InternalCmd(int lParam1, int lParam2, int lParam3, int lParam4, int lParam5);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(53)]
    public extern virtual int SetUserVisible([MarshalAs(UnmanagedType.BStr)] string pcUserID, int lServerID, int blShow);

    /// <summary>
    /// AddDocProperty and DelDocProperty name a property by a string. GetNextDocProperty takes a
    /// name and returns one, so callers can chain calls by feeding each result back in.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(54)]
    public extern virtual int AddDocProperty([MarshalAs(UnmanagedType.BStr)] string pcName, [MarshalAs(UnmanagedType.BStr)] string pcValue);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(55)]
    public extern virtual int DelDocProperty([MarshalAs(UnmanagedType.BStr)] string pcName);

    /// <summary>
    /// Both the input and the output are names. The control decides which name starts and which
    /// ends a chain of calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(56)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetNextDocProperty([MarshalAs(UnmanagedType.BStr)] string pcPrevName);

    /// <summary>
    /// HttpInit, HttpPost and the HttpAdd* methods all act on the same native instance. Any values
    /// they keep between calls belong to that instance and are shared by every caller using it.
    /// Each of these methods returns a 16-bit short.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(57)]
    public extern virtual short HttpAddPostFile([MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strFile);

    /// <summary>
    /// lValue is a 32-bit int, so numbers outside int's range cannot be passed through this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(58)]
    public extern virtual short HttpAddPostValue([MarshalAs(UnmanagedType.BStr)] string strName, int lValue);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(59)]
    public extern virtual short HttpAddPostString([MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string szValue);


    /// <summary>
    /// pbBuffer is marshaled as a BSTR, which carries its own length, and lLen is sent as a
    /// separate int. Nothing on the managed side compares lLen with the string's length.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(60)]
    public extern virtual short HttpAddPostBuffer([MarshalAs(UnmanagedType.BStr)] string strName, [MarshalAs(UnmanagedType.BStr)] string strRelateFile, [MarshalAs(UnmanagedType.BStr)] string pbBuffer, int lLen);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(61)]
    public extern virtual short HttpInit();

    /// <summary>
    /// The reply comes back as a BSTR copied into a managed string, so it may be null.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(62)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string HttpPost([MarshalAs(UnmanagedType.BStr)] string strHttpURL);

    /// <summary>
    /// The user name and password cross as BSTRs and the port as a 32-bit int. The result is a
    /// short, like the results of the other Ftp and Http methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(63)]
    public extern virtual short FtpConnect([MarshalAs(UnmanagedType.BStr)] string strURL, int lPort, [MarshalAs(UnmanagedType.BStr)] string strUser, [MarshalAs(UnmanagedType.BStr)] string strPwd);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(64)]
    public extern virtual short FtpDisConnect();


    /// <summary>
    /// Both paths pass as BSTRs, and the short result is the only report of the transfer's outcome.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(65)]
    public extern virtual short  FtpGetFile([MarshalAs(UnmanagedType.BStr)] string strRemoteFile, [MarshalAs(UnmanagedType.BStr)] string strLocalFile);


    /// <summary>
    /// blOverWrite is declared as a short, unlike the int bl arguments elsewhere, so a C# call
    /// needs a short value or a cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(66)]
    public extern virtual short  FtpPutFile([MarshalAs(UnmanagedType.BStr)] string strLocalFile, [MarshalAs(UnmanagedType.BStr)] string strRemoteFile, short blOverWrite);

    /// <summary>
    /// Takes only a field name string and returns a short status.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(67)]
    public extern virtual short HttpAddPostCurrFile([MarshalAs(UnmanagedType.BStr)] string strName);

    /// <summary>
    /// Takes a string, a type string and two ints. The int result comes from the control like
    /// LoadFile's, and its meaning is set by the control.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(68)]
    public extern virtual int LoadFileEx([MarshalAs(UnmanagedType.BStr)] string pcFileNameOrUrl, [MarshalAs(UnmanagedType.BStr)] string pcType, int blAddOri, int blNormal);

    /// <summary>
    /// 设置指定用户可见性为当前用户的密级可见性
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(69)]
    public extern virtual int SetCurrUserVisibilityForUser([MarshalAs(UnmanagedType.BStr)] string pcUserID, int lServerID, int blDel);

    /// <summary>
    /// 设置当前用户的密级可见性的保护口令
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(70)]
    public extern virtual int SetCurrUserVisibilityPwd([MarshalAs(UnmanagedType.BStr)] string pcPwd);

    /// <summary>
    /// ShowFileInfo, ShowFileSecurity and PageSetup take no arguments and return nothing, so a call
    /// gives no feedback.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(71)]
    public extern virtual void  ShowFileInfo();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(72)]
    public extern virtual void  ShowFileSecurity();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(73)]
    public extern virtual void  PageSetup();

    /// <summary>
    /// Both strings go to the control unchanged, and the int result is its status.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(74)]
    public extern virtual int LoadOriginalFile([MarshalAs(UnmanagedType.BStr)] string pcFileNameOrUrl, [MarshalAs(UnmanagedType.BStr)] string pcType);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(75)]
    public extern virtual int HideMenuItem(int lMenuState);

    /// <summary>
    /// The password passes as a BSTR alongside two ints. IsProtect and ProtectObject take related
    /// type and source ints.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(76)]
    public extern virtual int ProtectDoc(int lType, [MarshalAs(UnmanagedType.BStr)] string pcPwd, int blProtect);

    /// <summary>
    /// The handle argument is declared as an int, so a handle held as an IntPtr must be converted
    /// to int before this call.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(77)]
    public extern virtual int DrawFirstPage(int hDC, int lLeft, int lTop, int lWidth, int lHeight);

    /// <summary>
    /// Returns the access value of the current user as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(78)]
    public extern virtual int GetCurrUserAccess();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(79)]
    public extern virtual void CopySelectText();

    /// <summary>
    /// The method is void, so whether the text was found cannot be read from this call. The two int
    /// arguments go to the control unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(80)]
    public extern virtual void SearchText([MarshalAs(UnmanagedType.BStr)] string pcSearchText, int blMatchCase, int blFindNext);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(81)]
    public extern virtual int Logout();

    /// <summary>
    /// The old and new passwords cross as BSTRs, and the int result is the only sign of whether the
    /// change succeeded.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(82)]
    public extern virtual int ChangeCurrUserPwd([MarshalAs(UnmanagedType.BStr)] string  pcOldPwd, [MarshalAs(UnmanagedType.BStr)] string pcNewPwd);

    /// <summary>
    /// IDispatch marshaling returns a runtime callable wrapper typed as object. Its members are
    /// reached by late binding, for example with dynamic. A null interface pointer comes back as
    /// null.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(83)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    public extern virtual object GetDocumentObject();


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(84)]
    public extern virtual int ConvertToAip(int blAddOri, int blNormal);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(85)]
    public extern virtual int InputHotKey(int lType);


    /// <summary>
    /// Returns an int, like IsOpened, and is a separate dispatch ID on the control.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(86)]
    public extern virtual int IsOpening();


    /// <summary>
    /// pLoginData is a BSTR with its length sent separately in lDataLen, as in HttpAddPostBuffer,
    /// and the two are not compared here.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(87)]
    public extern virtual int LoginEx([MarshalAs(UnmanagedType.BStr)] string  pcRemoteAddr, [MarshalAs(UnmanagedType.BStr)] string pLoginData, int lDataLen);


    /// <summary>
    /// The page index and sizes are ints, and the control decides whether indexes count from zero
    /// or one.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(88)]
    public extern virtual int InsertEmptyPage(int lPageIndex, int lType, int lWidth, int lHeight);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(89)]
    public extern virtual int MergeFile(int lPageStartIndex, [MarshalAs(UnmanagedType.BStr)] string  pcFileName);


    /// <summary>
    /// Returns the server string and writes its ID through the ref int, in the same way as
    /// GetNextUser. JSGetCurrServer returns only the string.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(90)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetCurrServer(ref int plServerID);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(91)]
    public extern virtual int AcceptAllRevisions();


    /// <summary>
    /// blSaved is a short and the result is an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(92)]
    public extern virtual int SetSaved(short blSaved);


    /// <summary>
    /// The whole file crosses as one BSTR at two bytes per character. For example, a result of 4
    /// million characters takes about 8 MB of managed memory, before any decoding.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(93)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetCurrFileBase64();


    /// <summary>
    /// The full content arrives in one BSTR argument, so the marshaler copies the entire string
    /// into native memory for the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(94)]
    public extern virtual int LoadFileBase64([MarshalAs(UnmanagedType.BStr)] string pcBase64String);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(95)]
    public extern virtual int SetFieldValue([MarshalAs(UnmanagedType.BStr)] string  strFieldName, [MarshalAs(UnmanagedType.BStr)] string strValue, [MarshalAs(UnmanagedType.BStr)] string strSheetName);


    /// <summary>
    /// pcPages is a string rather than a number, so a page selection passes as text. All four
    /// arguments go to the control unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(96)]
    public extern virtual int AddQifengSeal(int lFrom, [MarshalAs(UnmanagedType.BStr)] string pcPages, [MarshalAs(UnmanagedType.BStr)] string  pcOriSealName, [MarshalAs(UnmanagedType.BStr)] string pcSealName);


    /// <summary>
    /// All eight arguments are 16-bit shorts, so each must fit in -32768 to 32767. An int variable
    /// needs an explicit cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(97)]
    public extern virtual int PageSetupSet(short shStartPage, short shEndPage, short shMode, short shReserve, short shExtendL, short shExtendT, short shExtendR, short  shExtendB);


    /// <summary>
    /// Ten of the eleven arguments are ints and are matched only by position. Swapping two of them
    /// still compiles, so C# named arguments help keep a call in the intended order.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(98)]
    public extern virtual int PrintDocEx([MarshalAs(UnmanagedType.BStr)] string strPrinterName, int blPrintNote, int blShowDlg, int blZoom, int lFromPage, int lToPage, int blOriSize, int lCopys, int blCollate, int blTranFirst, int blDulpex);


    /// <summary>
    /// Returns a string rather than an int status. The coordinates and size are ints passed
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(99)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string InsertNote([MarshalAs(UnmanagedType.BStr)] string pcName, int lPageIndex, int lType, int lPosx, int lPosy, int lWidth, int lHeight);


    /// <summary>
    /// The four ref ints receive the note's position and size in one call. GetNotePosX,
    /// GetNotePosY, GetNoteWidth and GetNoteHeight each return one of these values on its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(100)]
    public extern virtual int GetNotePos([MarshalAs(UnmanagedType.BStr)] string pcNoteName, ref int plLeft, ref int plTop, ref int plWidth, ref int plHeight);


    /// <summary>
    /// Takes the same four values by value, so passing back the numbers read by GetNotePos hands
    /// them to the control unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(101)]
    public extern virtual int SetNotePos([MarshalAs(UnmanagedType.BStr)] string pcNoteName, int lLeft, int lTop, int lWidth, int lHeight);


    /// <summary>
    /// The path passes as a BSTR, and the int result is the only signal of the outcome.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(102)]
    public extern virtual int DeleteLocalFile([MarshalAs(UnmanagedType.BStr)] string pcFileName);


    /// <summary>
    /// The file type string goes in, and a new managed string comes out, which may be null.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(103)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetTempFileName([MarshalAs(UnmanagedType.BStr)] string pcFileType);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(105)]
    public extern virtual int GetNoteNum(int lNoteType);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(106)]
    public extern virtual int InsertDepartmentCopy([MarshalAs(UnmanagedType.BStr)] string strDepName, int lCopys);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(107)]
    public extern virtual int SetPrintCopyList();


    /// <summary>
    /// Notes are addressed here by a name string, as in GetNotePos, SetNotePos and the GetNote*
    /// size methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(108)]
    public extern virtual int DeleteNote([MarshalAs(UnmanagedType.BStr)] string strNoteName);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(109)]
    public extern virtual int GrayData(int lGrayType);


    /// <summary>
    /// The rotate value is a short both ways. A value returned by GetRotateType can therefore be
    /// passed to SetRotateType unchanged for the same name.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(110)]
    public extern virtual short GetRotateType([MarshalAs(UnmanagedType.BStr)] string pcName);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(111)]
    public extern virtual int SetRotateType([MarshalAs(UnmanagedType.BStr)] string pcName, short sRotateType);


    /// <summary>
    /// The DPI values, bit depth and last argument are ints passed without any range check.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(112)]
    public extern virtual int SaveToTiff([MarshalAs(UnmanagedType.BStr)] string pcFileName, int xDPI, int yDPI, int nBpp, int blGray);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(113)]
    public extern virtual int GetNotePosX([MarshalAs(UnmanagedType.BStr)] string pcName);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(114)]
    public extern virtual int GetNotePosY([MarshalAs(UnmanagedType.BStr)] string pcName);


    /// <summary>
    /// Turns an int error number into a string, and the result may be null.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(115)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetErrorString(int lErrorNo);


    /// <summary>
    /// SetValueEx and GetValueEx take several mixed int and string arguments, and the wrapper
    /// forwards all of them as they are.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(116)]
    public extern virtual int SetValueEx([MarshalAs(UnmanagedType.BStr)] string pcName, int lType, int lParam, [MarshalAs(UnmanagedType.BStr)] string pParam);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(117)]
    public extern virtual int IsProtect([MarshalAs(UnmanagedType.BStr)] string pcName, int lSource, int lType);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(118)]
    public extern virtual int GetNoteWidth([MarshalAs(UnmanagedType.BStr)] string pcNoteName);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(119)]
    public extern virtual int GetNoteHeight([MarshalAs(UnmanagedType.BStr)] string pcNoteName);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(120)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetValueEx([MarshalAs(UnmanagedType.BStr)] string pcName, int lValueType, [MarshalAs(UnmanagedType.BStr)] string pcValueName, int lParam, [MarshalAs(UnmanagedType.BStr)] string pcParam);


    /// <summary>
    /// Eleven positional ints, as in PrintDocEx, so the order of the arguments is easy to get wrong
    /// without a compiler error.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(121)]
    public extern virtual int MergerPage(int lColumn, int lRow, int lFlag, int lPageWidth, int lPageHeight, int lStartPage, int lEndPage, int lMarginVert, int lMarginHorz, int lSpanVert, int lSpanHorz);


    /// <summary>
    /// GetPageWidth and GetPageHeight each take one int page index and return one int.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(122)]
    public extern virtual int GetPageWidth(int lPageIndex);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(123)]
    public extern virtual int GetPageHeight(int lPageIndex);


    /// <summary>
    /// Returns only the string. GetNextUser also writes a server ID through a ref argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(127)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string JSGetNextUser([MarshalAs(UnmanagedType.BStr)] string pcUserID);


    /// <summary>
    /// Returns only the short. GetPageMode also writes the zoom percent through a ref argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(128)]
    public extern virtual short JSGetPageMode();


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(129)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string JSGetCurrServer();

    /// <summary>
    /// The message and caption cross as BSTRs. The int result is whatever the control returns for
    /// the chosen lType.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(130)]
    public extern virtual int ShowMessage([MarshalAs(UnmanagedType.BStr)] string pcMessage, [MarshalAs(UnmanagedType.BStr)] string pcCaption, int lType);


    /// <summary>
    /// The size is a 32-bit int, so the largest value it can carry is 2,147,483,647.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(131)]
    public extern virtual int GetCurrFileSize();


    /// <summary>
    /// Like GetCurrFileSize, but for a path given as a BSTR, with the same int range.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(132)]
    public extern virtual int GetFileSize([MarshalAs(UnmanagedType.BStr)] string strFilePath);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(133)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetSerialNumber();


    /// <summary>
    /// BeforeConvert takes a paper name string, and BeforeConvertEx takes a paper width and height
    /// as ints.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(134)]
    public extern virtual int BeforeConvert([MarshalAs(UnmanagedType.BStr)] string pcPaperName);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(135)]
    public extern virtual int AfterConvert();


    /// <summary>
    /// The wait is an int count of milliseconds, so the longest wait it can express is int.MaxValue
    /// ms, about 24.8 days. The call blocks the calling thread until the control returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(136)]
    public extern virtual int WaitConverting(int lMilliseconds);


    /// <summary>
    /// Takes whole seconds as an int. The COM call does not return until the control does, so the
    /// calling thread waits for that long.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(137)]
    public extern virtual int SleepSecond(int lSecond);


    /// <summary>
    /// pcOld and pcNew cross as BSTRs next to the name, source and type arguments, and the int
    /// result is the control's status.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(138)]
    public extern virtual int ProtectObject([MarshalAs(UnmanagedType.BStr)] string pcName, int lSource, int lType, [MarshalAs(UnmanagedType.BStr)] string pcOld, [MarshalAs(UnmanagedType.BStr)] string pcNew);


    /// <summary>
    /// ConvertXYModeW and ConvertXYModeH have the same signature: one value is converted from the
    /// mode given by lSXYMode to the one given by lDXYMode, for the given page.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(139)]
    public extern virtual int ConvertXYModeW(int lPageIndex, int lW, int lSXYMode, int lDXYMode);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(140)]
    public extern virtual int ConvertXYModeH(int lPageIndex, int lH, int lSXYMode, int lDXYMode);


    /// <summary>
    /// lType selects the item. GetUserInfoEx returns it as a string and SetUserInfoEx takes it as a
    /// string, so numeric items cross as text.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(141)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetUserInfoEx([MarshalAs(UnmanagedType.BStr)] string pcUserID, int lServerID, int lType);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(142)]
    public extern virtual int SetUserInfoEx([MarshalAs(UnmanagedType.BStr)] string pcUserID, int lServerID, int lType, [MarshalAs(UnmanagedType.BStr)] string pcValue);


    /// <summary>
    /// The colour is an int, and the same lType is passed to GetCustomColour to read it back.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(143)]
    public extern virtual void SetCustomColour(int lType, int lColour);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(144)]
    public extern virtual int GetCustomColour(int lType);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(158)]
    public extern virtual int DeletePage(int lPage);


    /// <summary>
    /// The date and time arrive as a BSTR, so the control parses the format, not .NET.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(160)]
    public extern virtual int SetCurrTime([MarshalAs(UnmanagedType.BStr)] string bstDateTime);


    /// <summary>
    /// pcPicValue is a string, and lZoom with the page and position are ints. The method returns a
    /// string.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(162)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string InsertPicture([MarshalAs(UnmanagedType.BStr)] string pcPicName, [MarshalAs(UnmanagedType.BStr)] string pcPicValue, int lPage, int lLeft, int lTop, int lZoom);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(163)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string InsertNoteEx([MarshalAs(UnmanagedType.BStr)] string pcName, int lNoteType, int lTagType, [MarshalAs(UnmanagedType.BStr)] string pcTagName, int lLevel);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(164)]
    public extern virtual int RunCommand(int lCmdType, int lCmdCode, int lRunMode);


    /// <summary>
    /// Returns the saved output as one BSTR. The page range and sizes are ints, and pcReserve is
    /// passed on as it is.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(167)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string SaveAsBase64([MarshalAs(UnmanagedType.BStr)] string pcSaveType, int lPageStart, int lPageEnd, int lPageWidth, int lPageHeight, int lZoomPercent, [MarshalAs(UnmanagedType.BStr)] string pcReserve);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(169)]
    public extern virtual int BeforeConvertEx(int lPaperWidth, int lPaperHeight);


    /// <summary>
    /// Nine positional arguments that mix strings and ints. C# named arguments make such calls
    /// easier to check.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(170)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string InsertNote2([MarshalAs(UnmanagedType.BStr)] string pcName, int lNoteType, [MarshalAs(UnmanagedType.BStr)] string pcValue, int lStartPage, int lEndPage, int lTagType, [MarshalAs(UnmanagedType.BStr)] string pcTagName, int lOffset, int lZoom);


    /// <summary>
    /// Returns the dialog's result as a string, and the call does not return until the control
    /// does.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(171)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string ShowDialog(int lDialogType, [MarshalAs(UnmanagedType.BStr)] string pcTitle, [MarshalAs(UnmanagedType.BStr)] string pcInitValue, [MarshalAs(UnmanagedType.BStr)] string pcFilter);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(172)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string VerifyNotes([MarshalAs(UnmanagedType.BStr)] string pcNoteName, [MarshalAs(UnmanagedType.BStr)] string pcParam, int lParam);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(173)]
    public extern virtual int GetOriginalFileType(int lOriginalIndex);


    /// <summary>
    /// Struct marshaling returns a VARIANT as object, so the runtime type depends on its contents,
    /// for example a string for VT_BSTR or an array for a SAFEARRAY. Check the type before casting.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(177)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public extern virtual object GetHttpPostData(int lParam, [MarshalAs(UnmanagedType.BStr)] string strParam);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(178)]
    public extern virtual int SetBackgroundDoc([MarshalAs(UnmanagedType.BStr)] string pcFileNameOrUrl, [MarshalAs(UnmanagedType.BStr)] string pcType, int lPageIndex);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(179)]
    public extern virtual int GotoPosition(int lType, [MarshalAs(UnmanagedType.BStr)] string pcName, int lPageIndex, int lPosx, int lPosy);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(180)]
    public extern virtual int GetBMPos([MarshalAs(UnmanagedType.BStr)] string strBMName, int lPosType);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(181)]
    public extern virtual int PartialProtect([MarshalAs(UnmanagedType.BStr)] string strPosList, [MarshalAs(UnmanagedType.BStr)] string strPwd, [MarshalAs(UnmanagedType.BStr)] string strParam);


    /// <summary>
    /// The file is read by the control from the path given, and blCompress is an int passed
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(182)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetFileBase64([MarshalAs(UnmanagedType.BStr)] string strFilePath, int blCompress);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(183)]
    public extern virtual int SaveBinaryFileFromBase64([MarshalAs(UnmanagedType.BStr)] string strFilePath, [MarshalAs(UnmanagedType.BStr)] string strBase64);


    /// <summary>
    /// The listing comes back as one string, not a collection.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(184)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetFileListUnderDir([MarshalAs(UnmanagedType.BStr)] string pcDir);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(185)]
    public extern virtual int StartDrawDoc();


    /// <summary>
    /// Like GetHttpPostData, this returns a VARIANT as object whose type must be checked before
    /// use. The other Start and End draw methods return ints.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(186)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public extern virtual object StartDrawPage(int nWidth, int nHeight);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(187)]
    public extern virtual int EndDrawPage(int nPageIndex);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(188)]
    public extern virtual int EndDrawDoc([MarshalAs(UnmanagedType.BStr)] string pcDir);


    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(189)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string ExportEditNodeValue([MarshalAs(UnmanagedType.BStr)] string pcOpenFileName, [MarshalAs(UnmanagedType.BStr)] string pcSaveFileName, int lWithHeader);

    /// <summary>
    /// The printer list arrives as a single string. The ByStr printer methods that follow take a
    /// printer name as a BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(190)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetPrinterList();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(191)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetPrinterStatusByStr([MarshalAs(UnmanagedType.BStr)] string pcPrintName);

    /// <summary>
    /// dwJobID is declared as a signed int, so the job number is passed as a 32-bit int.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(192)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetJobInfoByStr([MarshalAs(UnmanagedType.BStr)] string pcPrintName, int dwJobID);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(193)]
    public extern virtual int ResetPrinterByStr([MarshalAs(UnmanagedType.BStr)] string pcPrintName);

    /// <summary>
    /// The data and the PIN cross as BSTRs. The signature comes back as a string, which VerifyData
    /// takes as its second argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(194)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string SignData([MarshalAs(UnmanagedType.BStr)] string pcData, [MarshalAs(UnmanagedType.BStr)] string pcPin);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(195)]
    public extern virtual int VerifyData([MarshalAs(UnmanagedType.BStr)] string pcData, [MarshalAs(UnmanagedType.BStr)] string pcSignData, [MarshalAs(UnmanagedType.BStr)] string pcCert);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(197)]
    public extern virtual int SplitPages([MarshalAs(UnmanagedType.BStr)] string pcPages, [MarshalAs(UnmanagedType.BStr)] string pcSavePath, [MarshalAs(UnmanagedType.BStr)] string pcSaveType);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(198)]
    public extern virtual int VerifyDocText([MarshalAs(UnmanagedType.BStr)] string pcDocText, [MarshalAs(UnmanagedType.BStr)] string pcBorderText);

    /// <summary>
    /// GetCurrPagePos and SetCurrPagePos both take lPagePosType and exchange the position as a
    /// string.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(199)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public extern virtual string GetCurrPagePos(int lPagePosType);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(200)]
    public extern virtual int SetCurrPagePos(int lPagePosType, [MarshalAs(UnmanagedType.BStr)] string pcPagePos);

    /// <summary>
    /// -552 is the standard dispatch ID for an ActiveX control's About box, so a container that
    /// looks for that ID reaches this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-552)]
    public extern virtual void AboutBox();
}
}
