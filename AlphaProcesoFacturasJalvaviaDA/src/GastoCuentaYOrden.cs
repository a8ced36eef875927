/*
 * Maps a GastosCuentaYOrden row tied to a factura by CodigoReferencia and to an entity by
 * CodigoReferenciaEntidad.
 */
using Dapper.Contrib.Extensions;

namespace Alpha.ProcesoFacturasJalvavia.DA
{
    [Table("GastosCuentaYOrden")]
    public class GastoCuentaYOrden
    {
        /// <summary>
        /// Dapper.Contrib treats both this and Tipo as key columns.
        /// </summary>
        [ExplicitKey]
        public string CodigoReferencia { get; set; }
        [ExplicitKey]
        public string Tipo { get; set; }
        public decimal Importe { get; set; }
        public string CodigoMoneda { get; set; }

        public string CodigoReferenciaEntidad { get; set; }
        [Write(false)]
        public Entidad Entidad { get; set; }
    }
}
