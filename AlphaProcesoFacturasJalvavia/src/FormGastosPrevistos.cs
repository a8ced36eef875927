/*
 * Shows the planned expenses read from the database in a grid with a filter box, where the
 * checkbox column acts as the selection for the edit, delete and XML export buttons. CargarGastos
 * reloads the whole list into the shared gastos view after every create, edit or delete, and keeps
 * the form disabled behind a progress dialog while it reads. Ticking one row's box unticks the
 * others, and each button proceeds only when exactly one item is ticked. Double-clicking a row
 * opens the edit form for the highlighted row, whether or not its box is ticked.
 */
using Alpha.ControlesPersonalisados;
using Alpha.ProcesoFacturasJalvavia.DA;
using Alpha.Util.Ale.Winforms;
using Equin.ApplicationFramework;
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Alpha.ProcesoFacturasJalvavia
{
    public partial class FormGastosPrevistos : Form
    {
        /// <summary>
        /// Null until CargarGastos assigns it on the worker thread; every handler and the grid's
        /// data source read from this view.
        /// </summary>
        private BindingListView<GastoPrevisto> gastos = null;

        public FormGastosPrevistos()
        {
            InitializeComponent();
            // Columns are defined in the designer through DataPropertyName; without this the grid
            // would also add a column for every public property of the bound items.
            dataGridView1.AutoGenerateColumns = false;
            Text = Text + " - " + Program.NombreAplicacion;
        }

        private void FormGastosPrevistos_Shown(object sender, EventArgs e)
        {
            CargarGastos();
        }

        /// <summary>
        /// Declared async void, so callers such as the button handlers return before the reload
        /// finishes; the form stays disabled until the continuation runs.
        /// </summary>
        private async void CargarGastos()
        {
            ProgressDialog dialog = new ProgressDialog("Espere mientras se carga la base de datos...", FormStartPosition.CenterScreen);
            dialog.SetIndeterminado(true);
            Enabled = false;
            dialog.Show(this);
            try
            {
                // The database read runs off the UI thread so the progress dialog keeps painting.
                // A failed load is rethrown by the continuation, after the dialog closes, and
                // reported by the catch below.
                await Task.Factory.StartNew(() =>
                {
                    using (AccesoDatos ad = new AccesoDatos(Program.ConnectionString))
                    {
                        // The grid may only be touched on the UI thread, so binding is posted with
                        // BeginInvoke while the list itself is built on the worker thread.
                        gastos = new BindingListView<GastoPrevisto>(ad.SelectGastosPrevistos());
                        this.BeginInvoke(() =>
                        {
                            dataGridView1.DataSource = gastos;
                            // Reapplies the current search after each reload; with "AB" typed,
                            // only codes starting with "AB" stay visible once the new list is
                            // bound.
                            if (!string.IsNullOrWhiteSpace(txtFiltro.Text))
                            {
                                gastos.ApplyFilter(f => f.CodigoReferencia.StartsWith(txtFiltro.Text.Trim()));
                            }
                        });
                    }
                }).ContinueWith(t =>
                {
                    dialog.Close();
                    // Runs before the rethrow, so the form is enabled again even when the load
                    // failed.
                    Enabled = true;
                    Select();
                    t.GetAwaiter().GetResult();
                }, System.Threading.CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (Exception ex)
            {
                Program.Log.Fatal("Error al cargar gastos previstos", ex);
                MessageBoxConTextbox.Mostrar("No se pudo cargar los gastos previstos desde la base de datos. Verifique que se pueda conectar a la base de datos", ex.Message, "Error", MessageBoxIcon.Error);
                // Any load failure closes the application, including the reload that follows an
                // edit, delete or create.
                Application.Exit();
            }
        }

        /// <summary>
        /// The text is trimmed and matched as a prefix of the reference code: typing " 12 " keeps
        /// codes starting with "12", and whitespace alone removes the filter.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtFiltro.Text))
            {
                gastos.RemoveFilter();
            }
            else
            {
                gastos.ApplyFilter(f => f.CodigoReferencia.StartsWith(txtFiltro.Text.Trim()));
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row. Only a tick clears the other boxes; unticking a box
            // leaves the rest as they are, so the boxes behave like a single choice.
            if (dataGridView1.Columns[e.ColumnIndex].Name == ColCheckbox.Name && e.RowIndex != -1)
            {
                // The grid is bound to the BindingListView, so each row's item is an ObjectView
                // wrapper and the expense itself is in its Object property.
                ObjectView<GastoPrevisto> vista = (ObjectView<GastoPrevisto>)dataGridView1.Rows[e.RowIndex].DataBoundItem;
                if (vista.Object.Habilitado)
                {
                    foreach (var gasto in gastos.Where(g => g.Habilitado))
                    {
                        if (gasto != vista.Object)
                        {
                            gasto.Habilitado = false;
                        }
                    }
                }
            }
        }

        private void btnEditarGasto_Click(object sender, EventArgs e)
        {
            // The same rule as delete and XML export: zero or several ticked items only produce a
            // warning.
            var seleccionados = gastos.Where(f => f.Habilitado).ToList();
            if (seleccionados.Count == 0)
            {
                MessageBox.Show("Debe seleccionar un gasto previsto para modificarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (seleccionados.Count > 1)
            {
                MessageBox.Show("Debe seleccionar solamente un gasto previsto para modificarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The list is reloaded once the call returns, so changes saved by the edit form appear
            // in the grid.
            FormCrearEditarGastoPrevisto.Mostrar(seleccionados.First().CodigoReferencia);
            CargarGastos();
        }

        private void btnEliminarGasto_Click(object sender, EventArgs e)
        {
            var seleccionados = gastos.Where(f => f.Habilitado).ToList();
            if (seleccionados.Count == 0)
            {
                MessageBox.Show("Debe seleccionar un gasto previsto para eliminarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (seleccionados.Count > 1)
            {
                MessageBox.Show("Debe seleccionar solamente un gasto previsto para eliminarla", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("¿Está seguro que desea eliminar el gasto previsto " + seleccionados[0].CodigoReferencia + "?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    using (AccesoDatos ad = new AccesoDatos(Program.ConnectionString))
                    {
                        ad.DeleteGastoPrevisto(seleccionados.First().CodigoReferencia);
                        ad.GuardarCambios();
                    }
                }
                catch (Exception ex)
                {
                    Program.Log.Error("Error al eliminar gasto previsto", ex);
                    MessageBoxConTextbox.Mostrar("Error al eliminar gasto previsto", ex.Message, "Error", MessageBoxIcon.Error);
                }
                // Reloads whether the delete succeeded or failed, so the grid shows what the
                // database holds either way.
                CargarGastos();
            }
        }

        /// <summary>
        /// Commits a ticked box at once, so CellValueChanged fires on the click instead of when the
        /// cell loses focus.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridView1.IsCurrentCellDirty)
            {
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mono's grid never raises CurrentCellDirtyStateChanged for a checkbox cell, so the
            // click on the box commits the tick itself; the other columns are read-only.
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void GenerarXML(string codigoReferencia)
        {
            // A "/" cannot appear in a file name, so a code like "A/12" becomes "A-12", followed
            // by a 14-digit timestamp down to the second.
            saveFileDialog1.FileName = "AR_B2S_DORSAZA_LAT_GTOS_PREV_" + codigoReferencia.Replace("/", "-") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xml";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                using (AccesoDatos ad = new AccesoDatos(Program.ConnectionString))
                {
                    // The expense is read again from the database, so the XML reflects the stored
                    // record rather than the grid row.
                    GastoPrevisto gp = ad.SelectGastoPrevisto(codigoReferencia);
                    XML.GenerarXmlGastosPrevistos(saveFileDialog1.FileName, gp);
                    MessageBox.Show("Se ha generado el xml exitosamente", "Todo OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void btnGenerarXML_Click(object sender, EventArgs e)
        {
            var seleccionados = gastos.Where(f => f.Habilitado).ToList();
            if (seleccionados.Count == 0)
            {
                MessageBox.Show("Debe seleccionar un gasto previsto para generar un xml", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (seleccionados.Count > 1)
            {
                MessageBox.Show("Debe seleccionar solamente un gasto previsto para generar un xml", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Failures in reading or writing reach the catch below, and the success message
                // appears only when the XML generation call returned normally.
                GenerarXML(seleccionados.First().CodigoReferencia);
            }
            catch (Exception ex)
            {
                Program.Log.Error("Error al generar xml de gastos previstos", ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al generar el xml", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }

        private void btnCrearGasto_Click(object sender, EventArgs e)
        {
            // An empty code opens the form to create a new expense instead of editing one.
            FormCrearEditarGastoPrevisto.Mostrar("");
            CargarGastos();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts on the highlighted row, not on the ticked boxes, so a double-click edits the
            // row under the selection.
            if (dataGridView1.SelectedRows.Count == 0)
            {
                return;
            }
            var vista = (ObjectView<GastoPrevisto>)dataGridView1.SelectedRows[0].DataBoundItem;
            FormCrearEditarGastoPrevisto.Mostrar(vista.Object.CodigoReferencia);
            CargarGastos();
        }
    }
}
