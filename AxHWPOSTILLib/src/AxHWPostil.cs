/*
 * Wraps the COM control named by the class ID below as a Windows Forms control, so a form can host
 * it and call it like a .NET object. AxHost creates the COM instance from that ID. It then calls
 * AttachInterfaces, which stores the instance in ocx, and CreateSink, which connects the control's
 * outgoing event interface to a multicaster object that receives a reference to this control.
 * Every property and method forwards to ocx and throws InvalidActiveXStateException while ocx is
 * null, that is, before the COM object exists or if the cast in AttachInterfaces failed. Events
 * run the other way: handlers are kept in private delegate fields, and the internal RaiseOn
 * methods invoke them with the sender and event data they are given.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace AxHWPOSTILLib
{
	/// <summary>
	/// Makes NotifyClick the event a designer wires up by default and lets the control show on
	/// design surfaces. The class ID in the attribute below must name the same COM class as the
	/// string passed to the base constructor.
	/// </summary>
	[DefaultEvent("NotifyClick")]
	[DesignTimeVisible(true)]
	[System.Windows.Forms.AxHost.ClsidAttribute("{ff1fe7a0-0578-4fee-a34e-fb21b277d561}")]
	public class AxHWPostil : global::System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Typed reference to the running COM object. It is null until AttachInterfaces succeeds,
		/// and every property, method and the About box check it before forwarding.
		/// </summary>
		private HWPOSTILLib._DHWPostil ocx;
		/// <summary>
		/// Object registered with the COM connection point in CreateSink. Holding it in this field
		/// keeps it reachable from the control for as long as the connection exists.
		/// </summary>
		private AxHWPostilEventMulticaster eventMulticaster;
		/// <summary>
		/// Handle for the event connection, which DetachSink uses to disconnect. It stays null if
		/// CreateSink threw before assigning it.
		/// </summary>
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// The base constructor takes the class ID as a string without braces. AxHost creates the
		/// COM object from it later, not in this constructor, so ocx is still null when
		/// construction finishes.
		/// </summary>
		public AxHWPostil() : base("ff1fe7a0-0578-4fee-a34e-fb21b277d561")
		{
			// Registers AboutBox as the handler for AxHost's About box request. AboutBox throws
			// while ocx is null, so the box can only appear once the COM object has been attached.
			base.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
		}

		#region _DHWPostil Properties
		/// <summary>
		/// Every property in this region has the same shape. DispId ties the member to the matching
		/// dispatch ID of the COM type. Hidden keeps the designer from writing the value into
		/// generated setup code, so nothing set at design time is replayed and values must be
		/// assigned at run time. Each accessor forwards to ocx with no conversion or validation.
		/// </summary>
		[DispId(1)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ShowView
		{
			// The exception carries the property name and the PropertyGet kind, so the error
			// message shows which accessor ran before the COM object existed.
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowView", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowView; }
			// No range or null check is done here: the value goes to the COM object exactly as
			// given, and any limits are up to that object.
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowView", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowView = value; }
		}

		/// <summary>
		/// ShowToolBar is an int, like ShowView, rather than a bool. Whatever integer the caller
		/// writes reaches the COM object unchanged.
		/// </summary>
		[DispId(2)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ShowToolBar
		{
			// The property name in each exception is a hand-written string literal. Renaming a
			// property here needs the matching literal changed too, or the error message names the
			// old member.
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowToolBar; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowToolBar = value; }
		}

		/// <summary>
		/// ShowFullScreen follows the same get and set guard as the properties above; only its
		/// dispatch ID and name differ.
		/// </summary>
		[DispId(3)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ShowFullScreen
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowFullScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowFullScreen; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowFullScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowFullScreen = value; }
		}

		/// <summary>
		/// CurrPage and PageCount both have setters. The wrapper places no bound on the value
		/// written, so any limit tied to the document is enforced only on the COM side.
		/// </summary>
		[DispId(4)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int CurrPage
		{
			// Each read goes to the COM object and nothing is cached here, so two reads can return
			// different pages if the document changed in between.
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrPage; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrPage = value; }
		}

		[DispId(5)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int PageCount
		{
			// PageCount is read live from ocx on every access; a loop that reads it in its
			// condition makes one COM call per pass.
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.PageCount; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.PageCount = value; }
		}

		/// <summary>
		/// CurrAction is an int property forwarded both ways with the same guard as its neighbours.
		/// </summary>
		[DispId(6)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int CurrAction
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrAction", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrAction; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrAction", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrAction = value; }
		}

		/// <summary>
		/// CurrPenColor is a full int. The wrapper does not split or reorder its bytes, so the
		/// caller's integer reaches COM unchanged.
		/// </summary>
		[DispId(7)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int CurrPenColor
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrPenColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrPenColor; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrPenColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrPenColor = value; }
		}

		/// <summary>
		/// CurrPenWidth is a short, unlike the int colour above. A caller holding an int must cast,
		/// and values outside -32768 to 32767 cannot be passed through this member.
		/// </summary>
		[DispId(8)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short CurrPenWidth
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrPenWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrPenWidth; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrPenWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrPenWidth = value; }
		}

		/// <summary>
		/// The two attributes appear in the opposite order from the neighbouring properties;
		/// attribute order has no effect on either of them.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(9)]
		public virtual int ShowDefMenu
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDefMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowDefMenu; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDefMenu", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowDefMenu = value; }
		}

		/// <summary>
		/// lVersion keeps the exact spelling of the member on the COM interface type. Both
		/// accessors call ocx.lVersion by that name, so renaming only this property would still
		/// compile, but changing the interop member breaks both calls.
		/// </summary>
		[DispId(10)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int lVersion
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.lVersion; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.lVersion = value; }
		}

		/// <summary>
		/// TextSmooth is an int setting forwarded in both directions; the wrapper does not limit it
		/// to any set of values.
		/// </summary>
		[DispId(11)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int TextSmooth
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TextSmooth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.TextSmooth; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TextSmooth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.TextSmooth = value; }
		}

		/// <summary>
		/// Pressurelevel keeps its casing from the interop type. The name of this public property
		/// and the forwarded member must be changed together, or the call no longer compiles.
		/// </summary>
		[DispId(12)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int Pressurelevel
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pressurelevel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Pressurelevel; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Pressurelevel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Pressurelevel = value; }
		}

		/// <summary>
		/// ShowScrollBarButton has the same pattern: a null check on ocx, then a direct read or
		/// write.
		/// </summary>
		[DispId(13)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ShowScrollBarButton
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowScrollBarButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowScrollBarButton; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowScrollBarButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowScrollBarButton = value; }
		}

		/// <summary>
		/// CurrDocType is writable as well as readable here. The wrapper does not stop writes, so
		/// whether a write takes effect depends on the COM object.
		/// </summary>
		[DispId(14)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int CurrDocType
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrDocType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrDocType; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrDocType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrDocType = value; }
		}

		/// <summary>
		/// PathName is a string. A null set is handed to COM as given, and a get can return null if
		/// COM returns a null string.
		/// </summary>
		[DispId(15)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string PathName
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PathName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.PathName; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PathName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.PathName = value; }
		}

		/// <summary>
		/// Hidden is listed before DispId here; the order of the two attributes changes nothing.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(16)]
		public virtual int EnableHotKey
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableHotKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.EnableHotKey; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableHotKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.EnableHotKey = value; }
		}

		/// <summary>
		/// ForceSignType is the first of three similarly named int properties, each with its own
		/// dispatch ID; they are separate members on the COM side.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(17)]
		public virtual int ForceSignType
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceSignType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ForceSignType; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceSignType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ForceSignType = value; }
		}

		/// <summary>
		/// TrackRevisions and ShowRevisions, further down, are independent int properties; setting
		/// one does not touch the other in this wrapper.
		/// </summary>
		[DispId(18)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int TrackRevisions
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrackRevisions", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.TrackRevisions; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrackRevisions", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.TrackRevisions = value; }
		}

		/// <summary>
		/// ProtectType is a plain int forward. Calls such as ProtectDoc below go through ocx
		/// separately, and this wrapper does not tie them together.
		/// </summary>
		[DispId(19)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ProtectType
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProtectType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ProtectType; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProtectType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ProtectType = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(20)]
		public virtual int ShowRevisions
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowRevisions", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowRevisions; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowRevisions", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowRevisions = value; }
		}

		/// <summary>
		/// AppendTipInfo is the last property with a small ID. The next one jumps to 104, which is
		/// fine because IDs only have to match the COM type, not be contiguous.
		/// </summary>
		[DispId(21)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string AppendTipInfo
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendTipInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.AppendTipInfo; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendTipInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.AppendTipInfo = value; }
		}

		/// <summary>
		/// RemoteAddr is a string forwarded both ways; the wrapper neither parses nor checks its
		/// content.
		/// </summary>
		[DispId(104)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string RemoteAddr
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoteAddr", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.RemoteAddr; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoteAddr", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.RemoteAddr = value; }
		}

		/// <summary>
		/// JSEnv and JSValue are ints with consecutive dispatch IDs; each is forwarded separately,
		/// with no ordering between them enforced here.
		/// </summary>
		[DispId(125)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int JSEnv
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JSEnv", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.JSEnv; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JSEnv", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.JSEnv = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(126)]
		public virtual int JSValue
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JSValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.JSValue; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JSValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.JSValue = value; }
		}

		/// <summary>
		/// LastError has a setter, so callers can overwrite it as well as read it. The wrapper
		/// treats it like any other int and does not update it itself.
		/// </summary>
		[DispId(145)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int LastError
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastError", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.LastError; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LastError", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.LastError = value; }
		}

		/// <summary>
		/// WaterMarkMode and WaterMarkAlpha are shorts, while the position, colour and angle
		/// members below are ints. Callers must match each member's width when assigning.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(146)]
		public virtual short WaterMarkMode
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.WaterMarkMode; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.WaterMarkMode = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(147)]
		public virtual short WaterMarkAlpha
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkAlpha", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.WaterMarkAlpha; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkAlpha", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.WaterMarkAlpha = value; }
		}

		/// <summary>
		/// WaterMarkTextOrPath is a single string member; the wrapper does not inspect its content
		/// or tell one kind of value from another.
		/// </summary>
		[DispId(148)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string WaterMarkTextOrPath
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkTextOrPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.WaterMarkTextOrPath; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkTextOrPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.WaterMarkTextOrPath = value; }
		}

		/// <summary>
		/// WaterMarkAddition is an int forward with the same guard as the other watermark members.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(149)]
		public virtual int WaterMarkAddition
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkAddition", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.WaterMarkAddition; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkAddition", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.WaterMarkAddition = value; }
		}

		/// <summary>
		/// WaterMarkTxtHOrImgZoom is a short like WaterMarkMode. Assigning an int value needs an
		/// explicit cast.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(150)]
		public virtual short WaterMarkTxtHOrImgZoom
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkTxtHOrImgZoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.WaterMarkTxtHOrImgZoom; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkTxtHOrImgZoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.WaterMarkTxtHOrImgZoom = value; }
		}

		/// <summary>
		/// WaterMarkPosX and WaterMarkPosY are separate ints. Setting both means two independent
		/// COM calls, and the wrapper groups neither.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(151)]
		public virtual int WaterMarkPosX
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkPosX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.WaterMarkPosX; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkPosX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.WaterMarkPosX = value; }
		}

		[DispId(152)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int WaterMarkPosY
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkPosY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.WaterMarkPosY; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkPosY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.WaterMarkPosY = value; }
		}

		/// <summary>
		/// WaterMarkTextColor is an int, like CurrPenColor, passed through bit for bit.
		/// </summary>
		[DispId(153)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int WaterMarkTextColor
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.WaterMarkTextColor; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkTextColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.WaterMarkTextColor = value; }
		}

		/// <summary>
		/// WaterMarkAngle takes any int. The wrapper does no reduction modulo a full turn.
		/// </summary>
		[DispId(154)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int WaterMarkAngle
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.WaterMarkAngle; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaterMarkAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.WaterMarkAngle = value; }
		}

		/// <summary>
		/// CurrXYMode is a plain int property. The ConvertXYModeH and ConvertXYModeW methods below
		/// take their modes as arguments, and the wrapper does not read this property in them.
		/// </summary>
		[DispId(155)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int CurrXYMode
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrXYMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrXYMode; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrXYMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrXYMode = value; }
		}

		/// <summary>
		/// SilentMode is forwarded like the others. Whether it affects dialogs shown by methods
		/// such as ShowMessage is decided inside the COM object.
		/// </summary>
		[DispId(156)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int SilentMode
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SilentMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.SilentMode; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SilentMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.SilentMode = value; }
		}

		/// <summary>
		/// PdfDllAddr is a string forwarded unchanged in both directions.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(157)]
		public virtual string PdfDllAddr
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PdfDllAddr", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.PdfDllAddr; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PdfDllAddr", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.PdfDllAddr = value; }
		}

		/// <summary>
		/// Dispatch IDs skip values here. Only the IDs of members present need to match the COM
		/// type.
		/// </summary>
		[DispId(159)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ShowErrMsgMode
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowErrMsgMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowErrMsgMode; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowErrMsgMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowErrMsgMode = value; }
		}

		/// <summary>
		/// InDesignMode is an int on the COM object and is not linked to the DesignMode of the
		/// hosting Windows Forms control.
		/// </summary>
		[DispId(161)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int InDesignMode
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InDesignMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.InDesignMode; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InDesignMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.InDesignMode = value; }
		}

		/// <summary>
		/// InTabSortMode is another int forward with the usual null guard.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(165)]
		public virtual int InTabSortMode
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InTabSortMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.InTabSortMode; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InTabSortMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.InTabSortMode = value; }
		}

		/// <summary>
		/// CurrTextEditUser is a string; null and empty values pass through without checks.
		/// </summary>
		[DispId(166)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string CurrTextEditUser
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrTextEditUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrTextEditUser; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrTextEditUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrTextEditUser = value; }
		}

		/// <summary>
		/// CurrTextEditPRI keeps its uppercase suffix from the interop member it forwards to.
		/// </summary>
		[DispId(168)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int CurrTextEditPRI
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrTextEditPRI", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrTextEditPRI; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrTextEditPRI", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrTextEditPRI = value; }
		}

		/// <summary>
		/// ForceSignType2 has its own dispatch ID, separate from ForceSignType and ForceSignType3;
		/// each is read and written independently.
		/// </summary>
		[DispId(174)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ForceSignType2
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceSignType2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ForceSignType2; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceSignType2", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ForceSignType2 = value; }
		}

		/// <summary>
		/// CurrSerialNumber and CurrSubjectName are strings with setters here, like every other
		/// property. Whether the COM object accepts the writes is not checked.
		/// </summary>
		[DispId(175)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string CurrSerialNumber
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrSerialNumber; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrSerialNumber = value; }
		}

		[DispId(176)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string CurrSubjectName
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrSubjectName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrSubjectName; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrSubjectName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrSubjectName = value; }
		}

		/// <summary>
		/// ForceSignType3 is the last property and follows the same guard. New properties added
		/// after it need their own DispId matching the COM type.
		/// </summary>
		[DispId(196)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int ForceSignType3
		{
			get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceSignType3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ForceSignType3; }
			set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceSignType3", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ForceSignType3 = value; }
		}

		#endregion

		#region _DHWPostil Events

		/// <summary>
		/// Each event in this region stores its handlers in a private delegate field declared at
		/// the end of the class instead of using a field-like event. This lets the internal RaiseOn
		/// methods read the field directly.
		/// </summary>
		public event _DHWPostilEvents_NotifyAfterActionEventHandler NotifyAfterAction
		{
            // Synchronized locks this control instance for the whole add, so two threads
            // subscribing at once cannot lose each other's handler.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				// Combining onto a null field yields just the new handler. Adding the same handler
				// twice makes it run twice per raise.
				NotifyAfterActionEvent += value;
			}
            // The remove accessor takes the same instance lock as add, so add and remove never
            // interleave on this field.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				// Removing a handler that was never added leaves the field unchanged. Removing the
				// last one sets the field back to null, which the RaiseOn method treats as having
				// no subscribers.
				NotifyAfterActionEvent -= value;
			}
		}

		/// <summary>
		/// The event's name ends in Event, so its backing field ends in EventEvent; the doubled
		/// suffix is needed to keep the names distinct.
		/// </summary>
		public event _DHWPostilEvents_NotifyDocumentEventEventHandler NotifyDocumentEvent
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyDocumentEventEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyDocumentEventEvent -= value;
			}
		}

		/// <summary>
		/// NotifyLineAction uses its own delegate type, so handlers receive that event's data class
		/// rather than plain EventArgs.
		/// </summary>
		public event _DHWPostilEvents_NotifyLineActionEventHandler NotifyLineAction
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyLineActionEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyLineActionEvent -= value;
			}
		}

		/// <summary>
		/// JSNotifyBeforeAction and NotifyBeforeAction are separate events with separate fields and
		/// handler types. Subscribing to one does not subscribe to the other.
		/// </summary>
		public event _DHWPostilEvents_JSNotifyBeforeActionEventHandler JSNotifyBeforeAction
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				JSNotifyBeforeActionEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				JSNotifyBeforeActionEvent -= value;
			}
		}

		/// <summary>
		/// NotifyBeforeAction follows the same locked add and remove pattern as the events above.
		/// </summary>
		public event _DHWPostilEvents_NotifyBeforeActionEventHandler NotifyBeforeAction
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyBeforeActionEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyBeforeActionEvent -= value;
			}
		}

		/// <summary>
		/// JSNotifyMenuMsg pairs with the NotifyMenuMsg event further down only by name; each has
		/// its own backing field and raise method.
		/// </summary>
		public event _DHWPostilEvents_JSNotifyMenuMsgEventHandler JSNotifyMenuMsg
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				JSNotifyMenuMsgEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				JSNotifyMenuMsgEvent -= value;
			}
		}

		/// <summary>
		/// NotifySelect handlers get a typed event argument built before RaiseOnNotifySelect is
		/// called.
		/// </summary>
		public event _DHWPostilEvents_NotifySelectEventHandler NotifySelect
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifySelectEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifySelectEvent -= value;
			}
		}

		/// <summary>
		/// NotifyPosChange keeps handlers in NotifyPosChangeEvent, and only RaiseOnNotifyPosChange
		/// invokes them.
		/// </summary>
		public event _DHWPostilEvents_NotifyPosChangeEventHandler NotifyPosChange
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyPosChangeEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyPosChangeEvent -= value;
			}
		}

		/// <summary>
		/// NotifyFullScreen and the other System.EventHandler events carry only EventArgs, so their
		/// handlers receive no data beyond the sender.
		/// </summary>
		public event System.EventHandler NotifyFullScreen
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyFullScreenEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyFullScreenEvent -= value;
			}
		}

		/// <summary>
		/// NotifyModifyStatus carries no data either; handlers must query the control, for example
		/// through IsSaved, to learn the current state.
		/// </summary>
		public event System.EventHandler NotifyModifyStatus
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyModifyStatusEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyModifyStatusEvent -= value;
			}
		}

		/// <summary>
		/// NotifyMenuMsg has a typed argument, unlike the EventHandler events around it.
		/// </summary>
		public event _DHWPostilEvents_NotifyMenuMsgEventHandler NotifyMenuMsg
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyMenuMsgEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyMenuMsgEvent -= value;
			}
		}

		/// <summary>
		/// NotifyCtrlReady uses plain EventHandler and the same instance lock during subscription.
		/// </summary>
		public event System.EventHandler NotifyCtrlReady
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyCtrlReadyEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyCtrlReadyEvent -= value;
			}
		}

		/// <summary>
		/// NotifyChangePenWidth and NotifyChangePenColor do not pass the new value; a handler reads
		/// CurrPenWidth or CurrPenColor, which throw if ocx is null.
		/// </summary>
		public event System.EventHandler NotifyChangePenWidth
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyChangePenWidthEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyChangePenWidthEvent -= value;
			}
		}

		public event System.EventHandler NotifyChangePenColor
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyChangePenColorEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyChangePenColorEvent -= value;
			}
		}

		/// <summary>
		/// NotifyCloseDoc handlers run synchronously inside whichever caller invokes
		/// RaiseOnNotifyCloseDoc.
		/// </summary>
		public event System.EventHandler NotifyCloseDoc
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyCloseDocEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyCloseDocEvent -= value;
			}
		}

		/// <summary>
		/// NotifyChangeCurrUser carries no user data; a handler can call GetCurrUserID to read it.
		/// </summary>
		public event System.EventHandler NotifyChangeCurrUser
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyChangeCurrUserEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyChangeCurrUserEvent -= value;
			}
		}

		/// <summary>
		/// NotifyChangePage has no page argument; CurrPage gives the value from the COM object.
		/// </summary>
		public event System.EventHandler NotifyChangePage
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyChangePageEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyChangePageEvent -= value;
			}
		}

		/// <summary>
		/// NotifyDocOpened has a typed argument, so its handlers use the matching event data class.
		/// </summary>
		public event _DHWPostilEvents_NotifyDocOpenedEventHandler NotifyDocOpened
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyDocOpenedEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyDocOpenedEvent -= value;
			}
		}

		/// <summary>
		/// NotifySumbit is spelled as in its delegate and event data type names; all three must
		/// stay in step for the code to compile.
		/// </summary>
		public event _DHWPostilEvents_NotifySumbitEventHandler NotifySumbit
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifySumbitEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifySumbitEvent -= value;
			}
		}

		/// <summary>
		/// NotifyReset uses the same subscription pattern as the rest.
		/// </summary>
		public event _DHWPostilEvents_NotifyResetEventHandler NotifyReset
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyResetEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyResetEvent -= value;
			}
		}

		/// <summary>
		/// NotifyChangeValue handlers receive typed data created before the raise call.
		/// </summary>
		public event _DHWPostilEvents_NotifyChangeValueEventHandler NotifyChangeValue
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyChangeValueEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyChangeValueEvent -= value;
			}
		}

		/// <summary>
		/// NotifyClick is the event named in DefaultEvent on the class, so a designer wires it up
		/// on double-click; renaming it requires changing that attribute too.
		/// </summary>
		public event _DHWPostilEvents_NotifyClickEventHandler NotifyClick
		{
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				NotifyClickEvent += value;
			}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				NotifyClickEvent -= value;
			}
		}

		#endregion

		#region _DHWPostil Methods

		/// <summary>
		/// AboutBox is also the delegate passed to SetAboutBoxDelegate in the constructor, so the
		/// same null guard applies when AxHost asks for the About box.
		/// </summary>
		public virtual void AboutBox()
		{
			// MethodInvoke marks this as a method call in the exception, unlike the PropertyGet
			// and PropertySet kinds used by the properties.
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}

		/// <summary>
		/// Methods in this region forward their arguments in order and return the COM result
		/// unchanged. An int or short result is whatever the COM method reports; nothing here
		/// interprets it or turns it into an exception.
		/// </summary>
		public virtual int SetCurrPagePos(int lPagePosType,string pcPagePos)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurrPagePos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Both arguments reach COM in order; a null pcPagePos is not rejected here.
			return ocx.SetCurrPagePos(lPagePosType,pcPagePos);
		}

		public virtual string GetCurrPagePos(int lPagePosType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrPagePos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The string is returned exactly as COM gives it, which can be null, so callers should
			// check before using it.
			return ocx.GetCurrPagePos(lPagePosType);
		}

		public virtual int VerifyDocText(string pcDocText,string pcBorderText)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyDocText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The two strings go to COM as given, and the int result is passed back without
			// interpretation.
			return ocx.VerifyDocText(pcDocText,pcBorderText);
		}

		public virtual int SplitPages(string pcPages,string pcSavePath,string pcSaveType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SplitPages", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The three strings are forwarded positionally. Since all are strings, swapping two
			// compiles without warning, so callers must follow the parameter order.
			return ocx.SplitPages(pcPages,pcSavePath,pcSaveType);
		}

		public virtual int VerifyData(string pcData,string pcSignData,string pcCert)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The data, signature and certificate strings are passed as plain strings; the wrapper
			// does no encoding or decoding.
			return ocx.VerifyData(pcData,pcSignData,pcCert);
		}

		public virtual string SignData(string pcData,string pcPin)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SignData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// pcPin travels as a plain string argument alongside the data. The signed result comes
			// back as a string, unchanged.
			return ocx.SignData(pcData,pcPin);
		}

		public virtual int ResetPrinterByStr(string pcPrintName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetPrinterByStr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The printer name is forwarded as is; an unknown name is handled, or not, by the COM
			// object.
			return ocx.ResetPrinterByStr(pcPrintName);
		}

		public virtual string GetJobInfoByStr(string pcPrintName,int dwJobID)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJobInfoByStr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// dwJobID is a signed int here, so a job ID above 2147483647 cannot be passed through
			// this wrapper.
			return ocx.GetJobInfoByStr(pcPrintName,dwJobID);
		}

		public virtual string GetPrinterStatusByStr(string pcPrintName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPrinterStatusByStr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns printer status as the string COM produces; the wrapper does not parse it.
			return ocx.GetPrinterStatusByStr(pcPrintName);
		}

		public virtual string GetPrinterList()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPrinterList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetPrinterList takes no arguments and returns one string. Any list structure inside
			// it has to be split by the caller.
			return ocx.GetPrinterList();
		}

		public virtual string ExportEditNodeValue(string pcOpenFileName,string pcSaveFileName,int lWithHeader)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExportEditNodeValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// lWithHeader is an int flag rather than a bool, so the caller chooses the exact value
			// passed.
			return ocx.ExportEditNodeValue(pcOpenFileName,pcSaveFileName,lWithHeader);
		}

		/// <summary>
		/// StartDrawDoc, StartDrawPage, EndDrawPage and EndDrawDoc are separate forwards. This
		/// wrapper keeps no state between them, so any required call order is enforced only by the
		/// COM object.
		/// </summary>
		public virtual int EndDrawDoc(string pcDir)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EndDrawDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.EndDrawDoc(pcDir);
		}

		public virtual int EndDrawPage(int nPageIndex)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EndDrawPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// nPageIndex is forwarded unchecked; the wrapper does not compare it with PageCount.
			return ocx.EndDrawPage(nPageIndex);
		}

		public virtual object StartDrawPage(int nWidth,int nHeight)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartDrawPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// StartDrawPage returns object. The caller must cast it to whatever type the COM
			// object actually hands back.
			return ocx.StartDrawPage(nWidth,nHeight);
		}

		public virtual int StartDrawDoc()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StartDrawDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.StartDrawDoc();
		}

		public virtual string GetFileListUnderDir(string pcDir)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFileListUnderDir", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the listing as one string; the wrapper adds no splitting or filtering.
			return ocx.GetFileListUnderDir(pcDir);
		}

		public virtual int SaveBinaryFileFromBase64(string strFilePath,string strBase64)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveBinaryFileFromBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The Base64 text is passed as a string and is not decoded or validated here;
			// strFilePath is not checked for existence.
			return ocx.SaveBinaryFileFromBase64(strFilePath,strBase64);
		}

		public virtual string GetFileBase64(string strFilePath,int blCompress)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFileBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// blCompress is an int, not a bool. The result string comes back unchanged.
			return ocx.GetFileBase64(strFilePath,blCompress);
		}

		public virtual int PartialProtect(string strPosList,string strPwd,string strParam)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PartialProtect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// strPwd is forwarded as a plain string together with the position list and parameter
			// string.
			return ocx.PartialProtect(strPosList,strPwd,strParam);
		}

		public virtual int GetBMPos(string strBMName,int lPosType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBMPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Takes a name and position type and returns an int computed by COM.
			return ocx.GetBMPos(strBMName,lPosType);
		}

		public virtual int GotoPosition(int lType,string pcName,int lPageIndex,int lPosx,int lPosy)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GotoPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Five positional arguments; lType, lPageIndex, lPosx and lPosy are all ints, so their
			// order must match the signature exactly.
			return ocx.GotoPosition(lType,pcName,lPageIndex,lPosx,lPosy);
		}

		public virtual int SetBackgroundDoc(string pcFileNameOrUrl,string pcType,int lPageIndex)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBackgroundDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The file name may be a path or URL string; the wrapper passes it on without
			// resolving either.
			return ocx.SetBackgroundDoc(pcFileNameOrUrl,pcType,lPageIndex);
		}

		public virtual object GetHttpPostData(int lParam,string strParam)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHttpPostData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns object, so callers must cast to the type COM really returns.
			return ocx.GetHttpPostData(lParam,strParam);
		}

		public virtual int GetOriginalFileType(int lOriginalIndex)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetOriginalFileType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// lOriginalIndex is not range-checked against GetOriginalFileCount here.
			return ocx.GetOriginalFileType(lOriginalIndex);
		}

		public virtual string VerifyNotes(string pcNoteName,string pcParam,int lParam)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VerifyNotes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the string result of the COM call; the int and string parameters pass
			// through untouched.
			return ocx.VerifyNotes(pcNoteName,pcParam,lParam);
		}

		public virtual string ShowDialog(int lDialogType,string pcTitle,string pcInitValue,string pcFilter)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDialog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// ShowDialog on this wrapper forwards to the COM method; it is not the Windows Forms
			// ShowDialog of a Form and opens no .NET dialog itself.
			return ocx.ShowDialog(lDialogType,pcTitle,pcInitValue,pcFilter);
		}

		public virtual string InsertNote2(string pcName,int lNoteType,string pcValue,int lStartPage,int lEndPage,int lTagType,string pcTagName,int lOffset,int lZoom)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertNote2", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Nine arguments are forwarded in order. Several adjacent ints can be transposed
			// without a compile error, so calls must follow the declared order.
			return ocx.InsertNote2(pcName,lNoteType,pcValue,lStartPage,lEndPage,lTagType,pcTagName,lOffset,lZoom);
		}

		public virtual int BeforeConvertEx(int lPaperWidth,int lPaperHeight)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BeforeConvertEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Forwards paper width and height as ints with no unit conversion.
			return ocx.BeforeConvertEx(lPaperWidth,lPaperHeight);
		}

		public virtual string SaveAsBase64(string pcSaveType,int lPageStart,int lPageEnd,int lPageWidth,int lPageHeight,int lZoomPercent,string pcReserve)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveAsBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Seven arguments: pcSaveType, five ints for the page range, size and zoom, then
			// pcReserve. The Base64 result is returned as the string COM produces.
			return ocx.SaveAsBase64(pcSaveType,lPageStart,lPageEnd,lPageWidth,lPageHeight,lZoomPercent,pcReserve);
		}

		public virtual int RunCommand(int lCmdType,int lCmdCode,int lRunMode)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RunCommand", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Takes three int codes and returns the COM result; no codes are checked or defined in
			// this wrapper.
			return ocx.RunCommand(lCmdType,lCmdCode,lRunMode);
		}

		public virtual string InsertNoteEx(string pcName,int lNoteType,int lTagType,string pcTagName,int lLevel)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertNoteEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The returned string is whatever COM yields; the wrapper does not check it for null
			// or empty.
			return ocx.InsertNoteEx(pcName,lNoteType,lTagType,pcTagName,lLevel);
		}

		public virtual string InsertPicture(string pcPicName,string pcPicValue,int lPage,int lLeft,int lTop,int lZoom)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertPicture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// pcPicValue goes to COM as given; lPage, lLeft, lTop and lZoom are forwarded as ints.
			return ocx.InsertPicture(pcPicName,pcPicValue,lPage,lLeft,lTop,lZoom);
		}

		public virtual int SetCurrTime(string bstDateTime)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurrTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The date and time are passed as a string, so any format rules come from the COM
			// object rather than from .NET parsing here.
			return ocx.SetCurrTime(bstDateTime);
		}

		public virtual int DeletePage(int lPage)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeletePage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// lPage is not compared with PageCount here.
			return ocx.DeletePage(lPage);
		}

		public virtual int GetCustomColour(int lType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCustomColour", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetCustomColour and SetCustomColour use the same lType argument on both sides; the
			// wrapper adds nothing between them.
			return ocx.GetCustomColour(lType);
		}

		public virtual void SetCustomColour(int lType,int lColour)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCustomColour", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Void method: a failure inside COM can only surface as an exception from the interop
			// call, not as a returned status.
			ocx.SetCustomColour(lType,lColour);
		}

		public virtual int SetUserInfoEx(string pcUserID,int lServerID,int lType,string pcValue)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetUserInfoEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Forwards user ID, server ID, type and value; the int result is returned as is.
			return ocx.SetUserInfoEx(pcUserID,lServerID,lType,pcValue);
		}

		public virtual string GetUserInfoEx(string pcUserID,int lServerID,int lType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUserInfoEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the user information string COM produces for the given ID, server and type.
			return ocx.GetUserInfoEx(pcUserID,lServerID,lType);
		}

		public virtual int ConvertXYModeH(int lPageIndex,int lH,int lSXYMode,int lDXYMode)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertXYModeH", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// ConvertXYModeH and ConvertXYModeW take source and destination modes as arguments and
			// do not read CurrXYMode in this wrapper.
			return ocx.ConvertXYModeH(lPageIndex,lH,lSXYMode,lDXYMode);
		}

		public virtual int ConvertXYModeW(int lPageIndex,int lW,int lSXYMode,int lDXYMode)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertXYModeW", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The converted width is returned as an int; no rounding or scaling happens on the
			// .NET side.
			return ocx.ConvertXYModeW(lPageIndex,lW,lSXYMode,lDXYMode);
		}

		public virtual int ProtectObject(string pcName,int lSource,int lType,string pcOld,string pcNew)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProtectObject", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// pcOld and pcNew are passed as plain strings.
			return ocx.ProtectObject(pcName,lSource,lType,pcOld,pcNew);
		}

		public virtual int SleepSecond(int lSecond)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SleepSecond", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The call is synchronous, so the calling thread waits until the COM method returns.
			return ocx.SleepSecond(lSecond);
		}

		public virtual int WaitConverting(int lMilliseconds)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaitConverting", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Also synchronous: the caller's thread is held until the COM method returns, whatever
			// lMilliseconds is.
			return ocx.WaitConverting(lMilliseconds);
		}

		public virtual int AfterConvert()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AfterConvert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// AfterConvert, BeforeConvert and BeforeConvertEx are independent forwards; any
			// pairing between them is kept only by the COM object.
			return ocx.AfterConvert();
		}

		public virtual int BeforeConvert(string pcPaperName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BeforeConvert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// pcPaperName is forwarded unchanged.
			return ocx.BeforeConvert(pcPaperName);
		}

		public virtual string GetSerialNumber()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSerialNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetSerialNumber returns a string from COM and is separate from the CurrSerialNumber
			// property.
			return ocx.GetSerialNumber();
		}

		public virtual int GetFileSize(string strFilePath)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFileSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetFileSize returns an int, so sizes beyond Int32.MaxValue cannot be represented in
			// its result.
			return ocx.GetFileSize(strFilePath);
		}

		public virtual int GetCurrFileSize()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrFileSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetCurrFileSize has the same int result width as GetFileSize.
			return ocx.GetCurrFileSize();
		}

		public virtual int ShowMessage(string pcMessage,string pcCaption,int lType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// ShowMessage returns the COM result as an int, and lType is passed through unchanged.
			return ocx.ShowMessage(pcMessage,pcCaption,lType);
		}

		public virtual string JSGetCurrServer()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JSGetCurrServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The JS-prefixed getters are separate COM members from GetCurrServer and GetPageMode
			// below, which use ref parameters instead.
			return ocx.JSGetCurrServer();
		}

		public virtual short JSGetPageMode()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JSGetPageMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns a short directly rather than through a ref argument.
			return ocx.JSGetPageMode();
		}

		public virtual string JSGetNextUser(string pcUserID)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JSGetNextUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Takes a user ID and returns the next one as a string, without the ref server ID that
			// GetNextUser uses.
			return ocx.JSGetNextUser(pcUserID);
		}

		/// <summary>
		/// C# cannot declare a named property that takes an argument, so the COM property
		/// DocProperty appears as this setter and the getter below.
		/// </summary>
		public virtual void set_DocProperty(string pcName,string param0)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("set_DocProperty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// param0 is the value being assigned, passed after the name, as the setter half of the
			// indexed property.
			ocx.set_DocProperty(pcName,param0);
		}

		public virtual string get_DocProperty(string pcName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("get_DocProperty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Getter half of the same indexed property; the string comes back as COM returns it.
			return ocx.get_DocProperty(pcName);
		}

		public virtual int GetPageHeight(int lPageIndex)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPageHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetPageHeight and GetPageWidth take a page index with no range check here.
			return ocx.GetPageHeight(lPageIndex);
		}

		public virtual int GetPageWidth(int lPageIndex)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPageWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetPageWidth(lPageIndex);
		}

		/// <summary>
		/// Eleven int arguments are forwarded positionally. Swapping any two compiles silently, so
		/// callers must keep the declared order exactly.
		/// </summary>
		public virtual int MergerPage(int lColumn,int lRow,int lFlag,int lPageWidth,int lPageHeight,int lStartPage,int lEndPage,int lMarginVert,int lMarginHorz,int lSpanVert,int lSpanHorz)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MergerPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.MergerPage(lColumn,lRow,lFlag,lPageWidth,lPageHeight,lStartPage,lEndPage,lMarginVert,lMarginHorz,lSpanVert,lSpanHorz);
		}

		public virtual string GetValueEx(string pcName,int lValueType,string pcValueName,int lParam,string pcParam)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetValueEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The two string and two int selectors, plus pcName, are all forwarded; the result
			// string is not parsed.
			return ocx.GetValueEx(pcName,lValueType,pcValueName,lParam,pcParam);
		}

		public virtual int GetNoteHeight(string pcNoteName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNoteHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Note height and width come back as ints from COM.
			return ocx.GetNoteHeight(pcNoteName);
		}

		public virtual int GetNoteWidth(string pcNoteName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNoteWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetNoteWidth(pcNoteName);
		}

		public virtual int IsProtect(string pcName,int lSource,int lType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsProtect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns an int status from COM; the wrapper maps it to no bool.
			return ocx.IsProtect(pcName,lSource,lType);
		}

		public virtual int SetValueEx(string pcName,int lType,int lParam,string pParam)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetValueEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The trailing string parameter is named pParam, unlike the pc prefix used elsewhere;
			// it is still a plain string forward.
			return ocx.SetValueEx(pcName,lType,lParam,pParam);
		}

		public virtual string GetErrorString(int lErrorNo)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetErrorString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetErrorString takes an int such as the one read from LastError and returns the
			// string COM gives; the wrapper does not cache it.
			return ocx.GetErrorString(lErrorNo);
		}

		public virtual int GetNotePosY(string pcName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNotePosY", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetNotePosY and GetNotePosX each make their own COM call. GetNotePos below returns
			// the whole rectangle in one call.
			return ocx.GetNotePosY(pcName);
		}

		public virtual int GetNotePosX(string pcName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNotePosX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetNotePosX(pcName);
		}

		public virtual int SaveToTiff(string pcFileName,int xDPI,int yDPI,int nBpp,int blGray)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveToTiff", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// DPI, bit depth and gray flag are ints forwarded unchanged.
			return ocx.SaveToTiff(pcFileName,xDPI,yDPI,nBpp,blGray);
		}

		public virtual int SetRotateType(string pcName,short sRotateType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRotateType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// sRotateType is a short, so callers with an int value must cast.
			return ocx.SetRotateType(pcName,sRotateType);
		}

		public virtual short GetRotateType(string pcName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRotateType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the rotation type as a short, matching the setter's width.
			return ocx.GetRotateType(pcName);
		}

		public virtual int GrayData(int lGrayType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GrayData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Single int argument, forwarded as is.
			return ocx.GrayData(lGrayType);
		}

		public virtual int DeleteNote(string strNoteName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteNote", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Deletes by name through COM; no existence check is done here.
			return ocx.DeleteNote(strNoteName);
		}

		public virtual int SetPrintCopyList()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPrintCopyList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Takes no arguments and returns the COM status.
			return ocx.SetPrintCopyList();
		}

		public virtual int InsertDepartmentCopy(string strDepName,int lCopys)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertDepartmentCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// lCopys is an int forwarded unchecked.
			return ocx.InsertDepartmentCopy(strDepName,lCopys);
		}

		public virtual int GetNoteNum(int lNoteType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNoteNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns a count computed by COM for the given note type.
			return ocx.GetNoteNum(lNoteType);
		}

		public virtual string GetTempFileName(string pcFileType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTempFileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the temporary file name string COM chooses. The wrapper does not create or
			// delete the file.
			return ocx.GetTempFileName(pcFileType);
		}

		public virtual int DeleteLocalFile(string pcFileName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteLocalFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// DeleteLocalFile forwards the file name to COM; no .NET file API is used here.
			return ocx.DeleteLocalFile(pcFileName);
		}

		public virtual int SetNotePos(string pcNoteName,int lLeft,int lTop,int lWidth,int lHeight)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetNotePos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Position and size are four ints in left, top, width, height order, matching
			// GetNotePos.
			return ocx.SetNotePos(pcNoteName,lLeft,lTop,lWidth,lHeight);
		}

		/// <summary>
		/// The four ref ints are passed by reference, so values COM writes come back in the
		/// caller's variables. Their values on entry also reach COM, so initialise them before the
		/// call.
		/// </summary>
		public virtual int GetNotePos(string pcNoteName,ref int plLeft,ref int plTop,ref int plWidth,ref int plHeight)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNotePos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetNotePos(pcNoteName,ref plLeft,ref plTop,ref plWidth,ref plHeight);
		}

		public virtual string InsertNote(string pcName,int lPageIndex,int lType,int lPosx,int lPosy,int lWidth,int lHeight)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertNote", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.InsertNote(pcName,lPageIndex,lType,lPosx,lPosy,lWidth,lHeight);
		}

		public virtual int PrintDocEx(string strPrinterName,int blPrintNote,int blShowDlg,int blZoom,int lFromPage,int lToPage,int blOriSize,int lCopys,int blCollate,int blTranFirst,int blDulpex)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintDocEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.PrintDocEx(strPrinterName,blPrintNote,blShowDlg,blZoom,lFromPage,lToPage,blOriSize,lCopys,blCollate,blTranFirst,blDulpex);
		}

		public virtual int PageSetupSet(short shStartPage,short shEndPage,short shMode,short shReserve,short shExtendL,short shExtendT,short shExtendR,short shExtendB)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageSetupSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.PageSetupSet(shStartPage,shEndPage,shMode,shReserve,shExtendL,shExtendT,shExtendR,shExtendB);
		}

		public virtual int AddQifengSeal(int lFrom,string pcPages,string pcOriSealName,string pcSealName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddQifengSeal", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.AddQifengSeal(lFrom,pcPages,pcOriSealName,pcSealName);
		}

		public virtual int SetFieldValue(string strFieldName,string strValue,string strSheetName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFieldValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Field name, value and sheet name are all strings forwarded positionally.
			return ocx.SetFieldValue(strFieldName,strValue,strSheetName);
		}

		public virtual int LoadFileBase64(string pcBase64String)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadFileBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The Base64 string goes to COM without decoding or size checks on the .NET side.
			return ocx.LoadFileBase64(pcBase64String);
		}

		public virtual string GetCurrFileBase64()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrFileBase64", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the current file as the Base64 string COM builds; a large file gives an
			// equally large string in managed memory.
			return ocx.GetCurrFileBase64();
		}

		public virtual int SetSaved(short blSaved)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSaved", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// blSaved is a short, not a bool.
			return ocx.SetSaved(blSaved);
		}

		public virtual int AcceptAllRevisions()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AcceptAllRevisions", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// No arguments; the int status returns unchanged.
			return ocx.AcceptAllRevisions();
		}

		/// <summary>
		/// plServerID is passed by reference; COM may write it, and its value on entry is passed
		/// in.
		/// </summary>
		public virtual string GetCurrServer(ref int plServerID)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetCurrServer(ref plServerID);
		}

		public virtual int MergeFile(int lPageStartIndex,string pcFileName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MergeFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Forwards a start page index and a file name.
			return ocx.MergeFile(lPageStartIndex,pcFileName);
		}

		public virtual int InsertEmptyPage(int lPageIndex,int lType,int lWidth,int lHeight)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertEmptyPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Index, type, width and height are ints in that order.
			return ocx.InsertEmptyPage(lPageIndex,lType,lWidth,lHeight);
		}

		/// <summary>
		/// pLoginData is a string with a separate length argument; the wrapper does not check that
		/// lDataLen matches the string.
		/// </summary>
		public virtual int LoginEx(string pcRemoteAddr,string pLoginData,int lDataLen)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoginEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.LoginEx(pcRemoteAddr,pLoginData,lDataLen);
		}

		public virtual int IsOpening()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsOpening", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// IsOpening and IsOpened return ints from COM, not bools, so callers compare the value
			// themselves.
			return ocx.IsOpening();
		}

		public virtual int InputHotKey(int lType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InputHotKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// InputHotKey forwards one int and returns the COM status.
			return ocx.InputHotKey(lType);
		}

		public virtual int ConvertToAip(int blAddOri,int blNormal)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertToAip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// blAddOri and blNormal are int flags, as in LoadFileEx.
			return ocx.ConvertToAip(blAddOri,blNormal);
		}

		public virtual object GetDocumentObject()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDocumentObject", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetDocumentObject returns object; the caller has to cast it and is responsible for
			// any COM reference it holds.
			return ocx.GetDocumentObject();
		}

		public virtual int ChangeCurrUserPwd(string pcOldPwd,string pcNewPwd)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChangeCurrUserPwd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Old and new passwords are forwarded as strings.
			return ocx.ChangeCurrUserPwd(pcOldPwd,pcNewPwd);
		}

		public virtual int Logout()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Logout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Logout takes no arguments and returns the COM status. IsLogin reads the login state
			// separately.
			return ocx.Logout();
		}

		public virtual void SearchText(string pcSearchText,int blMatchCase,int blFindNext)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SearchText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Void forward with int flags for match case and find next; the search result is not
			// returned.
			ocx.SearchText(pcSearchText,blMatchCase,blFindNext);
		}

		public virtual void CopySelectText()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CopySelectText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// CopySelectText returns nothing; any clipboard work happens inside COM.
			ocx.CopySelectText();
		}

		public virtual int GetCurrUserAccess()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrUserAccess", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the access value as an int from COM.
			return ocx.GetCurrUserAccess();
		}

		/// <summary>
		/// hDC is declared as an int, so a device context handle must fit in 32 bits to pass
		/// through this signature.
		/// </summary>
		public virtual int DrawFirstPage(int hDC,int lLeft,int lTop,int lWidth,int lHeight)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DrawFirstPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DrawFirstPage(hDC,lLeft,lTop,lWidth,lHeight);
		}

		public virtual int ProtectDoc(int lType,string pcPwd,int blProtect)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProtectDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Forwards a type, password string and int flag.
			return ocx.ProtectDoc(lType,pcPwd,blProtect);
		}

		public virtual int HideMenuItem(int lMenuState)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HideMenuItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// One int forwarded with no interpretation.
			return ocx.HideMenuItem(lMenuState);
		}

		public virtual int LoadOriginalFile(string pcFileNameOrUrl,string pcType)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadOriginalFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Path or URL string and type string are passed without resolving either.
			return ocx.LoadOriginalFile(pcFileNameOrUrl,pcType);
		}

		public virtual void PageSetup()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PageSetup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// PageSetup is a void call with no arguments, unlike PageSetupSet, which takes eight
			// shorts.
			ocx.PageSetup();
		}

		public virtual void ShowFileSecurity()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowFileSecurity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// ShowFileSecurity and ShowFileInfo are void calls with no arguments; any window they
			// show comes from COM.
			ocx.ShowFileSecurity();
		}

		public virtual void ShowFileInfo()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowFileInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.ShowFileInfo();
		}

		public virtual int SetCurrUserVisibilityPwd(string pcPwd)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurrUserVisibilityPwd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The password is a plain string forwarded to COM.
			return ocx.SetCurrUserVisibilityPwd(pcPwd);
		}

		public virtual int SetCurrUserVisibilityForUser(string pcUserID,int lServerID,int blDel)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurrUserVisibilityForUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// blDel is an int flag after the user ID and server ID.
			return ocx.SetCurrUserVisibilityForUser(pcUserID,lServerID,blDel);
		}

		public virtual int LoadFileEx(string pcFileNameOrUrl,string pcType,int blAddOri,int blNormal)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadFileEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Four arguments: path or URL, type string, then two int flags in the same order as
			// ConvertToAip.
			return ocx.LoadFileEx(pcFileNameOrUrl,pcType,blAddOri,blNormal);
		}

		/// <summary>
		/// The HTTP and FTP methods here return shorts. HttpInit, the HttpAddPost methods and
		/// HttpPost are separate forwards, and any request being built between them lives inside
		/// the COM object.
		/// </summary>
		public virtual short HttpAddPostCurrFile(string strName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HttpAddPostCurrFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.HttpAddPostCurrFile(strName);
		}

		public virtual short FtpPutFile(string strLocalFile,string strRemoteFile,short blOverWrite)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpPutFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// blOverWrite is a short rather than an int like the other flags.
			return ocx.FtpPutFile(strLocalFile,strRemoteFile,blOverWrite);
		}

		public virtual short FtpGetFile(string strRemoteFile,string strLocalFile)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpGetFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Remote file comes first, then local, which is the reverse of FtpPutFile's argument
			// order.
			return ocx.FtpGetFile(strRemoteFile,strLocalFile);
		}

		public virtual short FtpDisConnect()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpDisConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// FtpDisConnect and FtpConnect are independent forwards; the wrapper keeps no
			// connection state.
			return ocx.FtpDisConnect();
		}

		public virtual short FtpConnect(string strURL,int lPort,string strUser,string strPwd)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpConnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// lPort is an int with no range check; user and password are plain strings.
			return ocx.FtpConnect(strURL,lPort,strUser,strPwd);
		}

		public virtual string HttpPost(string strHttpURL)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HttpPost", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// HttpPost returns a string, unlike the other HTTP methods, which return shorts.
			return ocx.HttpPost(strHttpURL);
		}

		public virtual short HttpInit()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HttpInit", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// HttpInit takes no arguments; the wrapper does not require it before the other HTTP
			// calls.
			return ocx.HttpInit();
		}

		public virtual short HttpAddPostBuffer(string strName,string strRelateFile,string pbBuffer,int lLen)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HttpAddPostBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// pbBuffer is a string with a separate lLen; the wrapper does not compare them.
			return ocx.HttpAddPostBuffer(strName,strRelateFile,pbBuffer,lLen);
		}

		public virtual short HttpAddPostString(string strName,string szValue)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HttpAddPostString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Name and string value, forwarded in order.
			return ocx.HttpAddPostString(strName,szValue);
		}

		public virtual short HttpAddPostValue(string strName,int lValue)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HttpAddPostValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// lValue is an int forwarded with its name.
			return ocx.HttpAddPostValue(strName,lValue);
		}

		public virtual short HttpAddPostFile(string strName,string strFile)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HttpAddPostFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The file path is passed on; no .NET file access happens here.
			return ocx.HttpAddPostFile(strName,strFile);
		}

		public virtual string GetNextDocProperty(string pcPrevName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNextDocProperty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Takes the previous name and returns a string. There is no loop or end check here, so
			// iteration over properties is left to the caller.
			return ocx.GetNextDocProperty(pcPrevName);
		}

		public virtual int DelDocProperty(string pcName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DelDocProperty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// DelDocProperty and AddDocProperty are separate calls from the set_DocProperty and
			// get_DocProperty pair above.
			return ocx.DelDocProperty(pcName);
		}

		public virtual int AddDocProperty(string pcName,string pcValue)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddDocProperty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.AddDocProperty(pcName,pcValue);
		}

		public virtual int SetUserVisible(string pcUserID,int lServerID,int blShow)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetUserVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// blShow is an int flag after the user ID and server ID.
			return ocx.SetUserVisible(pcUserID,lServerID,blShow);
		}

		public virtual int InternalCmd(int lParam1,int lParam2,int lParam3,int lParam4,int lParam5)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InternalCmd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Five int parameters forwarded unchanged.
			return ocx.InternalCmd(lParam1,lParam2,lParam3,lParam4,lParam5);
		}

		public virtual int GetOriginalFileCount()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetOriginalFileCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetOriginalFileCount, GetOriginalFileName and GetOriginalFile are independent; index
			// bounds are not checked in this wrapper.
			return ocx.GetOriginalFileCount();
		}

		public virtual string GetOriginalFileName(int lOriginalIndex)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetOriginalFileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the name string for the given index as COM reports it.
			return ocx.GetOriginalFileName(lOriginalIndex);
		}

		public virtual int GetOriginalFile(string pcFileName,int lOriginalIndex)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetOriginalFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// The file name comes before the index here, the opposite order from the methods that
			// take only an index.
			return ocx.GetOriginalFile(pcFileName,lOriginalIndex);
		}

		/// <summary>
		/// sZoomPercent is a ref short: COM can write the zoom back into the caller's variable
		/// while the page mode is the return value.
		/// </summary>
		public virtual short GetPageMode(ref short sZoomPercent)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPageMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetPageMode(ref sZoomPercent);
		}

		public virtual void SetPageMode(short sZoomType,short sZoomPercent)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPageMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// SetPageMode takes both values as shorts and returns nothing.
			ocx.SetPageMode(sZoomType,sZoomPercent);
		}

		public virtual string GetNextNote(string pcUserID,int lServerID,string pcNoteID)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNextNote", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Takes the user ID, server ID and previous note ID, and returns the next note ID
			// string from COM.
			return ocx.GetNextNote(pcUserID,lServerID,pcNoteID);
		}

		public virtual int Login(string pcUserID,int lUserType,int lUserAccess,string pcPwd,string pcRemoteAddr)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Login", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Forwards five arguments including the password string; the int result is not turned
			// into an exception.
			return ocx.Login(pcUserID,lUserType,lUserAccess,pcPwd,pcRemoteAddr);
		}

		public virtual int CloseDoc(int blReqSaved)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// blReqSaved is an int flag.
			return ocx.CloseDoc(blReqSaved);
		}

		/// <summary>
		/// RedoAll, UndoAll, Redo and Undo are void. CanRedo and CanUndo return ints to query state
		/// before calling them.
		/// </summary>
		public virtual void RedoAll()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RedoAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.RedoAll();
		}

		public virtual void UndoAll()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UndoAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.UndoAll();
		}

		public virtual void Redo()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Redo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.Redo();
		}

		public virtual void Undo()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Undo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.Undo();
		}

		public virtual int CanRedo()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CanRedo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// CanRedo and CanUndo return ints from COM; the wrapper does not compare them with
			// zero.
			return ocx.CanRedo();
		}

		public virtual int CanUndo()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CanUndo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.CanUndo();
		}

		public virtual int PrintDoc(int blPrintNote,int blShowDlg)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Two int flags in print-note then show-dialog order, the same as the second and third
			// arguments of PrintDocEx.
			return ocx.PrintDoc(blPrintNote,blShowDlg);
		}

		/// <summary>
		/// plServerID is ref: COM may fill it with the server of the user it returns.
		/// </summary>
		public virtual string GetNextUser(string pcUserID,ref int plServerID)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNextUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetNextUser(pcUserID,ref plServerID);
		}

		public virtual int SaveTo(string pcFileNameOrUrl,string pcSaveType,int lClosed)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveTo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// lClosed is an int passed after the path or URL and the save type.
			return ocx.SaveTo(pcFileNameOrUrl,pcSaveType,lClosed);
		}

		public virtual void ShowAllNotes(int blShow)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowAllNotes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Void call taking an int flag.
			ocx.ShowAllNotes(blShow);
		}

		/// <summary>
		/// Four ref arguments, three ints and a final short, receive values from COM. Their values
		/// on entry are passed in too, so initialise them before calling.
		/// </summary>
		public virtual int GetUserInfo(string pcUserID,int lServerID,ref int plUserType,ref int plUserLastTime,ref int plPenColor,ref short psPenWidth)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUserInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetUserInfo(pcUserID,lServerID,ref plUserType,ref plUserLastTime,ref plPenColor,ref psPenWidth);
		}

		public virtual int IsUserExist(string pcUserID,int lServerID)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsUserExist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns an int from COM, not a bool.
			return ocx.IsUserExist(pcUserID,lServerID);
		}

		public virtual string GetUserRemoteAddr()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUserRemoteAddr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetUserRemoteAddr takes no arguments and is separate from the RemoteAddr property.
			return ocx.GetUserRemoteAddr();
		}

		public virtual string GetCurrUserID()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrUserID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the current user ID string; it can be null if COM returns a null string.
			return ocx.GetCurrUserID();
		}

		public virtual int IsLogin()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsLogin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// IsLogin returns an int status.
			return ocx.IsLogin();
		}

		public virtual int ModifyName(string pcOldName,string pcNewName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ModifyName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Old and new names are forwarded as strings.
			return ocx.ModifyName(pcOldName,pcNewName);
		}

		public virtual string GetDocText()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDocText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// Returns the document text as one string; a long document gives a large managed
			// string.
			return ocx.GetDocText();
		}

		public virtual int IsOpened()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsOpened", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.IsOpened();
		}

		public virtual int IsSaved()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsSaved", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// IsSaved returns an int, and SetSaved above writes it as a short.
			return ocx.IsSaved();
		}

		public virtual string GetValue(string pcName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			// GetValue and SetValue are the plain forms of GetValueEx and SetValueEx; here each
			// forwards to its own COM member.
			return ocx.GetValue(pcName);
		}

		public virtual int SetValue(string pcName,string pcValue)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetValue(pcName,pcValue);
		}

		/// <summary>
		/// LoadFile is the last method; LoadFileEx and LoadOriginalFile take more arguments and
		/// forward to other COM members.
		/// </summary>
		public virtual int LoadFile(string pcFileName)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.LoadFile(pcFileName);
		}

		#endregion


		#region AxHost Overrides

		/// <summary>
		/// AxHost calls this after AttachInterfaces once the COM object exists. Any failure is
		/// caught and dropped, so the control still works for calls but no events reach the RaiseOn
		/// methods.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				// The multicaster receives this control in its constructor, which is how it can
				// call back into it.
				eventMulticaster = new AxHWPostilEventMulticaster(this);
				// ConnectionPointCookie finds the _DHWPostilEvents connection point on ocx and
				// advises the multicaster on it. If ocx is null or lacks that connection point,
				// the constructor throws, and cookie is never assigned.
				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(HWPOSTILLib._DHWPostilEvents));
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// AxHost calls this when it releases the event connection.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				// If cookie is null because CreateSink failed, this line throws
				// NullReferenceException and the catch absorbs it, leaving nothing to disconnect.
				cookie.Disconnect();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// AxHost calls this right after creating the COM object, before CreateSink, which needs
		/// ocx.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				// GetOcx returns the underlying COM object. If it does not implement _DHWPostil,
				// the cast throws, the catch leaves ocx null, and every member then throws
				// InvalidActiveXStateException.
				ocx = (HWPOSTILLib._DHWPostil)GetOcx();
			}
			catch (System.Exception)
			{
			}
		}

		#endregion

		#region AxHost Event Firing logic

		/// <summary>
		/// Each RaiseOn method is internal, so only code in this assembly can call it. It runs the
		/// subscribed handlers synchronously, in the order they were added, on the caller's thread.
		/// An exception from one handler skips the rest and propagates back to the caller.
		/// </summary>
		internal void RaiseOnNotifyAfterAction(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyAfterActionEvent e)
		{
			// The null check skips the call when nothing is subscribed. The field is read here
			// without the lock used by add and remove.
			if (NotifyAfterActionEvent != null)
				NotifyAfterActionEvent(sender, e);
		}

		/// <summary>
		/// Same pattern for NotifyDocumentEvent, using the doubled-suffix backing field.
		/// </summary>
		internal void RaiseOnNotifyDocumentEvent(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyDocumentEventEvent e)
		{
			if (NotifyDocumentEventEvent != null)
				NotifyDocumentEventEvent(sender, e);
		}

		/// <summary>
		/// The sender passed in is forwarded as given rather than replaced with this control.
		/// </summary>
		internal void RaiseOnNotifyLineAction(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyLineActionEvent e)
		{
			if (NotifyLineActionEvent != null)
				NotifyLineActionEvent(sender, e);
		}

		/// <summary>
		/// JSNotifyBeforeAction has its own raise method, separate from RaiseOnNotifyBeforeAction
		/// below.
		/// </summary>
		internal void RaiseOnJSNotifyBeforeAction(object sender, AxHWPOSTILLib._DHWPostilEvents_JSNotifyBeforeActionEvent e)
		{
			if (JSNotifyBeforeActionEvent != null)
				JSNotifyBeforeActionEvent(sender, e);
		}

		/// <summary>
		/// Runs NotifyBeforeAction handlers with the event data object passed in; the handlers
		/// receive that object itself, so changes they make to it are visible to the caller after
		/// this returns.
		/// </summary>
		internal void RaiseOnNotifyBeforeAction(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyBeforeActionEvent e)
		{
			if (NotifyBeforeActionEvent != null)
				NotifyBeforeActionEvent(sender, e);
		}

		/// <summary>
		/// Forwards sender and data to JSNotifyMenuMsg subscribers.
		/// </summary>
		internal void RaiseOnJSNotifyMenuMsg(object sender, AxHWPOSTILLib._DHWPostilEvents_JSNotifyMenuMsgEvent e)
		{
			if (JSNotifyMenuMsgEvent != null)
				JSNotifyMenuMsgEvent(sender, e);
		}

		/// <summary>
		/// Forwards the selection data object as received.
		/// </summary>
		internal void RaiseOnNotifySelect(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifySelectEvent e)
		{
			if (NotifySelectEvent != null)
				NotifySelectEvent(sender, e);
		}

		/// <summary>
		/// Forwards position-change data unchanged.
		/// </summary>
		internal void RaiseOnNotifyPosChange(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyPosChangeEvent e)
		{
			if (NotifyPosChangeEvent != null)
				NotifyPosChangeEvent(sender, e);
		}

		/// <summary>
		/// The EventArgs-based raise methods pass on whatever EventArgs instance the caller
		/// supplies.
		/// </summary>
		internal void RaiseOnNotifyFullScreen(object sender, System.EventArgs e)
		{
			if (NotifyFullScreenEvent != null)
				NotifyFullScreenEvent(sender, e);
		}

		/// <summary>
		/// No data beyond the sender and EventArgs reaches NotifyModifyStatus handlers.
		/// </summary>
		internal void RaiseOnNotifyModifyStatus(object sender, System.EventArgs e)
		{
			if (NotifyModifyStatusEvent != null)
				NotifyModifyStatusEvent(sender, e);
		}

		/// <summary>
		/// Typed counterpart to RaiseOnJSNotifyMenuMsg for the NotifyMenuMsg event.
		/// </summary>
		internal void RaiseOnNotifyMenuMsg(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyMenuMsgEvent e)
		{
			if (NotifyMenuMsgEvent != null)
				NotifyMenuMsgEvent(sender, e);
		}

		/// <summary>
		/// Handlers that read properties inside NotifyCtrlReady still go through the ocx null
		/// check.
		/// </summary>
		internal void RaiseOnNotifyCtrlReady(object sender, System.EventArgs e)
		{
			if (NotifyCtrlReadyEvent != null)
				NotifyCtrlReadyEvent(sender, e);
		}

		/// <summary>
		/// Forwards to NotifyChangePenWidth subscribers with plain EventArgs.
		/// </summary>
		internal void RaiseOnNotifyChangePenWidth(object sender, System.EventArgs e)
		{
			if (NotifyChangePenWidthEvent != null)
				NotifyChangePenWidthEvent(sender, e);
		}

		/// <summary>
		/// Forwards to NotifyChangePenColor subscribers with plain EventArgs.
		/// </summary>
		internal void RaiseOnNotifyChangePenColor(object sender, System.EventArgs e)
		{
			if (NotifyChangePenColorEvent != null)
				NotifyChangePenColorEvent(sender, e);
		}

		/// <summary>
		/// Forwards to NotifyCloseDoc subscribers.
		/// </summary>
		internal void RaiseOnNotifyCloseDoc(object sender, System.EventArgs e)
		{
			if (NotifyCloseDocEvent != null)
				NotifyCloseDocEvent(sender, e);
		}

		/// <summary>
		/// Forwards to NotifyChangeCurrUser subscribers.
		/// </summary>
		internal void RaiseOnNotifyChangeCurrUser(object sender, System.EventArgs e)
		{
			if (NotifyChangeCurrUserEvent != null)
				NotifyChangeCurrUserEvent(sender, e);
		}

		/// <summary>
		/// Forwards to NotifyChangePage subscribers.
		/// </summary>
		internal void RaiseOnNotifyChangePage(object sender, System.EventArgs e)
		{
			if (NotifyChangePageEvent != null)
				NotifyChangePageEvent(sender, e);
		}

		/// <summary>
		/// Forwards the document-opened data object unchanged.
		/// </summary>
		internal void RaiseOnNotifyDocOpened(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyDocOpenedEvent e)
		{
			if (NotifyDocOpenedEvent != null)
				NotifyDocOpenedEvent(sender, e);
		}

		/// <summary>
		/// The Sumbit spelling here must match the event, field and data type names.
		/// </summary>
		internal void RaiseOnNotifySumbit(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifySumbitEvent e)
		{
			if (NotifySumbitEvent != null)
				NotifySumbitEvent(sender, e);
		}

		/// <summary>
		/// Forwards reset data to NotifyReset subscribers.
		/// </summary>
		internal void RaiseOnNotifyReset(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyResetEvent e)
		{
			if (NotifyResetEvent != null)
				NotifyResetEvent(sender, e);
		}

		/// <summary>
		/// Forwards change-value data to NotifyChangeValue subscribers.
		/// </summary>
		internal void RaiseOnNotifyChangeValue(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyChangeValueEvent e)
		{
			if (NotifyChangeValueEvent != null)
				NotifyChangeValueEvent(sender, e);
		}

		/// <summary>
		/// Last raise method; it invokes handlers of NotifyClick, the class's default event.
		/// </summary>
		internal void RaiseOnNotifyClick(object sender, AxHWPOSTILLib._DHWPostilEvents_NotifyClickEvent e)
		{
			if (NotifyClickEvent != null)
				NotifyClickEvent(sender, e);
		}


		#endregion


		/// <summary>
		/// Backing delegates for the events above, one per event. Each is null when nothing is
		/// subscribed, written only inside the locked add and remove accessors, and read by the
		/// matching RaiseOn method.
		/// </summary>
		private _DHWPostilEvents_NotifyAfterActionEventHandler NotifyAfterActionEvent;
		/// <summary>
		/// The doubled Event suffix comes from the event's own name, NotifyDocumentEvent.
		/// </summary>
		private _DHWPostilEvents_NotifyDocumentEventEventHandler NotifyDocumentEventEvent;
		private _DHWPostilEvents_NotifyLineActionEventHandler NotifyLineActionEvent;
		/// <summary>
		/// JS-prefixed events have their own fields, so clearing one does not affect
		/// NotifyBeforeAction or NotifyMenuMsg.
		/// </summary>
		private _DHWPostilEvents_JSNotifyBeforeActionEventHandler JSNotifyBeforeActionEvent;
		private _DHWPostilEvents_NotifyBeforeActionEventHandler NotifyBeforeActionEvent;
		private _DHWPostilEvents_JSNotifyMenuMsgEventHandler JSNotifyMenuMsgEvent;
		private _DHWPostilEvents_NotifySelectEventHandler NotifySelectEvent;
		private _DHWPostilEvents_NotifyPosChangeEventHandler NotifyPosChangeEvent;
		/// <summary>
		/// Fields for EventHandler events hold System.EventHandler, matching the event
		/// declarations; changing one type requires changing both.
		/// </summary>
		private System.EventHandler NotifyFullScreenEvent;
		private System.EventHandler NotifyModifyStatusEvent;
		private _DHWPostilEvents_NotifyMenuMsgEventHandler NotifyMenuMsgEvent;
		private System.EventHandler NotifyCtrlReadyEvent;
		private System.EventHandler NotifyChangePenWidthEvent;
		private System.EventHandler NotifyChangePenColorEvent;
		private System.EventHandler NotifyCloseDocEvent;
		private System.EventHandler NotifyChangeCurrUserEvent;
		private System.EventHandler NotifyChangePageEvent;
		/// <summary>
		/// NotifyDocOpenedEvent uses a typed handler, unlike the EventHandler fields just above it.
		/// </summary>
		private _DHWPostilEvents_NotifyDocOpenedEventHandler NotifyDocOpenedEvent;
		private _DHWPostilEvents_NotifySumbitEventHandler NotifySumbitEvent;
		private _DHWPostilEvents_NotifyResetEventHandler NotifyResetEvent;
		private _DHWPostilEvents_NotifyChangeValueEventHandler NotifyChangeValueEvent;
		/// <summary>
		/// Backing field for NotifyClick, the default event; null until a handler is added.
		/// </summary>
		private _DHWPostilEvents_NotifyClickEventHandler NotifyClickEvent;
	}
}
