/*
 * Integration tests that first reset the MySQL tables to a fixed seed, then check the helper
 * classes directly and the running web site over HTTP. The static constructor runs once, before
 * the first test in the class runs, so every test starts from the same rows. Web tests scrape
 * ASP.NET hidden fields from the login page, post credentials, and read the final path after
 * redirects together with the page body.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using Caltavan.Comun.BE;
using MySqlConnector;
using netDumbster.smtp;
using Xunit;

public class Pruebas
{
    static Pruebas()
    {
        using (MySqlConnection cn = new MySqlConnection(ConfigurationManager.ConnectionStrings["Caltavan"].ConnectionString))
        {
            // Positional ? placeholders bind in the order parameters are added, so the values
            // below must follow the statement's table and column order: 6 role values, 4 area, 6
            // module, 21 user and 4 loan, 41 in all.
            MySqlCommand cmd = new MySqlCommand("DELETE FROM Roles; DELETE FROM Areas; DELETE FROM Usuarios; DELETE FROM ModulosRoles; DELETE FROM Prestamo;" +
                "INSERT INTO Roles VALUES (?,?), (?,?), (?,?); INSERT INTO Areas VALUES (?,?), (?,?); INSERT INTO ModulosRoles VALUES (?,?), (?,?), (?,?);" +
                "INSERT INTO Usuarios VALUES (?,?,?,?,?,?,?), (?,?,?,?,?,?,?), (?,?,?,?,?,?,?); INSERT INTO Prestamo VALUES (?,?,?,?)", cn);
            // User 1 has role 2 and area 1, user 2 has role 1 and area 2, and user 3 has role 3
            // and area 1. Role 2 holds the modules Prestamos and Reportes, role 3 only
            // PrestamosArchivo, and role 1 none.
            foreach (object valor in new object[] { 1, "Administrador", 2, "Consultor", 3, "Invitado", 1, "Archivo", 2, "Sistemas",
                2, "Prestamos", 2, "Reportes", 3, "PrestamosArchivo", 1, "Ana Perez", "ana@caltavan.pe", "Clave1", "CALTAVAN\\ana", 2, 1,
                2, "Luis Rojas", "luis@caltavan.pe", "Clave2", "CALTAVAN\\luis", 1, 2, 3, "Eva Soto", "eva@caltavan.pe", "Clave3", "CALTAVAN\\eva", 3, 1,
                1, 10, 1, new DateTime(2026, 12, 1) })
                cmd.Parameters.Add(new MySqlParameter { Value = valor });
            cn.Open();
            cmd.ExecuteNonQuery();
        }
    }

    [Fact]
    public void ListarDocumentosTraeLosPrestamos()
    {
        Caltavan.SGCPD.BE.Prestamo p = BO.ListarDocumentos().Single();
        Assert.Equal(new object[] { 1, 10, 1, new DateTime(2026, 12, 1) }, new object[] { p.IdPrestamo, p.IdDocumento, p.IdUsuario, p.FechaPrestamo });
    }

    [Fact]
    public void ValidarUsuarioIgnoraMayusculasDelCorreoPeroNoDeLaClave()
    {
        Usuarios user = Util.ValidarUsuario("ANA@Caltavan.PE", "Clave1");
        Assert.Equal(new[] { "Ana Perez", "Consultor", "Archivo" }, new[] { user.Nombre, user.Rol, user.Area.Descripcion });
        // The lower-case address with a lower-case password must fail, so only the e-mail is
        // matched without regard to case; an unknown address must fail too.
        Assert.Null(Util.ValidarUsuario("ana@caltavan.pe", "clave1"));
        Assert.Null(Util.ValidarUsuario("nadie@caltavan.pe", "Clave1"));
    }

    [Fact]
    public void UsuarioInternoIgnoraMayusculas()
    {
        Usuarios user = Util.UsuarioInterno("caltavan\\LUIS");
        Assert.Equal(new[] { "Luis Rojas", "Administrador", "Sistemas" }, new[] { user.Nombre, user.Rol, user.Area.Descripcion });
        Assert.Null(Util.UsuarioInterno("CALTAVAN\\nadie"));
    }

    [Fact]
    public void AgregarSeleccionePoneElPrimerItem()
    {
        System.Web.UI.WebControls.DropDownList ddl = new System.Web.UI.WebControls.DropDownList();
        Anthem.DropDownList addl = new Anthem.DropDownList();
        addl.Items.Add("Archivo");
        Util.AgregarSeleccione(ddl);
        Util.AgregarSeleccione(addl, "Todos", "0");
        Assert.Equal(new[] { "-Seleccione-", "", "Todos", "0", "Archivo" },
            new[] { ddl.Items[0].Text, ddl.Items[0].Value, addl.Items[0].Text, addl.Items[0].Value, addl.Items[1].Text });
    }

    [Fact]
    public void SerializeDTSeparaConTabuladores()
    {
        DataTable dt = new DataTable();
        dt.Columns.Add("IdArea");
        dt.Columns.Add("Descripcion");
        dt.Rows.Add("1", "Archivo");
        // A tab follows every value, the last one in a row included, and a newline follows every
        // row.
        Assert.Equal("IdArea\tDescripcion\t\n1\tArchivo\t\n", Util.SerializeDT(dt));
    }

    [Fact]
    public void SendMailEscribeAlCorreoDelUsuario()
    {
        // A fake SMTP server on port 25 captures the message; the body is expected to open with
        // Sr(a). and the user's name, then a carriage return.
        using (SimpleSmtpServer smtp = SimpleSmtpServer.Start(25))
        {
            Util.SendMail(1, "Prestamo", "Atendido.");
            SmtpMessage correo = smtp.ReceivedEmail.Single();
            Assert.Equal(new[] { "ana@caltavan.pe", "sgcpd@localhost", "Prestamo", "Sr(a). Ana Perez\rAtendido." },
                new[] { correo.ToAddresses.Single().Address, correo.FromAddress.Address, correo.Headers["Subject"], correo.MessageParts[0].BodyData });
        }
    }

    [Fact]
    public void ConstantesLeeWebConfig()
    {
        // Without FlattenHierarchy only Constantes' own public static methods are listed, and
        // invoking with null arguments requires each of them to take none.
        foreach (MethodInfo m in typeof(Constantes).GetMethods(BindingFlags.Public | BindingFlags.Static))
            Assert.NotEmpty((string)m.Invoke(null, null));
        Assert.Equal("localhost", Constantes.SmtpServer());
    }

    // La dirección final y la página, del sitio que sirve sitio.sh.
    static string Pedir(HttpClient web, string pagina, HttpContent datos = null)
    {
        // HttpClient follows redirects by default, so RequestMessage holds the last request, and
        // its path shows where the site ended up.
        HttpResponseMessage resp = (datos == null ? web.GetAsync(pagina) : web.PostAsync(pagina, datos)).Result;
        return resp.RequestMessage.RequestUri.AbsolutePath + "\n" + resp.Content.ReadAsStringAsync().Result;
    }

    static string Ingresar(HttpClient web, string email, string clave)
    {
        // The pattern needs name, id and value in that order, which picks up ASP.NET hidden fields
        // such as __VIEWSTATE so they are posted back with the form.
        var campos = Regex.Matches(Pedir(web, "Default.aspx"), "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"").Cast<Match>()
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        campos["txtEmail"] = email;
        campos["txtPassword"] = clave;
        campos["btnIngresar"] = "Ingresar";
        return Pedir(web, "Default.aspx", new FormUrlEncodedContent(campos));
    }

    static HttpClient Web()
    {
        // Each call creates a new client with its own cookie store, and so starts a fresh session
        // with no login.
        return new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    }

    [Fact]
    public void IngresoAvisaLaClaveErradaOListaLosPrestamosConElModuloOSiendoAdministrador()
    {
        Assert.Contains("alert('Correo o contraseña incorrectos');", Ingresar(Web(), "ana@caltavan.pe", "clave1"));
        // The e-mail is accepted in any case; user 1's role 2 holds the Prestamos module, so the
        // login lands on the loans page.
        string pagina = Ingresar(Web(), "ANA@caltavan.pe", "Clave1");
        Assert.StartsWith("/Prestamos.aspx\n", pagina);
        Assert.Contains("Ana Perez (Consultor)", pagina);
        Assert.Contains("<td>1</td><td>10</td><td>1</td>", pagina);
        // User 2's role 1 has no module rows, so reaching the page here relies on the
        // Administrador role.
        Assert.Contains("Luis Rojas (Administrador)", Ingresar(Web(), "luis@caltavan.pe", "Clave2"));
    }

    [Fact]
    public void SinElModuloExactoOSinSesionVaAPageError()
    {
        // Role 3 has only PrestamosArchivo, which is not the exact module Prestamos; the next two
        // requests carry no session at all.
        Assert.StartsWith("/PageError.aspx\n", Ingresar(Web(), "eva@caltavan.pe", "Clave3"));
        Assert.StartsWith("/PageError.aspx\n", Pedir(Web(), "Prestamos.aspx"));
        Assert.StartsWith("/PageError.aspx\n", Pedir(Web(), "tests/Prueba.aspx?caso=modulos"));
    }

    [Fact]
    public void ModulosDelUsuario()
    {
        HttpClient web = Web();
        Ingresar(web, "ana@caltavan.pe", "Clave1");
        // The same client keeps the login cookie; role 2 holds two modules, the count expected in
        // both answers.
        Assert.Contains("True:2", Pedir(web, "tests/Prueba.aspx?caso=modulos&texto=PORTE"));
        Assert.Contains("False:2", Pedir(web, "tests/Prueba.aspx?caso=modulos&texto=Archivo"));
    }

    [Theory]
    [InlineData("1", "")]
    [InlineData("2", "window.location = '../Prestamos.aspx'")]
    [InlineData("3", "")]
    [InlineData("4", "window.location = '../Prestamos.aspx'")]
    public void MensajesEscribenElAvisoEnLaPagina(string caso, string redireccion)
    {
        Assert.Contains("alert('No \\u0027existe\\u0027');" + redireccion + "//]]>", Pedir(Web(), "tests/Prueba.aspx?texto=No+'existe'&caso=" + caso));
    }
}
