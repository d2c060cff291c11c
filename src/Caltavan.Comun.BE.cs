/*
 * Plain data holders for users, roles, areas and role-module pairs; the business layer fills them
 * by matching each query column to the property of the same name.
 */
namespace Caltavan.Comun.BE
{
    public class Usuarios
    {
        public int IdUsuario { get; set; }
        public string Nombre { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string UsuarioDirectorioActivo { get; set; }
        public int IdRol { get; set; }
        /// <summary>
        /// ListarUsuarios selects neither Rol nor Area, so both stay null on the users it returns.
        /// </summary>
        public string Rol { get; set; }
        public int IdArea { get; set; }
        public Areas Area { get; set; }
    }
    public class Roles
    {
        public int IdRol { get; set; }
        public string Descripcion { get; set; }
    }
    public class Areas
    {
        public int IdArea { get; set; }
        public string Descripcion { get; set; }
    }
    public class ModulosRoles
    {
        public int IdRol { get; set; }
        public string Modulo { get; set; }
    }
}
