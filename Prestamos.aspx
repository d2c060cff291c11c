<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        Util.ValidarUsuarioAcceso("Prestamos");
        Caltavan.Comun.BE.Usuarios user = Util.TraerUsuario();
        lblUsuario.Text = user.Nombre + " (" + user.Rol + ")";
    }
</script>
<html>
<head><meta charset="utf-8" /><title>Préstamos</title></head>
<body>
    <form runat="server">
        Usuario: <asp:Label ID="lblUsuario" runat="server" />
        <asp:ObjectDataSource ID="odsPrestamos" runat="server" TypeName="BO" SelectMethod="ListarDocumentos" />
        <asp:GridView ID="gvPrestamos" runat="server" DataSourceID="odsPrestamos" />
    </form>
</body>
</html>
