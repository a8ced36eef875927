/*
 * Integration tests that run AccesoDatos against the database behind ServidorSql.Cadena. They
 * check what it wrote by reading back through AccesoDatos or by counting rows with plain Dapper
 * queries. The class joins the xUnit collection "BaseDeDatos", so it never runs in parallel with
 * other test classes in that collection. Each test uses its own AD- reference codes, keeping its
 * rows apart from other tests' rows; Guardar comes from the statically imported Ui class.
 */
using Alpha.ProcesoFacturasJalvavia.DA;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Xunit;
using static Alpha.ProcesoFacturasJalvavia.Tests.Ui;

namespace Alpha.ProcesoFacturasJalvavia.Tests
{
    [Collection("BaseDeDatos")]
    public class AccesoDatosTests
    {
        static int Contar(string tabla, string codigo)
        {
            using (var conexion = new SqlConnection(ServidorSql.Cadena))
            {
                // Counts one CodigoReferencia's rows by direct SQL, so the check after a delete
                // does not depend on AccesoDatos; the table name is spliced into the text and the
                // code goes as a parameter.
                return conexion.Query<string>("SELECT CodigoReferencia FROM " + tabla + " WHERE CodigoReferencia=@codigo", new { codigo }).Count();
            }
        }

        [Fact]
        public void FacturaConGastosYHonorariosSeGuardaSeLeeIgualYSeBorraConSusHijos()
        {
            Guardar(ad =>
            {
                ad.InsertEntidad(new Entidad { CodigoReferencia = "AD-E", Nombre = "Entidad AD", Ciudad = "Rosario" });
                ad.UpsertFactura(new Factura
                {
                    CodigoReferencia = "AD-F", Letra = "A", Sucursal = 3, Numero = 45, CAE = "71", VencimientoCAE = new DateTime(2026, 12, 31, 10, 20, 30),
                    Gastos = new List<GastoCuentaYOrden>
                    {
                        new GastoCuentaYOrden { CodigoReferencia = "OTRA", Tipo = "FLETE", Importe = 12.5m, CodigoMoneda = "ARS", CodigoReferenciaEntidad = "AD-E" },
                        new GastoCuentaYOrden { Tipo = "DEPOSITO", Importe = 1234567.89m, CodigoMoneda = "USD", CodigoReferenciaEntidad = "AD-E" }
                    },
                    Honorarios = new List<Honorarios> { new Honorarios { Tipo = "HON", Importe = -100.25m, CodigoMoneda = "USD" } }
                });
            });
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                var f = ad.SelectFactura("AD-F");
                Assert.Equal(("A", 3, 45, "71", new DateTime(2026, 12, 31, 10, 20, 30)), (f.Letra, f.Sucursal, f.Numero, f.CAE, f.VencimientoCAE.Value));
                // Amounts come back with two decimal places, so 12.5m reads as 12.50 and gives
                // FLETE:12.50; sorting removes any dependence on row order.
                Assert.Equal(new[] { "DEPOSITO:1234567.89", "FLETE:12.50" }, f.Gastos.Select(g => g.Tipo + ":" + g.Importe).OrderBy(t => t));
                Assert.All(f.Gastos, g => Assert.Equal(("AD-F", "Entidad AD", "Rosario"), (g.CodigoReferencia, g.Entidad.Nombre, g.Entidad.Ciudad)));
                Assert.Equal(-100.25m, f.Honorarios.Single().Importe);
                Assert.Contains(ad.SelectFacturas(), x => x.CodigoReferencia == "AD-F");
                // A missing code gives null rather than an exception.
                Assert.Null(ad.SelectFactura("NO-EXISTE"));
                ad.DeleteFactura("AD-F");
                ad.GuardarCambios();
            }
            // The sum is zero only if deleting the factura also removed its gastos and honorarios.
            Assert.Equal(0, Contar("GastosCuentaYOrden", "AD-F") + Contar("Honorarios", "AD-F") + Contar("Facturas", "AD-F"));
        }

        [Fact]
        public void UpsertReemplazaLosHijosYSinGuardarCambiosNoQuedaNada()
        {
            Guardar(ad => ad.UpsertGastoPrevisto(new GastoPrevisto
            {
                CodigoReferencia = "AD-G", VEP = "V1",
                Items = new List<ItemGastoPrevisto> { new ItemGastoPrevisto { Tipo = "DIE", Importe = 1m }, new ItemGastoPrevisto { Tipo = "HON", Importe = 2m } }
            }));
            // The second save drops VEP and keeps one item, and the reads below expect VEP null
            // and only FLETE, so an upsert overwrites every field and replaces the item list
            // rather than merging.
            Guardar(ad => ad.UpsertGastoPrevisto(new GastoPrevisto { CodigoReferencia = "AD-G", Items = new List<ItemGastoPrevisto> { new ItemGastoPrevisto { Tipo = "FLETE", Importe = 3m } } }));
            // This AccesoDatos is disposed without GuardarCambios, so neither the empty item list
            // nor AD-SIN may remain.
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                ad.UpsertGastoPrevisto(new GastoPrevisto { CodigoReferencia = "AD-G", Items = new List<ItemGastoPrevisto>() });
                ad.InsertEntidad(new Entidad { CodigoReferencia = "AD-SIN" });
            }
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                var g = ad.SelectGastoPrevisto("AD-G");
                Assert.Null(g.VEP);
                Assert.Null(g.Sucursal);
                var item = g.Items.Single();
                // TipoConcepto was never set on save; it comes back derived from the stored type
                // FLETE.
                Assert.Equal(("FLETE", TipoConcepto.GastoCuentaYOrden), (item.Tipo, item.TipoConcepto));
                Assert.Null(ad.SelectEntidad("AD-SIN"));
            }
        }

        [Fact]
        public void GuardarCambiosAbreOtraTransaccionYUnaClaveRepetidaFalla()
        {
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                ad.InsertEntidad(new Entidad { CodigoReferencia = "AD-1" });
                ad.GuardarCambios();
                ad.InsertEntidad(new Entidad { CodigoReferencia = "AD-2" });
                ad.GuardarCambios();
                // After each GuardarCambios the same AccesoDatos keeps working in a new
                // transaction; reusing AD-1 must raise SqlException.
                Assert.Throws<SqlException>(() => ad.InsertEntidad(new Entidad { CodigoReferencia = "AD-1" }));
            }
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                // A fresh connection still sees AD-2, so the second GuardarCambios committed
                // before the failed insert.
                Assert.NotNull(ad.SelectEntidad("AD-2"));
            }
        }

        [Fact]
        public void EntidadSeActualizaYSeBorra()
        {
            Guardar(ad => ad.InsertEntidad(new Entidad { CodigoReferencia = "AD-U", Nombre = "Antes", Telefono = "1" }));
            // The update passes no Telefono and the read expects null, so UpdateEntidad writes
            // every column, not only those set.
            Guardar(ad => ad.UpdateEntidad(new Entidad { CodigoReferencia = "AD-U", Nombre = "Después" }));
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                var e = ad.SelectEntidad("AD-U");
                Assert.Equal(("Después", (string)null), (e.Nombre, e.Telefono));
                Assert.Contains(ad.SelectEntidades(), x => x.CodigoReferencia == "AD-U");
                ad.DeleteEntidad(e);
                ad.GuardarCambios();
                Assert.Null(ad.SelectEntidad("AD-U"));
            }
        }

        [Fact]
        public void TiposDeGastoPorConceptoYMonedas()
        {
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                Assert.All(ad.SelectTiposGravamenes(), t => Assert.Equal(TipoConcepto.Gravamen, t.Tipo));
                Assert.All(ad.SelectTiposHonorarios(), t => Assert.Equal(TipoConcepto.Honorarios, t.Tipo));
                Assert.All(ad.SelectTiposGastosCuentaYOrden(), t => Assert.Equal(TipoConcepto.GastoCuentaYOrden, t.Tipo));
                // The three concept lists together are exactly as long as the full list of expense
                // types.
                Assert.Equal(ad.SelectTiposGastos().Count, ad.SelectTiposGravamenes().Count + ad.SelectTiposHonorarios().Count + ad.SelectTiposGastosCuentaYOrden().Count);
                // Relies on seed data holding USD with a description.
                Assert.Contains(ad.SelectMonedas(), m => m.Codigo == "USD" && m.Descripcion != null);
            }
        }
    }
}
