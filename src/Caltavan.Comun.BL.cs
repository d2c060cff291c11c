/*
 * Reads whole MySQL tables into lists of the entity classes. Each list method passes a fixed
 * SELECT to Datos.Listar, which opens its own connection from the "Caltavan" connection string,
 * runs the query and copies each row into a new object by column name. TraerUsuarios builds on
 * ListarUsuarios, so it reads every user before picking one.
 */
using System.Collections.Generic;
using System.Configuration;
using Caltavan.Comun.BE;
using MySqlConnector;

namespace Caltavan.Comun.BL
{
    public class Datos
    {
        // Cada fila en un T: cada columna en la propiedad del mismo nombre.
        public static List<T> Listar<T>(string sql) where T : new()
        {
            List<T> lista = new List<T>();
            // A new connection is opened on each call and closed by the using blocks, even when
            // reading throws.
            using (MySqlConnection cn = new MySqlConnection(ConfigurationManager.ConnectionStrings["Caltavan"].ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, cn))
            {
                cn.Open();
                using (MySqlDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                    {
                        T obj = new T();
                        for (int i = 0; i < dr.FieldCount; i++)
                            typeof(T).GetProperty(dr.GetName(i)).SetValue(obj, dr.IsDBNull(i) ? null : dr.GetValue(i), null);
                        lista.Add(obj);
                    }
            }
            return lista;
        }
    }
    public class UsuariosBL
    {
        public List<Usuarios> ListarUsuarios()
        {
            // The column list decides which properties get filled; Rol and Area are left out here.
            return Datos.Listar<Usuarios>("SELECT IdUsuario, Nombre, Email, Password, UsuarioDirectorioActivo, IdRol, IdArea FROM Usuarios");
        }
        public Usuarios TraerUsuarios(int IdUsuario)
        {
            // Filters in memory after loading all users, and returns null when no user has that
            // id.
            return ListarUsuarios().Find(delegate(Usuarios obj) { return obj.IdUsuario.Equals(IdUsuario); });
        }
    }
    public class RolesBL
    {
        public List<Roles> ListarRoles()
        {
            return Datos.Listar<Roles>("SELECT IdRol, Descripcion FROM Roles");
        }
    }
    public class AreasBL
    {
        public List<Areas> ListarAreas()
        {
            return Datos.Listar<Areas>("SELECT IdArea, Descripcion FROM Areas");
        }
    }
    public class ModulosRolesBL
    {
        public List<ModulosRoles> ListarModulosRoles()
        {
            return Datos.Listar<ModulosRoles>("SELECT IdRol, Modulo FROM ModulosRoles");
        }
    }
}
