/*
 * Maps a TiposGasto row; Tipo is the concept used to filter the type lists.
 */
using Dapper.Contrib.Extensions;

namespace Alpha.ProcesoFacturasJalvavia.DA
{
    [Table("TiposGasto")]
    public class TipoGasto
    {
        [ExplicitKey]
        public string Codigo { get; set; }

        public TipoConcepto Tipo { get; set; }

        /// <summary>
        /// Returns Codigo itself and is not written to the table.
        /// </summary>
        [Write(false)]
        public string Descripcion => Codigo;
    }
}
