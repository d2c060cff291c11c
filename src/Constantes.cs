/*
 * Supplies fixed user messages, the administrator role name and an application code as hard-coded
 * strings. It also reads mail settings and message texts from the configuration's appSettings
 * section, fresh on every call. Two enums describe a screen's editing mode and a kind of status
 * parameter.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// All members are static, so the empty constructor creates instances that hold no state.
/// </summary>
public class Constantes
{
    public Constantes()
    {
    }
    public static string TraerMensajeError()
    {
        return "Ocurrio un error interno, informe al administrador del sistema";
    }
    public static string TraerMensajeInsercion()
    {
        return "Datos registrados";
    }
    public static string TraerMensajeActualizacion()
    {
        return "Datos actualizados";
    }
    public static string TraerMensajeEliminacion()
    {
        return "Datos Eliminados";
    }
    /// <summary>
    /// Each configuration getter calls ToString on the indexer result, so a key missing from
    /// appSettings gives null and throws NullReferenceException.
    /// </summary>
    public static String Ruta()
    {
        return System.Configuration.ConfigurationManager.AppSettings["ruta"].ToString();
    }
    public static String From() {
        return System.Configuration.ConfigurationManager.AppSettings["from"].ToString();
    }
    public static String SmtpServer(){
        // The key read is "smptServer", spelled exactly so. Util.SendMail assigns this value as
        // the SMTP server.
        return System.Configuration.ConfigurationManager.AppSettings["smptServer"].ToString();
    }
    public static String DenegarMensaje()
    {
        return System.Configuration.ConfigurationManager.AppSettings["DenegarMensaje"].ToString();
    }
    public static String AtenderSubject()
    {
        return System.Configuration.ConfigurationManager.AppSettings["AtenderSubject"].ToString();
    }
    public static String AtenderMensaje()
    {
        return System.Configuration.ConfigurationManager.AppSettings["AtenderMensaje"].ToString();
    }
    public static String AtenderMensajeT()
    {
        return System.Configuration.ConfigurationManager.AppSettings["AtenderMensajeT"].ToString();
    }
    public static String AsignarSubject()
    {
        return System.Configuration.ConfigurationManager.AppSettings["AsignarSubject"].ToString();
    }
    public static String AsignarMensaje()
    {
        return System.Configuration.ConfigurationManager.AppSettings["AsignarMensaje"].ToString();
    }
    public static String AceptarSubject()
    {
        return System.Configuration.ConfigurationManager.AppSettings["AceptarSubject"].ToString();
    }
    public static String AceptarMensaje()
    {
        return System.Configuration.ConfigurationManager.AppSettings["AceptarMensaje"].ToString();
    }
    public static String RechazarSubject()
    {
        return System.Configuration.ConfigurationManager.AppSettings["RechazarSubject"].ToString();
    }
    public static String RechazarMensaje()
    {
        return System.Configuration.ConfigurationManager.AppSettings["RechazarMensaje"].ToString();
    }
    /// <summary>
    /// Util.ValidarUsuarioAcceso compares this case-insensitively, and a matching role skips the
    /// module check.
    /// </summary>
    public static String RolAdministrador()
    {
        return "Administrador";
    }
    public static String Aplicacion()
    {
        return "SCGS";
    }
}
/// <summary>
/// The values get the default integers 0 to 3 in declaration order.
/// </summary>
public enum Modo
{
    Edicion, Insercion, Eliminacion, Normal
}
public enum TipoParametro
{
    EstadoDocumento, EstadoSolicitud,EstadoPrestamo
}
