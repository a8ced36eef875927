using Alpha.ProcesoFacturasJalvavia.DA;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Alpha.ProcesoFacturasJalvavia.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in of stubs/SqlServer on a new database for the tests.
    /// </summary>
    public class ServidorSql : IDisposable
    {
        public static readonly string Cadena = ConfigurationManager.ConnectionStrings["Jalvavia"].ConnectionString;
        readonly string archivo = Path.Combine(Path.GetTempPath(), "pruebas-" + Guid.NewGuid() + ".db");
        Process proceso;

        public ServidorSql()
        {
            var programa = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/SqlServer/bin/SqlServer.dll");
            proceso = Process.Start(new ProcessStartInfo("dotnet", $"\"{programa}\" 14330 \"{archivo}\"") { UseShellExecute = false });
            for (var fin = DateTime.Now.AddSeconds(30); ; Thread.Sleep(100))
            {
                try { new TcpClient("127.0.0.1", 14330).Close(); return; }
                catch (SocketException) { Assert.True(DateTime.Now < fin && !proceso.HasExited, "El servidor SQL no arrancó"); }
            }
        }

        public void Dispose()
        {
            proceso.Kill();
            proceso.WaitForExit();
            SqlConnection.ClearAllPools();
        }
    }

    [CollectionDefinition("BaseDeDatos")]
    public class BaseDeDatos : ICollectionFixture<ServidorSql> { }

    static class Ui
    {
        static readonly Control interfaz = IniciarInterfaz();
        static readonly List<System.Windows.Forms.Timer> relojes = new List<System.Windows.Forms.Timer>();

        /// <summary>
        /// One interface thread with its message loop for every test, as the program has: under
        /// Mono a second thread's windows get no messages.
        /// </summary>
        static Control IniciarInterfaz()
        {
            Control control = null;
            var listo = new ManualResetEvent(false);
            var hilo = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                listo.Set();
                // A failed load ends the message loop with Application.Exit; the next test gets a new one.
                while (true) Application.Run();
            }) { IsBackground = true };
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            listo.WaitOne();
            return control;
        }

        /// <summary>
        /// Runs the body on the interface thread.
        /// </summary>
        public static void EnHilo(Action cuerpo)
        {
            Exception error = null;
            interfaz.Invoke((Action)(() =>
            {
                try { cuerpo(); }
                catch (Exception e) { error = e; }
                // A responder left with answers it didn't give must not answer the next test.
                relojes.ForEach(r => r.Dispose());
                relojes.Clear();
            }));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Pumps the window messages until the condition holds.
        /// </summary>
        public static void Esperar(Func<bool> condicion)
        {
            for (var fin = DateTime.Now.AddSeconds(30); !condicion(); Thread.Sleep(20))
            {
                Assert.True(DateTime.Now < fin, "Tiempo agotado");
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Answers each modal window that opens with the next action, as a user would; the list
        /// returned holds the windows answered.
        /// </summary>
        public static List<Form> Responder(params Action<Form>[] acciones)
        {
            var respondidos = new List<Form>();
            // Answered and still on screen, or there before; a dialog shown again (the same window)
            // is answered again.
            var enPantalla = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var reloj = new System.Windows.Forms.Timer { Interval = 100 };
            reloj.Tick += (s, e) =>
            {
                var modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !enPantalla.Contains(f));
                if (modal == null) return;
                if (!respondidos.Contains(modal)) modal.VisibleChanged += (o, a) => { if (!modal.Visible) enPantalla.Remove(modal); };
                enPantalla.Add(modal);
                respondidos.Add(modal);
                if (respondidos.Count == acciones.Length) reloj.Stop();
                acciones[respondidos.Count - 1](modal);
            };
            reloj.Start();
            relojes.Add(reloj);
            return respondidos;
        }

        public static void Aceptar(Form dialogo) { ((Button)dialogo.AcceptButton).PerformClick(); }

        public static void Si(Form dialogo) { dialogo.DialogResult = DialogResult.Yes; }

        public static void Cerrar(Form dialogo) { dialogo.Close(); }

        public static T Campo<T>(object objeto, string nombre) =>
            (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);

        public static void Clic(object form, string boton) { Campo<ToolStripItem>(form, boton).PerformClick(); }

        public static DataGridView Grilla(Form form) => Campo<DataGridView>(form, "dataGridView1");

        public static List<string> Codigos(Form form) =>
            Grilla(form).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ColCodigoReferencia"].Value).ToList();

        /// <summary>
        /// Shows the list window and waits until it has loaded, with the given code if one is given.
        /// </summary>
        public static void Mostrar(Form lista, string codigo = null)
        {
            lista.Show();
            Esperar(() => lista.Enabled && Grilla(lista).DataSource != null && (codigo == null || Codigos(lista).Contains(codigo)));
        }

        static DataGridViewRow Fila(Form lista, string codigo) =>
            Grilla(lista).Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["ColCodigoReferencia"].Value == codigo);

        /// <summary>Makes the row's check box current and clicks it, as a user does.</summary>
        public static void Marcar(Form lista, string codigo)
        {
            var grilla = Grilla(lista);
            var fila = Fila(lista, codigo).Index;
            grilla.CurrentCell = grilla[0, fila];
            var caja = grilla.GetCellDisplayRectangle(0, fila, false);
            foreach (var m in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                Llamar(grilla, m, new MouseEventArgs(MouseButtons.Left, 1, caja.X + caja.Width / 2, caja.Y + caja.Height / 2, 0));
        }

        /// <summary>
        /// Selects the row and raises the grid's CellDoubleClick on it, as a double-click does.
        /// </summary>
        public static void DobleClic(Form lista, string codigo)
        {
            var fila = Fila(lista, codigo);
            fila.Selected = true;
            Llamar(Grilla(lista), "OnCellDoubleClick", new DataGridViewCellEventArgs(1, fila.Index));
        }

        /// <summary>
        /// Makes the cell current and edits it, as a Tab or a click does, raises CellClick and picks the text in the menu.
        /// </summary>
        public static void Elegir(DataGridView grilla, int columna, int fila, string texto)
        {
            grilla.CurrentCell = grilla[columna, fila];
            grilla.BeginEdit(true);
            Llamar(grilla, "OnCellClick", new DataGridViewCellEventArgs(columna, fila));
            ((List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
                .Select(m => m.Target as ContextMenuStrip).Single(m => m?.Visible == true).Items.Cast<ToolStripItem>().Single(i => i.Text == texto).PerformClick();
        }

        static void Llamar(DataGridView grilla, string metodo, EventArgs e) =>
            typeof(DataGridView).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grilla, new object[] { e });

        public static void Guardar(Action<AccesoDatos> accion)
        {
            using (var ad = new AccesoDatos(ServidorSql.Cadena))
            {
                accion(ad);
                ad.GuardarCambios();
            }
        }
    }
}
