/*
 * Shows the invoices from the database in a grid that can be filtered by reference code. The
 * checkbox column works as a single selection, and the edit, delete and XML buttons act on the one
 * ticked invoice. CargarFacturas reloads the whole list on a worker thread while a progress dialog
 * is shown. It runs when the form first appears and again after each create, edit or delete, so
 * the grid is rebuilt from the database each time. If a load fails, the application exits.
 */
using Alpha.ControlesPersonalisados;
using Alpha.ProcesoFacturasJalvavia.DA;
using Alpha.Util.Ale.Winforms;
using Equin.ApplicationFramework;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Alpha.ProcesoFacturasJalvavia
{
    public partial class FormFacturas : Form
    {
        /// <summary>
        /// View over the loaded invoices that the grid binds to and the filter acts on. It is null
        /// until the first load assigns it; the form stays disabled until then, so the handlers
        /// that read it cannot run earlier.
        /// </summary>
        BindingListView<Factura> facturas;

        public FormFacturas()
        {
            InitializeComponent();
            // The columns are declared in the designer with DataPropertyName. Turning
            // auto-generation off stops the grid from adding a second set of columns for Factura's
            // properties.
            dataGridView1.AutoGenerateColumns = false;
            Text += " - " + Program.NombreAplicacion;
        }

        private void FormFacturas_Shown(object sender, EventArgs e)
        {
            CargarFacturas();
        }

        /// <summary>
        /// Disables the form and shows an indeterminate dialog, then queries on a thread-pool task.
        /// The continuation runs on the UI context, where it closes the dialog and re-enables the
        /// form.
        /// </summary>
        private async void CargarFacturas()
        {
            ProgressDialog dialog = new ProgressDialog("Espere mientras se carga la base de datos...", FormStartPosition.CenterScreen);
            dialog.SetIndeterminado(true);
            Enabled = false;
            dialog.Show(this);
            // The continuation closes the dialog and then rethrows a failed load, so this catch
            // reports it.
            try
            {

                await Task.Factory.StartNew(() =>
                {
                    using (AccesoDatos ad = new AccesoDatos(Program.ConnectionString))
                    {
                        // facturas is assigned on the worker thread. Binding and filtering go
                        // through BeginInvoke because controls may only be touched from the UI
                        // thread.
                        facturas = new BindingListView<Factura>(ad.SelectFacturas());
                        this.BeginInvoke(delegate ()
                        {
                            dataGridView1.DataSource = facturas;
                            // Reapplies the filter the user had typed, so the list stays filtered
                            // after a reload.
                            if (!string.IsNullOrWhiteSpace(txtFiltro.Text))
                            {
                                facturas.ApplyFilter(x => x.CodigoReferencia.StartsWith(txtFiltro.Text.Trim()));
                            }
                        });

                    }
                }).ContinueWith(t =>
                {
                    dialog.Close();
                    Enabled = true;
                    // Gives focus back to the form once the dialog is gone.
                    this.Select();
                    t.GetAwaiter().GetResult();
                }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

            }
            catch (Exception e)
            {
                // A failed load is logged as fatal, and the application exits once the message is
                // dismissed.
                Program.Log.Fatal("Error al cargar facturas", e);
                MessageBoxConTextbox.Mostrar("No se pudo cargar las facturas desde la base de datos. Verifique que se pueda conectar a la base de datos", e.Message, "Error", MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text removes the filter. Otherwise the trimmed text is matched as a
            // prefix: " AB " keeps "AB/12" but not "XAB".
            if (string.IsNullOrWhiteSpace(txtFiltro.Text))
            {
                facturas.RemoveFilter();
            }
            else
            {
                facturas.ApplyFilter(x => x.CodigoReferencia.StartsWith(txtFiltro.Text.Trim()));

            }

        }

        /// <summary>
        /// Keeps at most one invoice ticked. Ticking a box clears every other ticked invoice, and
        /// unticking changes nothing else. RowIndex -1 is the header row, which is skipped.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == ColCheckbox.Name && e.RowIndex != -1)
            {
                var view = (ObjectView<Factura>)dataGridView1.Rows[e.RowIndex].DataBoundItem;
                if (view.Object.Habilitado)
                {
                    foreach (var factura in facturas.Where(f => f.Habilitado))
                    {
                        if (factura != view.Object)
                        {
                            factura.Habilitado = false;
                        }
                    }
                }
            }
        }

        private void btnEditarFactura_Click(object sender, EventArgs e)
        {
            // Exactly one ticked invoice is required; with none or more than one, a warning is
            // shown and nothing else happens.
            List<Factura> facturasSeleccionadas = facturas.Where(f => f.Habilitado).ToList();
            if (facturasSeleccionadas.Count == 0)
            {
                MessageBox.Show("Debe seleccionar un factura para modificarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (facturasSeleccionadas.Count > 1)
            {
                MessageBox.Show("Debe seleccionar solamente un factura para modificarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FormCrearEditarFactura.Mostrar(facturasSeleccionadas.First().CodigoReferencia);
            // Reloads after the edit form returns, so any changes show in the grid.
            CargarFacturas();
        }

        private void btnEliminarFactura_Click(object sender, EventArgs e)
        {
            List<Factura> facturasSeleccionadas = facturas.Where(f => f.Habilitado).ToList();
            if (facturasSeleccionadas.Count == 0)
            {
                MessageBox.Show("Debe seleccionar una factura para eliminarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (facturasSeleccionadas.Count > 1)
            {
                MessageBox.Show("Debe seleccionar solamente una factura para eliminarla", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Deletes only after the user answers Yes.
            if (MessageBox.Show("¿Está seguro que desea eliminar la factura " + facturasSeleccionadas[0].CodigoReferencia + "?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    using (AccesoDatos ad = new AccesoDatos(Program.ConnectionString))
                    {
                        ad.DeleteFactura(facturasSeleccionadas.First().CodigoReferencia);
                        ad.GuardarCambios();
                    }
                }
                catch (Exception ex)
                {
                    Program.Log.Error("Error al eliminar factura", ex);
                    MessageBoxConTextbox.Mostrar("Error al eliminar factura", ex.Message, "Error", MessageBoxIcon.Error);
                }
                // Sits outside the try, so the list is reloaded even when the delete failed.
                CargarFacturas();
            }
        }

        /// <summary>
        /// Committing a dirty cell right away lets a checkbox tick reach CellValueChanged at once,
        /// instead of only when the cell loses focus.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.IsCurrentCellDirty)
            {
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Mono's grid never raises CurrentCellDirtyStateChanged for a checkbox cell, so the click
        /// on the box commits the tick itself; the other columns are read-only.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Loads the full invoice by its reference code. It asks for a save path only for the
        /// sections that have items: the expenses file when there are Gastos, the fees file when
        /// there are Honorarios. Cancelling either dialog returns before anything is written.
        /// </summary>
        private void GenerarXML(string codigoReferencia)
        {
            using (AccesoDatos ad = new AccesoDatos(Program.ConnectionString))
            {
                Factura factura = ad.SelectFactura(codigoReferencia);
                string xmlGastos = "";
                string xmlHonorarios = "";
                DateTime date = DateTime.Now;
                if (factura.Gastos?.Any() == true)
                {

                    // '/' is not allowed in a file name, so it becomes '-': "AB/12" gives
                    // "..._AB-12_<timestamp>.xml".
                    saveFileDialog1.FileName = "AR_B2S_DORSAZA_LAT_GTOS_REAL_" + codigoReferencia.Replace("/", "-") + "_" + date.ToString("yyyyMMddHHmmss") + ".xml";
                    saveFileDialog1.Title = "Elija donde guardar el xml de gastos";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        xmlGastos = saveFileDialog1.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
                if (factura.Honorarios?.Any() == true)
                {
                    // Same prefix as the expenses file, but the timestamp is one second later, so
                    // the two suggested names differ.
                    saveFileDialog1.FileName = "AR_B2S_DORSAZA_LAT_GTOS_REAL_" + codigoReferencia.Replace("/", "-") + "_" + date.AddSeconds(1).ToString("yyyyMMddHHmmss") + ".xml";
                    saveFileDialog1.Title = "Elija donde guardar el xml de honorarios";
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        xmlHonorarios = saveFileDialog1.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
                // A section without items gets an empty path. The success message is shown even
                // when neither section had items and both paths are empty.
                XML.GenerarXmlsFactura(xmlGastos, xmlHonorarios, factura);
                MessageBox.Show("Los xml se generaron correctamente", "Todo OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnGenerarXML_Click(object sender, EventArgs e)
        {
            List<Factura> facturasSeleccionadas = facturas.Where(f => f.Habilitado).ToList();
            if (facturasSeleccionadas.Count == 0)
            {
                MessageBox.Show("Debe seleccionar una factura para generar un xml", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (facturasSeleccionadas.Count > 1)
            {
                MessageBox.Show("Debe seleccionar solamente una factura para generar un xml", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Load or write errors are logged and shown, and the form stays open, unlike a failed
            // list load.
            try
            {
                GenerarXML(facturasSeleccionadas.First().CodigoReferencia);

            }
            catch (Exception ex)
            {
                Program.Log.Error("Error al generar xml de factura", ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al generar los xml", ex.Message, "Error", MessageBoxIcon.Error);
            }

        }


        private void btnCrearFactura_Click(object sender, EventArgs e)
        {
            // An empty reference code opens the form for creating an invoice; the list reloads
            // after it returns.
            FormCrearEditarFactura.Mostrar("");
            CargarFacturas();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores double-clicks on the header and double-clicks when no row is selected.
            // Double-clicking edits the first selected row whatever the checkboxes hold.
            if (e.RowIndex < 0 || dataGridView1.SelectedRows.Count == 0)
            {
                return;
            }
            var row = (ObjectView<Factura>)dataGridView1.SelectedRows[0].DataBoundItem;
            FormCrearEditarFactura.Mostrar(row.Object.CodigoReferencia);
            CargarFacturas();
        }
    }
}
