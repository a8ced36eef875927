/*
 * Maps a GastosPrevistos row keyed by CodigoReferencia. Unlike Factura, Sucursal and Numero may be
 * null, and there is an extra VEP column. Items are stored in ItemsGastosPrevistos by AccesoDatos,
 * not as a column. Habilitado is not persisted and raises PropertyChanged only when it changes.
 */
using Dapper.Contrib.Extensions;
using System.Collections.Generic;

namespace Alpha.ProcesoFacturasJalvavia.DA
{
    [Table("GastosPrevistos")]
    public class GastoPrevisto : System.ComponentModel.INotifyPropertyChanged
    {
        [ExplicitKey]
        public string CodigoReferencia { get; set; }

        public string Letra { get; set; }

        public int? Sucursal { get; set; }

        public int? Numero { get; set; }

        public string CAE { get; set; }

        public System.DateTime? VencimientoCAE { get; set; }

        public string VEP { get; set; }

        /// <summary>
        /// Filled only by SelectGastoPrevisto and replaced as a whole set by UpsertGastoPrevisto.
        /// </summary>
        [Write(false)]
        public ICollection<ItemGastoPrevisto> Items { get; set; }

        bool _habilitado;
        [Write(false)]
        public bool Habilitado
        {
            get { return _habilitado; }
            set
            {
                if (_habilitado != value)
                {
                    _habilitado = value;
                    PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(Habilitado)));
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    }
}
