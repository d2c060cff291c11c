/*
 * Shows a browser alert, optionally followed by navigation to an address, by registering a short
 * script block with the page. The Anthem variants register through Anthem.Manager, and the
 * NoAnthem variants through the page's ClientScript. All of them use the page's type and the key
 * "_msg_", so ClientScript keeps only the first such block per request.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Mensaje
{
    public Mensaje()
    {
    }
    /// <summary>
    /// The page argument must be a Page or the cast throws. The message and address are
    /// JavaScript-string-encoded before going inside single-quoted literals.
    /// </summary>
    public static void MessageBoxRedirectNoAnthem(string mensaje, object page, string dir)
    {
        ((Page)page).ClientScript.RegisterClientScriptBlock(
                   page.GetType(), "_msg_",
                   string.Format("alert('{0}');"+
                   "window.location = '" + HttpUtility.JavaScriptStringEncode(dir) + "'", HttpUtility.JavaScriptStringEncode(mensaje)), true);
    }
    public static void MessageBoxRedirect(string mensaje, object page, string dir)
    {
        Anthem.Manager.RegisterClientScriptBlock(page.GetType(), "_msg_",

                   string.Format("alert('{0}');" +
                   "window.location = '" + HttpUtility.JavaScriptStringEncode(dir) + "'", HttpUtility.JavaScriptStringEncode(mensaje)), true);
    }
    public static void MessageBox(string mensaje, object page)
    {
        Anthem.Manager.RegisterClientScriptBlock(page.GetType(), "_msg_",
                   string.Format("alert('{0}');", HttpUtility.JavaScriptStringEncode(mensaje)), true);
    }
    public static void MessageBoxNoAnthem(string mensaje, object page)
    {
        ((Page)page).ClientScript.RegisterClientScriptBlock(
                   page.GetType(), "_msg_",
                   string.Format("alert('{0}');", HttpUtility.JavaScriptStringEncode(mensaje)), true);
    }
}
