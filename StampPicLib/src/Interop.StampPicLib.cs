/*
 * Wraps a COM stamp control for .NET so that managed code can create it, call its sealing and
 * drawing methods, and hook up its events. StampPicClass and the _DStampPic interface declare the
 * same methods with the same dispatch ids. Calls go through IDispatch by those ids. The event
 * provider gets the control's connection point container from the wrapped object, and Init then
 * finds the event connection point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace StampPicLib
{
    
    /// <summary>
    /// The runtime creates the native control when this class is constructed. The source-interface
    /// string is a null-separated list, so it must keep its trailing null characters.
    /// </summary>
    [ComImport()]
    [Guid("5E8CC02C-696F-42EB-92B0-00D48E7DA852")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("StampPicLib._DStampPicEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class StampPicClass : _DStampPic, StampPic, _DStampPicEvents_Event
    {
        /// <summary>
        /// Id -552 is the standard ActiveX about-box dispatch id that hosts look for.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern bool SealSign();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern bool SealVerify();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern bool SealPreview();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern bool SealCancel();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern int GetSealCount();
        /// <summary>
        /// The coordinates are in HIMETRIC units of 0.01 mm, so 2540 means one inch. The device
        /// context handle is passed as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern bool ShowStamp([ComAliasName("stdole.OLE_HANDLE")] int hDC, [ComAliasName("stdole.OLE_XPOS_HIMETRIC")] int xHiMetricPoint, [ComAliasName("stdole.OLE_YPOS_HIMETRIC")] int yHiMetricPoint);

    }
    
    /// <summary>
    /// Each DispId here has to match the one on StampPicClass, because IDispatch calls are resolved
    /// by id rather than by name.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("E7E66597-3A1B-4918-9EF6-6334075AFEF3")]
    public interface _DStampPic
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        bool SealSign();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        bool SealVerify();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        bool SealPreview();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        bool SealCancel();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        int GetSealCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        bool ShowStamp([ComAliasName("stdole.OLE_HANDLE")] int hDC, [ComAliasName("stdole.OLE_XPOS_HIMETRIC")] int xHiMetricPoint, [ComAliasName("stdole.OLE_YPOS_HIMETRIC")] int yHiMetricPoint);
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DStampPicEvents_SinkHelper : _DStampPicEvents
    {
        /// <summary>
        /// Holds the cookie used to identify this sink's connection. The constructor starts it at
        /// zero.
        /// </summary>
        public int m_dwCookie;

        internal _DStampPicEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }

    }
    internal sealed partial class _DStampPicEvents_EventProvider : _DStampPicEvents_Event, IDisposable
    {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            UCOMIConnectionPoint tmp = null;
            // This identifies the event interface whose connection point is looked up, so it must
            // match the control's event interface.
            Guid tmpGuid = new Guid(new byte[] { 20, 217, 179, 149, 30, 201, 232, 71, 186, 131, 78, 122, 185, 48, 1, 137 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
            // m_ConnectionPoint is set only here, so it stays null until Init has run.
            m_ConnectionPoint = tmp;
            // Each call to Init replaces the helper list with a new, empty one.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public _DStampPicEvents_EventProvider(object RCWObj)
        {
            // The cast throws InvalidCastException if the wrapped object does not implement the
            // connection point container.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)RCWObj;
        }

        public void Dispose()
        {
            // SuppressFinalize is called after cleanup, so the garbage collector does not run the
            // same cleanup a second time.
            Finalize();
            GC.SuppressFinalize(this);
        }

    }

}
