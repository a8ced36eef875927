using Alpha.ControlesPersonalisados;
using Alpha.ProcesoFacturasJalvavia.DA;
using Alpha.Util.Ale.Winforms;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Alpha.ProcesoFacturasJalvavia
{
    public partial class FormCrearEditarFactura : Form
    {
        private readonly string codigoReferencia;

        /// <summary>
        /// An empty reference code opens the editor for a new invoice.
        /// </summary>
        public FormCrearEditarFactura(string codigoReferencia)
        {
            InitializeComponent();
            this.codigoReferencia = codigoReferencia;
            dgvGastos.OfrecerOpcionesAlHacerClic();
            dgvHonorarios.OfrecerOpcionesAlHacerClic();
            Text += " - " + Program.NombreAplicacion;
        }

        /// <summary>
        /// Modal: returns once the invoice is saved or the editor is closed.
        /// </summary>
        public static void Mostrar(string codigoReferencia)
        {
            using (FormCrearEditarFactura form = new FormCrearEditarFactura(codigoReferencia))
            {
                form.ShowDialog();
            }
        }

        private void FormCrearEditarFactura_Load(object sender, EventArgs e)
        {
            try
            {
                using (AccesoDatos ad = new AccesoDatos(Program.ConnectionString))
                {
                    ColTipoGasto.DataSource = ad.SelectTiposGastosCuentaYOrden();
                    ColTipoHonorario.DataSource = ad.SelectTiposHonorarios();
                    ColMonedaGasto.DataSource = ColMonedaHonorario.DataSource = ad.SelectMonedas();
                    ColEntidad.DataSource = ad.SelectEntidades();
                    if (codigoReferencia != "")
                    {
                        Factura factura = ad.SelectFactura(codigoReferencia);
                        txtCodigoReferencia.Text = factura.CodigoReferencia;
                        txtCodigoReferencia.ReadOnly = true;
                        txtLetra.Text = factura.Letra;
                        txtSucursal.Text = factura.Sucursal.ToString();
                        txtNumero.Text = factura.Numero.ToString();
                        txtCAE.Text = factura.CAE;
                        dtpVencimientoCAE.SetValor(factura.VencimientoCAE);
                        foreach (GastoCuentaYOrden gasto in factura.Gastos)
                        {
                            dgvGastos.Rows.Add(gasto.Tipo, gasto.Importe, gasto.CodigoMoneda, gasto.CodigoReferenciaEntidad);
                        }
                        foreach (Honorarios honorario in factura.Honorarios)
                        {
                            dgvHonorarios.Rows.Add(honorario.Tipo, honorario.Importe, honorario.CodigoMoneda);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.Log.Error("Error al cargar factura", ex);
                MessageBoxConTextbox.Mostrar("No se pudo cargar la factura desde la base de datos", ex.Message, "Error", MessageBoxIcon.Error);
                Close();
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            int? sucursal = txtSucursal.GetInt();
            int? numero = txtNumero.GetInt();
            // Non-short-circuit & marks every wrong field at once.
            bool valido = errorProvider1.Validar(!string.IsNullOrWhiteSpace(txtCodigoReferencia.Text), txtCodigoReferencia, "Ingrese el código de referencia")
                & errorProvider1.Validar(sucursal != null, txtSucursal, "Ingrese la sucursal, un número entero")
                & errorProvider1.Validar(numero != null, txtNumero, "Ingrese el número, un número entero");
            if (!valido)
            {
                return;
            }
            Factura factura = new Factura
            {
                CodigoReferencia = txtCodigoReferencia.Text,
                Letra = txtLetra.Text,
                Sucursal = sucursal.Value,
                Numero = numero.Value,
                CAE = txtCAE.Text,
                VencimientoCAE = dtpVencimientoCAE.GetValor(),
                Gastos = dgvGastos.Filas().Select(r => new GastoCuentaYOrden
                {
                    Tipo = (string)r.Cells[ColTipoGasto.Index].Value,
                    Importe = Convert.ToDecimal(r.Cells[ColImporteGasto.Index].Value),
                    CodigoMoneda = (string)r.Cells[ColMonedaGasto.Index].Value,
                    CodigoReferenciaEntidad = (string)r.Cells[ColEntidad.Index].Value
                }).ToList(),
                Honorarios = dgvHonorarios.Filas().Select(r => new Honorarios
                {
                    Tipo = (string)r.Cells[ColTipoHonorario.Index].Value,
                    Importe = Convert.ToDecimal(r.Cells[ColImporteHonorario.Index].Value),
                    CodigoMoneda = (string)r.Cells[ColMonedaHonorario.Index].Value
                }).ToList()
            };
            try
            {
                using (AccesoDatos ad = new AccesoDatos(Program.ConnectionString))
                {
                    ad.UpsertFactura(factura);
                    ad.GuardarCambios();
                }
                Close();
            }
            catch (Exception ex)
            {
                Program.Log.Error("Error al guardar factura", ex);
                MessageBoxConTextbox.Mostrar("Error al guardar factura", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }
    }
}
