/*
 * Maps a row of the Entidades table, keyed by a caller-supplied CodigoReferencia; SelectFactura
 * also fills one from joined columns for each gasto.
 */
using Dapper.Contrib.Extensions;

namespace Alpha.ProcesoFacturasJalvavia.DA
{
    [Table("Entidades")]
    public class Entidad
    {
        [ExplicitKey]
        public string CodigoReferencia { get; set; }
        public string Nombre { get; set; }
        public string Pais { get; set; }
        public string Direccion { get; set; }
        public string Ciudad { get; set; }
        public string Estado { get; set; }
        public string CodigoPostal { get; set; }
        public string Telefono { get; set; }
    }
}
