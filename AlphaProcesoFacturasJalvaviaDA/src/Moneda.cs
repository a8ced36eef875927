/*
 * Maps a Monedas row keyed by Codigo.
 */
using Dapper.Contrib.Extensions;

namespace Alpha.ProcesoFacturasJalvavia.DA
{
    [Table("Monedas")]
    public class Moneda
    {
        [ExplicitKey]
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
