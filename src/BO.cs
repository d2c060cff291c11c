/*
 * Static ListarDocumentos returns whatever list PrestamoBL.ListarPrestamo produces.
 */
using System.Collections.Generic;
using Caltavan.SGCPD.BE;
using Caltavan.SGCPD.BL;

public class BO
{
	public BO()
	{
		
	}
    //PRESTAMO
    public static List<Prestamo> ListarDocumentos()
    {
        // Builds a new PrestamoBL on every call; BO keeps no state.
        return new PrestamoBL().ListarPrestamo();
    }
}
