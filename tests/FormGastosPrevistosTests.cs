/*
 * Drives the list form for gastos previstos and its editor against the database, in the same way
 * as the invoice tests. Rows are seeded with Guardar, the form runs inside EnHilo, dialogs are
 * answered through Responder, and the stored gasto is read back with AccesoDatos afterwards. These
 * tests also show that an item's concept is derived from its tipo when saved, that blank sucursal
 * and número are stored as null, and that a gravamen is exported with a P tipo and its VEP.
 */
using Alpha.ProcesoFacturasJalvavia.DA;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static Alpha.ProcesoFacturasJalvavia.Tests.Ui;

namespace Alpha.ProcesoFacturasJalvavia.Tests
{
    [Collection("BaseDeDatos")]
    public class FormGastosPrevistosTests
    {
        [Fact]
        public void ListaBuscarYMarcarUnaSolaFilaQueEditarAbre()
        {
            Guardar(ad => { ad.UpsertGastoPrevisto(new GastoPrevisto { CodigoReferencia = "LG-A1" }); ad.UpsertGastoPrevisto(new GastoPrevisto { CodigoReferencia = "LG-A2" }); });
            EnHilo(() =>
            {
                using (var form = new FormGastosPrevistos())
                {
                    Mostrar(form, "LG-A2");
                    // Filtering by the LG-A prefix hides rows left by other tests.
                    Campo<ToolStripTextBox>(form, "txtFiltro").Text = "LG-A";
                    Assert.Equal(new[] { "LG-A1", "LG-A2" }, Codigos(form));
                    Marcar(form, "LG-A1");
                    // Marking LG-A1 and then LG-A2 leaves only LG-A2 marked, so Editar opens that
                    // one.
                    Marcar(form, "LG-A2");
                    var editores = Responder(Cerrar);
                    Clic(form, "btnEditarGasto");
                    Assert.Equal("LG-A2", Campo<TextBox>(editores.Single(), "txtCodigoReferencia").Text);
                }
            });
        }

        [Fact]
        public void CrearGastoConUnGravamenYOtroItemLoGuardaYLoLista()
        {
            EnHilo(() =>
            {
                using (var form = new FormGastosPrevistos())
                {
                    Mostrar(form);
                    Responder(editor =>
                    {
                        Campo<TextBox>(editor, "txtCodigoReferencia").Text = "CG-1";
                        Campo<TextBox>(editor, "txtVEP").Text = "V-1";
                        var items = Campo<DataGridView>(editor, "dgvItems");
                        // Items are entered with tipo, importe and moneda only; no concept is
                        // typed, and the one checked at the end is set when saving.
                        items.Rows.Add("DIE", 1.5m, "ARS");
                        items.Rows.Add("FLETE", 2m, "USD");
                        Campo<Button>(editor, "btnGuardar").PerformClick();
                    });
                    Clic(form, "btnCrearGasto");
                    Esperar(() => Codigos(form).Contains("CG-1"));
                }
            });
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                var gasto = ad.SelectGastoPrevisto("CG-1");
                // Sucursal and número were left blank, so they are stored as null rather than
                // zero.
                Assert.Equal(("V-1", (int?)null, (int?)null), (gasto.VEP, gasto.Sucursal, gasto.Numero));
                // DIE is stored as a Gravamen and FLETE as a GastoCuentaYOrden. Ordering by tipo
                // fixes the order of the comparison.
                Assert.Equal(new[] { "DIE:Gravamen", "FLETE:GastoCuentaYOrden" }, gasto.Items.OrderBy(i => i.Tipo).Select(i => i.Tipo + ":" + i.TipoConcepto));
            }
        }

        [Fact]
        public void DobleClicAbreElGastoYSinCodigoOConLetraEnElNumeroNoGuarda()
        {
            Guardar(ad => ad.UpsertGastoPrevisto(new GastoPrevisto
            {
                CodigoReferencia = "EG-1", Sucursal = 2, VEP = "V",
                Items = new List<ItemGastoPrevisto> { new ItemGastoPrevisto { Tipo = "HON", Importe = 4m, CodigoMoneda = "USD" } }
            }));
            EnHilo(() =>
            {
                using (var form = new FormGastosPrevistos())
                {
                    Mostrar(form, "EG-1");
                    Responder(editor =>
                    {
                        // A null número shows as an empty box, while sucursal shows its digits and
                        // the item importe is a decimal.
                        Assert.Equal(("2", "", 4m), (Campo<TextBox>(editor, "txtSucursal").Text, Campo<TextBox>(editor, "txtNumero").Text, Campo<DataGridView>(editor, "dgvItems").Rows[0].Cells[1].Value));
                        Campo<TextBox>(editor, "txtNumero").Text = "x";
                        Campo<Button>(editor, "btnGuardar").PerformClick();
                        // "x" flags número and the save is refused, so the same editor is still
                        // open for the second attempt.
                        Assert.NotEqual("", Campo<ErrorProvider>(editor, "errorProvider1").GetError(Campo<TextBox>(editor, "txtNumero")));
                        Campo<TextBox>(editor, "txtNumero").Text = "8";
                        // With a valid número, this click saves and closes the editor.
                        Campo<Button>(editor, "btnGuardar").PerformClick();
                    });
                    DobleClic(form, "EG-1");
                    Esperar(() => form.Enabled);
                }
                using (var editor = new FormCrearEditarGastoPrevisto(""))
                {
                    editor.Show();
                    Campo<Button>(editor, "btnGuardar").PerformClick();
                    // A new gasto without a code is refused, with an error on the code box.
                    Assert.NotEqual("", Campo<ErrorProvider>(editor, "errorProvider1").GetError(Campo<TextBox>(editor, "txtCodigoReferencia")));
                }
            });
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                Assert.Equal(8, ad.SelectGastoPrevisto("EG-1").Numero);
            }
        }

        [Fact]
        public void EliminarPreguntaYBorraElGasto()
        {
            // The gasto is seeded with one item, so the deleted row has an item attached.
            Guardar(ad => ad.UpsertGastoPrevisto(new GastoPrevisto { CodigoReferencia = "DG-1", Items = new List<ItemGastoPrevisto> { new ItemGastoPrevisto { Tipo = "DIE" } } }));
            EnHilo(() =>
            {
                using (var form = new FormGastosPrevistos())
                {
                    Mostrar(form, "DG-1");
                    Marcar(form, "DG-1");
                    // Si answers the confirmation asked before deleting.
                    Responder(Si);
                    Clic(form, "btnEliminarGasto");
                    Esperar(() => form.Enabled && !Codigos(form).Contains("DG-1"));
                }
            });
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                Assert.Null(ad.SelectGastoPrevisto("DG-1"));
            }
        }

        [Fact]
        public void GenerarXmlEscribeElGravamenConSuTipoPYElVep()
        {
            Guardar(ad => ad.UpsertGastoPrevisto(new GastoPrevisto
            {
                CodigoReferencia = "XG/1", VEP = "V-7",
                Items = new List<ItemGastoPrevisto> { new ItemGastoPrevisto { Tipo = "TASA", Importe = 9m, CodigoMoneda = "ARS" } }
            }));
            var carpeta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            EnHilo(() =>
            {
                using (var form = new FormGastosPrevistos())
                {
                    Mostrar(form, "XG/1");
                    Marcar(form, "XG/1");
                    Campo<SaveFileDialog>(form, "saveFileDialog1").InitialDirectory = carpeta;
                    // Only one save dialog appears, for the single file, and then one more window
                    // is closed.
                    var dialogos = Responder(Aceptar, Cerrar);
                    Clic(form, "btnGenerarXML");
                    Assert.Equal(2, dialogos.Count);
                }
            });
            // The slash in XG/1 becomes a dash in the file name, and exactly one file must match.
            var item = XDocument.Load(Directory.GetFiles(carpeta, "AR_B2S_DORSAZA_LAT_GTOS_PREV_XG-1_*.xml").Single()).Root.Element("importExpense");
            // TASA is written as the expense type TASP: its last letter becomes P, as for a
            // gravamen. The VEP goes into the flex field.
            Assert.Equal(("TASP", "V-7"), (item.Element("expenseType").Value, item.Element("expenseFlexField").Element("flexFieldValue").Value));
        }
    }
}
