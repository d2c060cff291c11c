// Stand-in for the Anthem.NET library, which no registry serves: only the members that src/ calls.
using System;
using System.Web;
using System.Web.UI;

namespace Anthem
{
    public class DropDownList : System.Web.UI.WebControls.DropDownList
    {
    }
    public class Manager
    {
        public static void RegisterClientScriptBlock(Type type, string key, string script, bool addScriptTags)
        {
            ((Page)HttpContext.Current.Handler).ClientScript.RegisterClientScriptBlock(type, key, script, addScriptTags);
        }
    }
}
