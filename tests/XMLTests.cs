/*
 * Calls the XML writers directly on objects built in memory, with no database or forms, and reads
 * each written file back with XDocument. It checks how the document number is composed from
 * sucursal, letra and número, and how gravamen items differ from the others in gastos previstos.
 * It also checks which flex fields a factura's gastos and honorarios carry, and that no honorarios
 * file is written when the list is empty.
 */
using Alpha.ProcesoFacturasJalvavia.DA;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Alpha.ProcesoFacturasJalvavia.Tests
{
    public class XMLTests
    {
        /// <summary>
        /// Each call gives a new file name under the temporary folder, so tests never read each
        /// other's output.
        /// </summary>
        static string Archivo() => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

        [Fact]
        public void GastosPrevistosGravamenConTipoPYVepLosDemasConLaFacturaDeAdelanto()
        {
            var archivo = Archivo();
            XML.GenerarXmlGastosPrevistos(archivo, new GastoPrevisto
            {
                CodigoReferencia = "G1", Letra = "A", Sucursal = 3, Numero = 45, VEP = "V-9",
                Items = new List<ItemGastoPrevisto>
                {
                    new ItemGastoPrevisto { Tipo = "DIEX", Importe = 1.5m, CodigoMoneda = "USD", TipoConcepto = TipoConcepto.Gravamen },
                    new ItemGastoPrevisto { Tipo = "FLETE", Importe = 2m, CodigoMoneda = "ARS", TipoConcepto = TipoConcepto.GastoCuentaYOrden }
                }
            });
            var items = XDocument.Load(archivo).Root.Elements("importExpense").ToList();
            // The gravamen DIEX is written as DIEP, with its last letter turned to P. FLETE is
            // written unchanged.
            Assert.Equal(new[] { "DIEP", "FLETE" }, items.Select(i => i.Element("expenseType").Value));
            // The document number is sucursal padded to 4 digits, then letra, then número padded
            // to 8: 3, A and 45 give 0003A00000045.
            Assert.All(items, i => Assert.Equal("0003A00000045", i.Element("expenseDocumentNumber").Value));
            // A previsto writes its importe as the forecast value and leaves the actual value
            // empty.
            Assert.Equal(new[] { "1.5", "" }, new[] { items[0].Element("expenseForecastValue").Value, items[0].Element("expenseValue").Value });
            // The gravamen item carries a different entity name from the other items.
            Assert.Equal(new[] { "AFIP-DGA_Jalvavia", "Jalvavia" }, items.Select(i => i.Element("entityType").Element("entityName").Value));
            // The gravamen gets its VEP as a flex field, while the other items get
            // FACTURA_ADELANTO with the same document number.
            Assert.Equal(new[] { "VEP:V-9", "FACTURA_ADELANTO:0003A00000045" },
                items.Select(i => i.Element("expenseFlexField").Element("flexFieldName").Value + ":" + i.Element("expenseFlexField").Element("flexFieldValue").Value));
        }

        [Fact]
        public void GastoPrevistoSinLetraSucursalNiNumeroDejaElNumeroVacio()
        {
            var archivo = Archivo();
            XML.GenerarXmlGastosPrevistos(archivo, new GastoPrevisto { CodigoReferencia = "G2", Items = new List<ItemGastoPrevisto> { new ItemGastoPrevisto { Tipo = "HON", TipoConcepto = TipoConcepto.Honorarios } } });
            var item = XDocument.Load(archivo).Root.Element("importExpense");
            // With no letra, sucursal or número, the document number is empty.
            Assert.Equal("", item.Element("expenseDocumentNumber").Value);
            // The flex field still starts with the zero-padded sucursal, 0000.
            Assert.Equal("0000", item.Element("expenseFlexField").Element("flexFieldValue").Value.Substring(0, 4));
        }

        [Fact]
        public void FacturaGastosConSuEntidadYHonorariosConCaeYSinHonorariosNoHayArchivo()
        {
            string gastos = Archivo(), honorarios = Archivo();
            var factura = new Factura
            {
                CodigoReferencia = "F1", Letra = "B", Sucursal = 1, Numero = 7, CAE = "123", VencimientoCAE = new DateTime(2026, 5, 31),
                Gastos = new List<GastoCuentaYOrden> { new GastoCuentaYOrden { Tipo = "FLETE", Importe = 10.25m, CodigoMoneda = "ARS", CodigoReferenciaEntidad = "E1", Entidad = new Entidad { Nombre = "Transportes" } } },
                Honorarios = new List<Honorarios> { new Honorarios { Tipo = "HON", Importe = 5m, CodigoMoneda = "USD" } }
            };
            // A factura writes two files: gastos to the first path and honorarios to the second.
            XML.GenerarXmlsFactura(gastos, honorarios, factura);
            var gasto = XDocument.Load(gastos).Root.Element("importExpense");
            // The gasto writes its entity code and the name of the attached Entidad, and leaves
            // the city empty.
            Assert.Equal(("0001B00000007", "10.25", "E1", "Transportes", ""), (gasto.Element("expenseDocumentNumber").Value, gasto.Element("expenseValue").Value,
                gasto.Element("entityType").Element("entityReferenceCode").Value, gasto.Element("entityType").Element("entityName").Value, gasto.Element("entityType").Element("entityCity").Value));
            var honorario = XDocument.Load(honorarios).Root.Element("importExpense");
            // Honorarios carry the CAE and its due date as two flex fields, with the date written
            // as day/month/year.
            Assert.Equal(new[] { "CAE:123", "VTO_CAE:31/05/2026" }, honorario.Elements("expenseFlexField").Select(x => x.Element("flexFieldName").Value + ":" + x.Element("flexFieldValue").Value));
            factura.Honorarios = new List<Honorarios>();
            var otro = Archivo();
            XML.GenerarXmlsFactura(Archivo(), otro, factura);
            // With an empty honorarios list, no honorarios file is created at all.
            Assert.False(File.Exists(otro));
        }
    }
}
