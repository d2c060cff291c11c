/*
 * Helps web pages read the session user and fill in that user's role name and area. It also checks
 * module access through role-module assignments, authenticates by email and password or by
 * directory account, adds a placeholder to drop-down lists, turns a DataTable into text and sends
 * mail. Lookups load whole lists from the business classes and filter them in memory. The module
 * filters call TraerUsuario once per list element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Caltavan.Comun.BL;
using Caltavan.Comun.BE;
using System.Data;
using System.Web.UI.WebControls;


public class Util
{
    public Util()
    {
    }
    /// <summary>
    /// Writes column names, then one line per row, with a tab after each value. For example,
    /// columns A and B with row 1,2 give "A\tB\t\n1\t2\t\n", and DBNull values become empty text.
    /// </summary>
    public static String SerializeDT(DataTable dt)
    {
        StringBuilder sb = new StringBuilder();
        foreach (DataColumn dcolumn in dt.Columns)
        {
            sb.Append(dcolumn.ColumnName);
            sb.Append("\t");
        }
        sb.Append("\n");

        foreach (DataRow drow in dt.Rows)
        {
            foreach (object item in drow.ItemArray)
            {
                sb.Append(item.ToString());
                sb.Append("\t");
            }
            sb.Append("\n");
        }
        return sb.ToString();
    }
    /// <summary>
    /// Returns for administrators, or when the user's role has a module exactly equal
    /// (case-sensitive) to the given name. Otherwise it redirects to the error page.
    /// </summary>
    public static void ValidarUsuarioAcceso(string modulo)
    {
        if (Util.TraerUsuario().Rol.ToLower().Equals(Constantes.RolAdministrador().ToLower()))
            return;
        List<ModulosRoles> LstModulosxRol = new ModulosRolesBL().ListarModulosRoles().FindAll(delegate(ModulosRoles obj) { return obj.IdRol.Equals(Util.TraerUsuario().IdRol); });
        LstModulosxRol = LstModulosxRol.FindAll(delegate(ModulosRoles obj) { return obj.Modulo.Equals(modulo); });
        if (LstModulosxRol.Count.Equals(0))
        {
            System.Web.HttpContext.Current.Response.Redirect("~/PageError.aspx");
        }
    }
    /// <summary>
    /// Redirects when the session holds no user, and returns null if execution continues. Otherwise
    /// it sets Rol and Area on the session object itself. An unmatched IdRol makes reading
    /// Descripcion throw, while an unmatched area leaves Area null.
    /// </summary>
    public static Usuarios TraerUsuario()
    {
        if (System.Web.HttpContext.Current.Session["User"] == null)
        {
            System.Web.HttpContext.Current.Response.Redirect("~/PageError.aspx");
        }
        Usuarios user = null;
        if (System.Web.HttpContext.Current.Session["User"] != null)
        {
            user = (Usuarios)System.Web.HttpContext.Current.Session["User"];
            user.Rol = new RolesBL().ListarRoles().Find(delegate(Roles objRol) { return objRol.IdRol.Equals(user.IdRol); }).Descripcion;
            user.Area = new AreasBL().ListarAreas().Find(delegate(Areas objArea) { return objArea.IdArea.Equals(user.IdArea); });
        }
        return user;
    }
    /// <summary>
    /// Uses a case-insensitive substring test, so "doc" matches "Documentos", and administrators
    /// get no exception here.
    /// </summary>
    public static bool ContieneModulo(string modulo)
    {
        if (ListarModulosxUsuario().FindAll(delegate(ModulosRoles obj) { return obj.Modulo.ToLower().Contains(modulo.ToLower()); }).Count > 0)
        {
            return true;
        }
        return false;
    }
    public static List<ModulosRoles> ListarModulosxUsuario()
    {
        List<ModulosRoles> LstModulosxRol = new ModulosRolesBL().ListarModulosRoles();
        LstModulosxRol = LstModulosxRol.FindAll(delegate(ModulosRoles obj) { return obj.IdRol.Equals(Util.TraerUsuario().IdRol); });
        return LstModulosxRol;
    }
    /// <summary>
    /// Inserts the empty-valued placeholder at index 0, so call it after data binding, which would
    /// otherwise replace the items.
    /// </summary>
    public static void AgregarSeleccione(DropDownList ddl)
    {
        Util.AgregarSeleccione(ddl, "-Seleccione-", "");
    }
    public static void AgregarSeleccione(DropDownList ddl, string texto, string valor)
    {
        ddl.Items.Insert(0, new ListItem(texto, valor));
    }
    /// <summary>
    /// Matches the directory account name case-insensitively. It returns null when nothing matches,
    /// or a user with Rol and Area filled as in TraerUsuario.
    /// </summary>
    public static Usuarios UsuarioInterno(string Usuario)
    {
        List<Usuarios> LstUsuario = new UsuariosBL().ListarUsuarios();
        Usuarios objUser = LstUsuario.Find(delegate(Usuarios obj) { return obj.UsuarioDirectorioActivo.ToLower().Equals(Usuario.ToLower()); });
        if (objUser != null)
        {
            objUser.Rol = new RolesBL().ListarRoles().Find(delegate(Roles objRol) { return objRol.IdRol.Equals(objUser.IdRol); }).Descripcion;
            objUser.Area = new AreasBL().ListarAreas().Find(delegate(Areas objArea) { return objArea.IdArea.Equals(objUser.IdArea); });
            return objUser;
        }
        return null;
    }
    /// <summary>
    /// Compares the email case-insensitively but the password by exact ordinal equality.
    /// </summary>
    public static Usuarios ValidarUsuario(string Usuario, string pwd)
    {
        List<Usuarios> LstUsuario = new UsuariosBL().ListarUsuarios();
        Usuarios objUser = LstUsuario.Find(delegate(Usuarios obj) { return obj.Email.ToLower().Equals(Usuario.ToLower()) && obj.Password.Equals(pwd); });
        if (objUser != null)
        {
            objUser.Rol = new RolesBL().ListarRoles().Find(delegate(Roles objRol) { return objRol.IdRol.Equals(objUser.IdRol); }).Descripcion;
            objUser.Area = new AreasBL().ListarAreas().Find(delegate(Areas objArea) { return objArea.IdArea.Equals(objUser.IdArea); });
            return objUser;
        }
        return null;
    }
    public static void AgregarSeleccione(Anthem.DropDownList ddl)
    {
        Util.AgregarSeleccione(ddl, "-Seleccione-", "");
    }
    public static void AgregarSeleccione(Anthem.DropDownList ddl, string texto, string valor)
    {
        ddl.Items.Insert(0, new ListItem(texto, valor));
    }
    /// <summary>
    /// Prefixes the body with a salutation, the user's name and a carriage return.
    /// SmtpMail.SmtpServer is static, so the value set here applies process-wide, and send failures
    /// are rethrown to the caller.
    /// </summary>
    public static void SendMail(Int32 IdUsuario, String Subject, String Msg)
    {
        System.Web.Mail.MailMessage myMessage = new System.Web.Mail.MailMessage();
        Usuarios objUser = new UsuariosBL().TraerUsuarios(IdUsuario);
        myMessage.To = objUser.Email;
        myMessage.From = Constantes.From();
        myMessage.Subject = Subject;
        myMessage.Body = "Sr(a). " + objUser.Nombre + "\r" + Msg;
        System.Web.Mail.SmtpMail.SmtpServer = Constantes.SmtpServer();
        try
        {
            System.Web.Mail.SmtpMail.Send(myMessage);
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}
