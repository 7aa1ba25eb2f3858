/// <summary>
/// Describes a delegate type for export: the Type, its ToLuaExport type string, and a name that is
/// either the generic library name or the type string with dots turned into underscores. SetName
/// replaces the name and returns this for chaining.
/// </summary>
public class DelegateType
{
    public string name = null;
    public string strType = string.Empty;
    public System.Type type = null;

    public DelegateType(System.Type t)
    {
        type = t;
        strType = ToLuaExport.GetTypeStr(t);
        if (t.IsGenericType)
        {
            name = ToLuaExport.GetGenericLibName(t);
        }
        else
        {
            name = ToLuaExport.GetTypeStr(t);
            name = name.Replace(".", "_");
        }
    }

    public DelegateType SetName(string str)
    {
        name = str;
        return this;
    }
}
