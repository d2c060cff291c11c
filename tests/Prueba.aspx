<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        string texto = Request["texto"], dir = "../Prestamos.aspx";
        switch (Request["caso"])
        {
            case "modulos": Response.Write(Util.ContieneModulo(texto) + ":" + Util.ListarModulosxUsuario().Count); break;
            case "1": Mensaje.MessageBox(texto, this); break;
            case "2": Mensaje.MessageBoxRedirect(texto, this, dir); break;
            case "3": Mensaje.MessageBoxNoAnthem(texto, this); break;
            case "4": Mensaje.MessageBoxRedirectNoAnthem(texto, this, dir); break;
        }
    }
</script>
<html><body><form runat="server"></form></body></html>
