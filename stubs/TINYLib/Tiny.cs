// Stand-in for the type library of the TINY hardware lock (a COM component): only the interface
// the kiosk's lock check casts to. No lock object is ever created from it.
namespace TINYLib
{
    public interface Tiny
    {
        string ServerIP { get; set; }
        bool Initialize { get; set; }
        bool NetWorkINIT { get; set; }
        int TinyErrCode { get; }
        string UserPassWord { get; set; }
        bool ShowTinyInfo { get; set; }
        string DataPartition { get; }
    }
}
