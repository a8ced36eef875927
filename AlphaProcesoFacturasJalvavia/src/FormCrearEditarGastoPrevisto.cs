/*
 * Modal editor for one planned expense. Load uses the reference code stored by the constructor to
 * fill text boxes, a date picker and an item grid. The save button validates the boxes, rebuilds
 * the whole GastoPrevisto from the controls, and writes it with UpsertGastoPrevisto followed by
 * GuardarCambios. An empty code skips loading. Failures are logged and shown in a message box, and
 * a failed load also closes the editor.
 */
using Alpha.ControlesPersonalisados;
using Alpha.ProcesoFacturasJalvavia.DA;
using Alpha.Util.Ale.Winforms;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Alpha.ProcesoFacturasJalvavia
{
    public partial class FormCrearEditarGastoPrevisto : Form
    {
        /// <summary>
        /// Set once by the constructor and read only in Load, which runs after the constructor,
        /// when the form is first shown.
        /// </summary>
        private readonly string codigoReferencia;

        /// <summary>
        /// An empty reference code opens the editor for a new planned expense.
        /// </summary>
        public FormCrearEditarGastoPrevisto(string codigoReferencia)
        {
            InitializeComponent();
            this.codigoReferencia = codigoReferencia;
            dgvItems.OfrecerOpcionesAlHacerClic();
            Text += " - " + Program.NombreAplicacion;
        }

        /// <summary>
        /// Modal: returns once the planned expense is saved or the editor is closed.
        /// </summary>
        public static void Mostrar(string codigoReferencia)
        {
            // ShowDialog does not dispose a form when it closes, so the using block disposes it
            // once the dialog returns.
            using (FormCrearEditarGastoPrevisto form = new FormCrearEditarGastoPrevisto(codigoReferencia))
            {
                form.ShowDialog();
            }
        }

        private void FormCrearEditarGastoPrevisto_Load(object sender, EventArgs e)
        {
            try
            {
                using (AccesoDatos ad = new AccesoDatos(Program.ConnectionString))
                {
                    // Items may be of any concept, so every expense type is offered.
                    ColTipo.DataSource = ad.SelectTiposGastos();
                    ColMoneda.DataSource = ad.SelectMonedas();
                    if (codigoReferencia != "")
                    {
                        GastoPrevisto gasto = ad.SelectGastoPrevisto(codigoReferencia);
                        txtCodigoReferencia.Text = gasto.CodigoReferencia;
                        // Locking the key makes the save's upsert always hit the record that was
                        // loaded, never a new code.
                        txtCodigoReferencia.ReadOnly = true;
                        txtLetra.Text = gasto.Letra;
                        // Nullable ToString gives an empty string for no value, so a null sucursal
                        // shows as an empty box, and the save reads that back as null.
                        txtSucursal.Text = gasto.Sucursal.ToString();
                        txtNumero.Text = gasto.Numero.ToString();
                        txtCAE.Text = gasto.CAE;
                        dtpVencimientoCAE.SetValor(gasto.VencimientoCAE);
                        txtVEP.Text = gasto.VEP;
                        foreach (ItemGastoPrevisto item in gasto.Items)
                        {
                            // Cells go in the column order Tipo, Importe, Moneda, the same columns
                            // the save reads back by index.
                            dgvItems.Rows.Add(item.Tipo, item.Importe, item.CodigoMoneda);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Error al cargar gasto previsto", ex);
                MessageBoxConTextbox.Mostrar("No se pudo cargar el gasto previsto desde la base de datos", ex.Message, "Error", MessageBoxIcon.Error);
                // Closing from Load ends ShowDialog, so Mostrar returns without the editor having
                // been used.
                Close();
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            // Sucursal and número are optional: empty is null, anything else must be a number.
            int? sucursal = txtSucursal.GetInt();
            int? numero = txtNumero.GetInt();
            // The single & evaluates all three checks, so every bad field is marked in one click;
            // with && an empty code would hide a sucursal of "abc".
            bool valido = errorProvider1.Validar(!string.IsNullOrWhiteSpace(txtCodigoReferencia.Text), txtCodigoReferencia, "Ingrese el código de referencia")
                & errorProvider1.Validar(sucursal != null || string.IsNullOrWhiteSpace(txtSucursal.Text), txtSucursal, "La sucursal debe ser un número entero")
                & errorProvider1.Validar(numero != null || string.IsNullOrWhiteSpace(txtNumero.Text), txtNumero, "El número debe ser un número entero");
            if (!valido)
            {
                return;
            }
            GastoPrevisto gasto = new GastoPrevisto
            {
                CodigoReferencia = txtCodigoReferencia.Text,
                Letra = txtLetra.Text,
                Sucursal = sucursal,
                Numero = numero,
                CAE = txtCAE.Text,
                VencimientoCAE = dtpVencimientoCAE.GetValor(),
                VEP = txtVEP.Text,
                Items = dgvItems.Filas().Select(r => new ItemGastoPrevisto
                {
                    Tipo = (string)r.Cells[ColTipo.Index].Value,
                    Importe = Convert.ToDecimal(r.Cells[ColImporte.Index].Value),
                    CodigoMoneda = (string)r.Cells[ColMoneda.Index].Value
                }).ToList()
            };
            try
            {
                using (AccesoDatos ad = new AccesoDatos(Program.ConnectionString))
                {
                    ad.UpsertGastoPrevisto(gasto);
                    // Nothing is kept until GuardarCambios; the tests show that disposing
                    // AccesoDatos without it leaves no rows.
                    ad.GuardarCambios();
                }
                // Closing only after success keeps the editor and its input open when the save
                // fails.
                Close();
            }
            catch (Exception ex)
            {
                Program.Log.Error("Error al guardar gasto previsto", ex);
                MessageBoxConTextbox.Mostrar("Error al guardar gasto previsto", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }
    }
}
