/*
 * Defines the loan entity and its list query; the selected column names match the Prestamo
 * properties one to one, which Datos.Listar needs to copy each row.
 */
using System;
using System.Collections.Generic;
using Caltavan.Comun.BL;
using Caltavan.SGCPD.BE;

namespace Caltavan.SGCPD.BE
{
    public class Prestamo
    {
        public int IdPrestamo { get; set; }
        public int IdDocumento { get; set; }
        public int IdUsuario { get; set; }
        public DateTime FechaPrestamo { get; set; }
    }
}
namespace Caltavan.SGCPD.BL
{
    public class PrestamoBL
    {
        public List<Prestamo> ListarPrestamo()
        {
            return Datos.Listar<Prestamo>("SELECT IdPrestamo, IdDocumento, IdUsuario, FechaPrestamo FROM Prestamo");
        }
    }
}
