using System;
using System.Runtime.InteropServices;

namespace StampPicLib
{
    /// <summary>
    /// The coclass interface of the control, its event dispatch interface and the managed event
    /// interface that StampPicClass names; the control raises no event that the wrappers take up.
    /// </summary>
    [ComImport()]
    [Guid("E7E66597-3A1B-4918-9EF6-6334075AFEF3")]
    [CoClass(typeof(StampPicClass))]
    public interface StampPic : _DStampPic, _DStampPicEvents_Event
    {
    }

    [ComImport()]
    [Guid("95B3D914-C91E-47E8-BA83-4E7AB9300189")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DStampPicEvents
    {
    }

    [ComEventInterface(typeof(_DStampPicEvents), typeof(_DStampPicEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DStampPicEvents_Event
    {
    }

    internal sealed partial class _DStampPicEvents_EventProvider
    {
        /// <summary>
        /// Unadvises every sink and lets the connection point go; Dispose calls it.
        /// </summary>
        public void Finalize()
        {
            if (m_ConnectionPoint != null)
            {
                foreach (_DStampPicEvents_SinkHelper sink in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
            }
        }
    }
}
