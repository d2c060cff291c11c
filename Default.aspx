<%@ Page Language="C#" %>
<script runat="server">
    protected void btnIngresar_Click(object sender, EventArgs e)
    {
        Caltavan.Comun.BE.Usuarios user = Util.ValidarUsuario(txtEmail.Text, txtPassword.Text);
        if (user == null)
        {
            Mensaje.MessageBoxNoAnthem("Correo o contraseña incorrectos", this);
            return;
        }
        Session["User"] = user;
        Response.Redirect("~/Prestamos.aspx");
    }
</script>
<html>
<head><meta charset="utf-8" /><title>Ingreso</title></head>
<body>
    <form runat="server">
        Correo: <asp:TextBox ID="txtEmail" runat="server" />
        Contraseña: <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" />
        <asp:Button ID="btnIngresar" runat="server" Text="Ingresar" OnClick="btnIngresar_Click" />
    </form>
</body>
</html>
