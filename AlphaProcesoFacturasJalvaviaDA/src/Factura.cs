/*
 * Maps a Facturas row keyed by a caller-supplied CodigoReferencia. Its child collections and the
 * Habilitado flag are marked Write(false), so they are never stored as columns. AccesoDatos loads
 * and saves the children through their own tables. Habilitado raises PropertyChanged only when its
 * value actually changes.
 */
using Dapper.Contrib.Extensions;
using System.Collections.Generic;

namespace Alpha.ProcesoFacturasJalvavia.DA
{
    [Table("Facturas")]
    public class Factura : System.ComponentModel.INotifyPropertyChanged
    {
        [ExplicitKey]
        public string CodigoReferencia { get; set; }

        public string Letra { get; set; }

        public int Sucursal { get; set; }

        public int Numero { get; set; }

        public string CAE { get; set; }

        public System.DateTime? VencimientoCAE { get; set; }

        /// <summary>
        /// Filled only by SelectFactura; UpsertFactura stores these under this factura's code.
        /// </summary>
        [Write(false)]
        public ICollection<GastoCuentaYOrden> Gastos { get; set; }

        [Write(false)]
        public ICollection<Honorarios> Honorarios { get; set; }

        /// <summary>
        /// Backing field for Habilitado; it is not read from or written to the database.
        /// </summary>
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
