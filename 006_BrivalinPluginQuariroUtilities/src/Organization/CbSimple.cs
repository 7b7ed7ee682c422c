/*
 * Declares reusable void callback shapes that take nothing, an int, an object, a string, or one or
 * two generic values.
 */
namespace Brivalin.Plugin.Quariro.Utilities.Organization
{
    public delegate void CbSimple();
    public delegate void CbSimpleInt(int val);
    public delegate void CbSimpleObj(object obj);
    public delegate void CbSimpleStr(string msg);
    public delegate void CbSimple<T>(T obj);
    public delegate void CbSimple<T1, T2>(T1 t1, T2 t2);
}
