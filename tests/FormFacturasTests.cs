/*
 * Drives the invoice list form and its editor end to end against the database. Each test seeds
 * rows through Guardar, opens FormFacturas inside EnHilo, and answers the windows it opens with
 * handlers given to Responder before the click. Where it matters, the test then reads the stored
 * factura back with AccesoDatos once EnHilo returns. Every test uses its own code prefix (LF-,
 * TF-, AV-, CF-, EF-, DF-, XF-) so rows left by other tests do not disturb filters and counts.
 * Designer controls and private fields are reached by name through Campo, so renaming one breaks
 * these tests.
 */
using Alpha.ProcesoFacturasJalvavia.DA;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Alpha.ProcesoFacturasJalvavia.Tests.Ui;

namespace Alpha.ProcesoFacturasJalvavia.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run at the same time, so these tests never touch the
    /// shared database rows concurrently.
    /// </summary>
    [Collection("BaseDeDatos")]
    public class FormFacturasTests
    {
        /// <summary>
        /// Only the code varies between these invoices, and the list and its filter key on the
        /// code.
        /// </summary>
        static Factura Nueva(string codigo) => new Factura { CodigoReferencia = codigo, Letra = "A", Sucursal = 3, Numero = 45 };

        [Fact]
        public void ListaYBuscarPorPrefijoDelCodigo()
        {
            Guardar(ad => { ad.UpsertFactura(Nueva("LF-A1")); ad.UpsertFactura(Nueva("LF-A2")); ad.UpsertFactura(Nueva("LF-B1")); });
            EnHilo(() =>
            {
                using (var form = new FormFacturas())
                {
                    Mostrar(form, "LF-B1");
                    var filtro = Campo<ToolStripTextBox>(form, "txtFiltro");
                    // The surrounding spaces are ignored, so " LF-A " still matches LF-A1 and
                    // LF-A2 but not LF-B1: the filter is a trimmed prefix match on the code.
                    filtro.Text = " LF-A ";
                    Assert.Equal(new[] { "LF-A1", "LF-A2" }, Codigos(form));
                    // The match is case-sensitive, so lower-case "lf-a" finds nothing.
                    filtro.Text = "lf-a";
                    Assert.Empty(Codigos(form));
                    filtro.Text = "";
                    // Clearing the filter lists everything again. Subset only requires the three
                    // seeded codes to be present, because other tests leave their rows in the same
                    // database.
                    Assert.Subset(new HashSet<string>(Codigos(form)), new HashSet<string> { "LF-A1", "LF-A2", "LF-B1" });
                }
            });
        }

        [Fact]
        public void MarcarUnaFilaDesmarcaLasOtrasYEditarAbreLaMarcada()
        {
            Guardar(ad => { ad.UpsertFactura(Nueva("TF-1")); ad.UpsertFactura(Nueva("TF-2")); });
            EnHilo(() =>
            {
                using (var form = new FormFacturas())
                {
                    Mostrar(form, "TF-2");
                    Marcar(form, "TF-1");
                    Marcar(form, "TF-2");
                    // Marking TF-1 and then TF-2 must leave only TF-2 enabled in the form's
                    // facturas data, so the check column acts as a single selection.
                    Assert.Equal(new[] { "TF-2" }, Campo<IEnumerable<Factura>>(form, "facturas").Where(f => f.Habilitado).Select(f => f.CodigoReferencia));
                    // Cerrar closes the editor that Editar opens. The returned collection keeps
                    // that window so its code box can be read afterwards.
                    var editores = Responder(Cerrar);
                    Clic(form, "btnEditarFactura");
                    Assert.Equal("TF-2", Campo<TextBox>(editores.Single(), "txtCodigoReferencia").Text);
                }
            });
        }

        [Fact]
        public void EditarEliminarYGenerarXmlAvisanSinUnaSolaFilaMarcada()
        {
            Guardar(ad => { ad.UpsertFactura(Nueva("AV-1")); ad.UpsertFactura(Nueva("AV-2")); });
            EnHilo(() =>
            {
                using (var form = new FormFacturas())
                {
                    Mostrar(form, "AV-2");
                    // There are four answers for four warnings: nothing is marked for Editar and
                    // GenerarXML, and then two rows are marked for Eliminar and Editar.
                    var avisos = Responder(Cerrar, Cerrar, Cerrar, Cerrar);
                    Clic(form, "btnEditarFactura");
                    Clic(form, "btnGenerarXML");
                    // Both AV rows are marked by setting Habilitado directly on the form's data.
                    // This bypasses the single selection of the grid to produce the more-than-one
                    // case.
                    foreach (var f in Campo<IEnumerable<Factura>>(form, "facturas").Where(f => f.CodigoReferencia.StartsWith("AV-"))) f.Habilitado = true;
                    Clic(form, "btnEliminarFactura");
                    Clic(form, "btnEditarFactura");
                    Assert.Equal(4, avisos.Count);
                    // None of the four windows may be the editor. AV-1 still being listed shows
                    // that Eliminar deleted nothing.
                    Assert.All(avisos, a => Assert.IsNotType<FormCrearEditarFactura>(a));
                    Assert.Contains("AV-1", Codigos(form));
                }
            });
        }

        [Fact]
        public void CrearFacturaConGastosYHonorariosLaGuardaYLaLista()
        {
            // The entity is inserted first so the gastos rows added below have an existing entity
            // code, CF-E, to refer to.
            Guardar(ad => ad.InsertEntidad(new Entidad { CodigoReferencia = "CF-E", Nombre = "Transportes" }));
            EnHilo(() =>
            {
                using (var form = new FormFacturas())
                {
                    Mostrar(form);
                    Responder(editor =>
                    {
                        Campo<TextBox>(editor, "txtCodigoReferencia").Text = "CF-1";
                        Campo<TextBox>(editor, "txtSucursal").Text = "2";
                        Campo<TextBox>(editor, "txtNumero").Text = "77";
                        var gastos = Campo<DataGridView>(editor, "dgvGastos");
                        // The values follow the grid's column order: tipo, importe, moneda, entity
                        // code.
                        gastos.Rows.Add("FLETE", 10m, "ARS", "CF-E");
                        gastos.Rows.Add("DEPOSITO", 20m, "USD", "CF-E");
                        var honorarios = Campo<DataGridView>(editor, "dgvHonorarios");
                        // Choosing a tipo in the first cell of the empty honorarios grid starts a
                        // new row. The grid then holds the edited row plus the blank new row,
                        // hence the count of 2.
                        Elegir(honorarios, 0, 0, "HON");
                        Assert.Equal(2, honorarios.RowCount);
                        // The importe is typed through the editing control, as a user would type
                        // it, rather than set on the cell value.
                        honorarios.CurrentCell = honorarios[1, 0];
                        honorarios.BeginEdit(true);
                        honorarios.EditingControl.Text = "5";
                        // The moneda is picked by its displayed name; the check at the end expects
                        // the stored code ARS.
                        Elegir(honorarios, 2, 0, "Peso argentino");
                        Campo<Button>(editor, "btnGuardar").PerformClick();
                    });
                    Clic(form, "btnCrearFactura");
                    // The test polls until the refreshed list shows the new code.
                    Esperar(() => Codigos(form).Contains("CF-1"));
                }
            });
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                var factura = ad.SelectFactura("CF-1");
                Assert.Equal(77, factura.Numero);
                // Both gastos are stored, and the blank new row of the honorarios grid is not
                // saved as a second honorario.
                Assert.Equal(2, factura.Gastos.Count);
                var h = factura.Honorarios.Single();
                Assert.Equal(("HON", 5m, "ARS"), (h.Tipo, h.Importe, h.CodigoMoneda));
            }
        }

        [Fact]
        public void DobleClicAbreLaFacturaConSusValoresYGuardaElCambio()
        {
            // Every field the editor shows gets a value, so the assertions in the handler can
            // check that each one is loaded.
            Guardar(ad => ad.UpsertFactura(new Factura
            {
                CodigoReferencia = "EF-1", Letra = "B", Sucursal = 4, Numero = 9, CAE = "123", VencimientoCAE = new DateTime(2026, 5, 31),
                Honorarios = new List<Honorarios> { new Honorarios { Tipo = "HON", Importe = 7.5m, CodigoMoneda = "USD" } }
            }));
            EnHilo(() =>
            {
                using (var form = new FormFacturas())
                {
                    Mostrar(form, "EF-1");
                    Responder(editor =>
                    {
                        // An existing invoice opens with its code read-only, since the code is
                        // what the save and the later SelectFactura look it up by.
                        Assert.True(Campo<TextBox>(editor, "txtCodigoReferencia").ReadOnly);
                        Assert.Equal("4", Campo<TextBox>(editor, "txtSucursal").Text);
                        Assert.Equal(new DateTime(2026, 5, 31), Campo<DateTimePicker>(editor, "dtpVencimientoCAE").Value);
                        Assert.Equal(7.5m, Campo<DataGridView>(editor, "dgvHonorarios").Rows[0].Cells[1].Value);
                        Campo<TextBox>(editor, "txtCAE").Text = "456";
                        Campo<Button>(editor, "btnGuardar").PerformClick();
                    });
                    DobleClic(form, "EF-1");
                    // Waits until the list form is enabled again after the editor closes.
                    Esperar(() => form.Enabled);
                }
            });
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                var factura = ad.SelectFactura("EF-1");
                Assert.Equal("456", factura.CAE);
                // Saving rewrites the honorarios without duplicating the one that was loaded.
                Assert.Single(factura.Honorarios);
            }
        }

        [Fact]
        public void GuardarSinCodigoOConLetraEnLaSucursalMarcaLosCamposYNoGuarda()
        {
            EnHilo(() =>
            {
                // An empty code opens the editor with no invoice loaded.
                using (var editor = new FormCrearEditarFactura(""))
                {
                    editor.Show();
                    // "1a" is not a whole number, so sucursal must be flagged. Número "5" is valid
                    // and must stay clear.
                    Campo<TextBox>(editor, "txtSucursal").Text = "1a";
                    Campo<TextBox>(editor, "txtNumero").Text = "5";
                    Campo<Button>(editor, "btnGuardar").PerformClick();
                    var errores = Campo<ErrorProvider>(editor, "errorProvider1");
                    Assert.NotEqual("", errores.GetError(Campo<TextBox>(editor, "txtCodigoReferencia")));
                    Assert.NotEqual("", errores.GetError(Campo<TextBox>(editor, "txtSucursal")));
                    Assert.Equal("", errores.GetError(Campo<TextBox>(editor, "txtNumero")));
                    // The editor stays open because validation failed.
                    Assert.True(editor.Visible);
                }
            });
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                // No invoice with an empty code reached the database.
                Assert.Null(ad.SelectFactura(""));
            }
        }

        [Fact]
        public void EliminarPreguntaYBorraLaFacturaConSusHijos()
        {
            Guardar(ad => ad.UpsertFactura(new Factura
            {
                CodigoReferencia = "DF-1", Sucursal = 1, Numero = 1,
                Honorarios = new List<Honorarios> { new Honorarios { Tipo = "HON", Importe = 1m } }
            }));
            EnHilo(() =>
            {
                using (var form = new FormFacturas())
                {
                    Mostrar(form, "DF-1");
                    Marcar(form, "DF-1");
                    // Si answers the confirmation that is asked before deleting.
                    Responder(Si);
                    Clic(form, "btnEliminarFactura");
                    // Waits until the list is enabled again and has been reloaded without DF-1.
                    Esperar(() => form.Enabled && !Codigos(form).Contains("DF-1"));
                }
            });
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                Assert.Null(ad.SelectFactura("DF-1"));
            }
        }

        [Fact]
        public void GenerarXmlEscribeElArchivoDeGastosYElDeHonorarios()
        {
            Guardar(ad =>
            {
                // Only the entity code is stored on the gasto, so the entity name in the XML must
                // come from this row.
                ad.InsertEntidad(new Entidad { CodigoReferencia = "XF-E", Nombre = "Depósito" });
                ad.UpsertFactura(new Factura
                {
                    CodigoReferencia = "XF/1", Sucursal = 1, Numero = 2,
                    Gastos = new List<GastoCuentaYOrden> { new GastoCuentaYOrden { Tipo = "FLETE", Importe = 3m, CodigoReferenciaEntidad = "XF-E" } },
                    Honorarios = new List<Honorarios> { new Honorarios { Tipo = "HON", Importe = 4m } }
                });
            });
            // A fresh temporary folder keeps this run's files apart, so the file count below is
            // exact.
            var carpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            EnHilo(() =>
            {
                using (var form = new FormFacturas())
                {
                    Mostrar(form, "XF/1");
                    Marcar(form, "XF/1");
                    // The save dialog starts in that folder, so accepting it writes the files
                    // there.
                    Campo<SaveFileDialog>(form, "saveFileDialog1").InitialDirectory = carpeta;
                    // Two accepts cover the gastos and honorarios save dialogs, and a third window
                    // is closed; all three must appear.
                    var dialogos = Responder(Aceptar, Aceptar, Cerrar);
                    Clic(form, "btnGenerarXML");
                    Assert.Equal(3, dialogos.Count);
                }
            });
            // The slash in XF/1 is written as a dash in the file names. Both files share this
            // prefix and differ after it.
            var archivos = Directory.GetFiles(carpeta, "AR_B2S_DORSAZA_LAT_GTOS_REAL_XF-1_*.xml").Select(File.ReadAllText).ToList();
            Assert.Equal(2, archivos.Count);
            Assert.Contains(archivos, x => x.Contains("<entityName>Depósito</entityName>"));
            Assert.Contains(archivos, x => x.Contains("<expenseType>HON</expenseType>"));
        }
    }
}
