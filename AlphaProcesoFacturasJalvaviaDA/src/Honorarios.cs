/*
 * Maps a Honorarios row belonging to the factura with the same CodigoReferencia.
 */
using Dapper.Contrib.Extensions;

namespace Alpha.ProcesoFacturasJalvavia.DA
{
    [Table("Honorarios")]
    public class Honorarios
    {
        [ExplicitKey]
        public string CodigoReferencia { get; set; }
        [ExplicitKey]
        public string Tipo { get; set; }
        public decimal Importe { get; set; }
        public string CodigoMoneda { get; set; }
    }
}
