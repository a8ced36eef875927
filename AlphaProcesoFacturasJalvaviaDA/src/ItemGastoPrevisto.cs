/*
 * Maps an ItemsGastosPrevistos row; Tipo matches a TiposGasto Codigo.
 */
using Dapper.Contrib.Extensions;

namespace Alpha.ProcesoFacturasJalvavia.DA
{
    [Table("ItemsGastosPrevistos")]
    public class ItemGastoPrevisto
    {
        [ExplicitKey]
        public string CodigoReferencia { get; set; }

        [ExplicitKey]
        public string Tipo { get; set; }

        public decimal Importe { get; set; }

        public string CodigoMoneda { get; set; }

        /// <summary>
        /// Filled from the joined TiposGasto row on reading and never written.
        /// </summary>
        [Write(false)]
        public TipoConcepto TipoConcepto { get; set; }
    }
}
