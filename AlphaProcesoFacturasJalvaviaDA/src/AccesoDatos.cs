/*
 * Data access over one SQL Server connection and one transaction, both opened in the constructor.
 * Every query and write runs inside that transaction, so nothing is stored until GuardarCambios
 * commits; a new transaction then starts for later calls. Facturas and gastos previstos are read
 * by key, and their child collections are filled by separate queries. They are saved by deleting
 * the existing parent and child rows for the reference code and reinserting them. Disposing
 * releases the pending transaction and the connection, so work not passed through GuardarCambios
 * is rolled back.
 */
using Dapper;
using Dapper.Contrib.Extensions;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;

namespace Alpha.ProcesoFacturasJalvavia.DA
{
    /// <summary>
    /// Open one instance for a unit of work and dispose it when done, because it holds an open
    /// connection for its whole life.
    /// </summary>
    public class AccesoDatos : IDisposable
    {
        private readonly SqlConnection connection;
        /// <summary>
        /// Not readonly because GuardarCambios replaces it with a fresh transaction after each
        /// commit.
        /// </summary>
        private SqlTransaction transaction;

        /// <summary>
        /// Opens the connection and begins the transaction at once, so construction fails if the
        /// database cannot be reached.
        /// </summary>
        public AccesoDatos(string connectionString)
        {
            connection = new SqlConnection(connectionString);
            connection.Open();
            transaction = connection.BeginTransaction();
        }

        #region Facturas

        public List<Factura> SelectFacturas()
        {
            // Only the Facturas columns are read, so Gastos and Honorarios stay unset;
            // SelectFactura loads them for a single factura.
            return connection.GetAll<Factura>(transaction).ToList();
        }

        public Factura SelectFactura(string CodigoReferencia)
        {
            // Looks the row up by its explicit key and gives null when there is none, in which
            // case the children are not queried.
            var factura = connection.Get<Factura>(CodigoReferencia, transaction);
            if(factura != null)
            {
                // Multi-mapping splits each row at the Nombre column: earlier columns fill the
                // gasto and later ones fill its Entidad. Entidad.CodigoReferencia is not selected,
                // so it stays unset. The inner join drops any gasto whose entity row is missing.
                factura.Gastos = connection.Query<GastoCuentaYOrden, Entidad, GastoCuentaYOrden>(
                    "SELECT g.*,e.Nombre,e.Pais,e.Direccion,e.Ciudad," +
                    "e.Estado,e.CodigoPostal,e.Telefono FROM GastosCuentaYOrden AS g INNER JOIN Entidades AS e ON " +
                    "g.CodigoReferenciaEntidad=e.CodigoReferencia WHERE g.CodigoReferencia=@CodigoReferencia",
                    (g,e) => { g.Entidad = e; return g; }, new { CodigoReferencia }, transaction,
                    splitOn: nameof(Entidad.Nombre)).ToList();
                factura.Honorarios = connection.Query<Honorarios>(
                    "SELECT * FROM Honorarios WHERE CodigoReferencia=@CodigoReferencia",
                    new { CodigoReferencia }, transaction).ToList();
            }
            return factura;
        }

        public void UpsertFactura(Factura factura)
        {
            // Child keys are overwritten with the parent's code, so a child passed in with another
            // code is stored under this factura.
            if (factura.Gastos != null)
                foreach (var item in factura.Gastos)
                    item.CodigoReferencia = factura.CodigoReferencia;
            if (factura.Honorarios != null)
                foreach (var item in factura.Honorarios)
                    item.CodigoReferencia = factura.CodigoReferencia;
            // Deleting first lets one method handle both new and existing facturas. Stored
            // children that are absent from the collections are lost, so the collections must be
            // complete.
            DeleteFactura(factura.CodigoReferencia);
            connection.Insert(factura, transaction);
            // The Any checks skip the insert when a collection is null or empty; the factura row
            // alone is then stored.
            if (factura.Gastos?.Any() == true) connection.Insert(factura.Gastos, transaction);
            if (factura.Honorarios?.Any() == true) connection.Insert(factura.Honorarios, transaction);
        }

        public void DeleteFactura(string CodigoReferencia)
        {
            // Deleting a code that has no rows affects nothing and raises no error.
            connection.Execute("DELETE FROM Honorarios WHERE CodigoReferencia=@CodigoReferencia",new { CodigoReferencia }, transaction);
            connection.Execute("DELETE FROM GastosCuentaYOrden WHERE CodigoReferencia=@CodigoReferencia", new { CodigoReferencia }, transaction);
            connection.Execute("DELETE FROM Facturas WHERE CodigoReferencia=@CodigoReferencia", new { CodigoReferencia }, transaction);
        }

        #endregion

        #region Gastos Previstos

        public List<GastoPrevisto> SelectGastosPrevistos()
        {
            return connection.GetAll<GastoPrevisto>(transaction).ToList();
        }

        public GastoPrevisto SelectGastoPrevisto(string CodigoReferencia)
        {
            var gasto = connection.Get<GastoPrevisto>(CodigoReferencia, transaction);
            if (gasto != null)
            {
                // The TipoConcepto alias fills the item's TipoConcepto from the matching
                // TiposGasto row. The inner join drops items whose Tipo has no row in TiposGasto.
                gasto.Items = connection.Query<ItemGastoPrevisto>(
                    "SELECT i.*,TipoConcepto=t.Tipo FROM ItemsGastosPrevistos AS i " +
                    "INNER JOIN TiposGasto AS t ON i.Tipo=t.Codigo WHERE CodigoReferencia=@CodigoReferencia",
                    new { CodigoReferencia }, transaction).ToList();
            }
            return gasto;
        }

        public void UpsertGastoPrevisto(GastoPrevisto gasto)
        {
            // Same rule as for facturas: items take the parent's code, then delete and reinsert
            // replace the whole set of stored items.
            if (gasto.Items != null)
                foreach (var item in gasto.Items)
                    item.CodigoReferencia = gasto.CodigoReferencia;
            DeleteGastoPrevisto(gasto.CodigoReferencia);
            connection.Insert(gasto, transaction);
            if (gasto.Items?.Any() == true) connection.Insert(gasto.Items, transaction);
        }

        public void DeleteGastoPrevisto(string CodigoReferencia)
        {
            connection.Execute("DELETE FROM ItemsGastosPrevistos WHERE CodigoReferencia=@CodigoReferencia", new { CodigoReferencia }, transaction);
            connection.Execute("DELETE FROM GastosPrevistos WHERE CodigoReferencia=@CodigoReferencia", new { CodigoReferencia }, transaction);
        }

        #endregion

        #region Tipos de gastos

        public List<TipoGasto> SelectTiposGastos()
        {
            return connection.GetAll<TipoGasto>(transaction).ToList();
        }

        public List<TipoGasto> SelectTiposGravamenes()
        {
            // These three queries differ only in the TipoConcepto value they compare, which is
            // stored as an integer column.
            return connection.Query<TipoGasto>("SELECT * FROM TiposGasto WHERE Tipo=0", transaction: transaction).ToList();
        }

        public List<TipoGasto> SelectTiposHonorarios()
        {
            return connection.Query<TipoGasto>("SELECT * FROM TiposGasto WHERE Tipo=1", transaction:transaction).ToList();
        }

        public List<TipoGasto> SelectTiposGastosCuentaYOrden()
        {
            return connection.Query<TipoGasto>("SELECT * FROM TiposGasto WHERE Tipo=2", transaction:transaction).ToList();
        }

        #endregion

        #region Entidades

        public List<Entidad> SelectEntidades()
        {
            return connection.GetAll<Entidad>(transaction).ToList();
        }

        public Entidad SelectEntidad(string CodigoReferencia)
        {
            return connection.Get<Entidad>(CodigoReferencia, transaction);
        }

        public void InsertEntidad(Entidad entidad)
        {
            // With an explicit key the caller must set CodigoReferencia before inserting.
            connection.Insert(entidad, transaction);
        }

        public void UpdateEntidad(Entidad entidad)
        {
            // Update and Delete find the row by CodigoReferencia.
            connection.Update(entidad, transaction);
        }

        public void DeleteEntidad(Entidad entidad)
        {
            connection.Delete(entidad, transaction);
        }

        #endregion

        #region Monedas

        public List<Moneda> SelectMonedas()
        {
            return connection.GetAll<Moneda>(transaction).ToList();
        }

        #endregion

        /// <summary>
        /// Commits everything written since the last call. On failure it rolls back and rethrows.
        /// On success it starts a new transaction so the instance stays usable.
        /// </summary>
        public void GuardarCambios()
        {
            try
            {
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            transaction.Dispose();
            transaction = connection.BeginTransaction();
        }

        #region Dispose

        /// <summary>
        /// Makes repeat Dispose calls do nothing.
        /// </summary>
        bool disposedValue = false;

        /// <summary>
        /// No finalizer is declared, so this method is reached only from Dispose with disposing
        /// true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    transaction?.Dispose();
                    connection.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
