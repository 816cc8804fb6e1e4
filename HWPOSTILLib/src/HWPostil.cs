namespace HWPOSTILLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface of the control and the managed event interface that HWPostilClass
    /// names; the AxHWPostil wrapper takes the events through _DHWPostilEvents itself.
    /// </summary>
    [ComImport()]
    [Guid("26705DDC-C6D1-4096-9C28-202109101490")]
    [CoClass(typeof(HWPostilClass))]
    public interface HWPostil : _DHWPostil, _DHWPostilEvents_Event
    {
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DHWPostilEvents_Event
    {
    }
}
