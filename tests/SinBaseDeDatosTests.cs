/*
 * Opens the invoice list with no database to reach and checks the failure path. The load error
 * must be logged at Fatal level to log4net. The error window must show a message and the exception
 * text, and the form must then close. The AlFinal orderer makes this collection run after all the
 * others.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using static Alpha.ProcesoFacturasJalvavia.Tests.Ui;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Alpha.ProcesoFacturasJalvavia.Tests.AlFinal", "Tests")]

namespace Alpha.ProcesoFacturasJalvavia.Tests
{
    /// <summary>
    /// Runs last, once the SQL Server stand-in of the other tests has stopped: the failed load ends
    /// the program with Application.Exit, and under Mono no window of the process works after it.
    /// </summary>
    [Collection("AlFinal")]
    public class SinBaseDeDatosTests
    {
        [Fact]
        public void SinBaseDeDatosRegistraElErrorLoMuestraYTermina()
        {
            // An in-memory appender captures the logged event so its level and exception can be
            // checked after the window is gone.
            var registro = new log4net.Appender.MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(registro);
            string mensaje = null, detalle = null;
            try
            {
                EnHilo(() =>
                {
                    using (var form = new FormFacturas())
                    {
                        // The error window holds one Label with the message and one TextBox with
                        // the detail. Both are read before Aceptar dismisses it.
                        var dialogos = Responder(error =>
                        {
                            mensaje = error.Controls.OfType<Label>().Single().Text;
                            detalle = error.Controls.OfType<TextBox>().Single().Text;
                            Aceptar(error);
                        });
                        form.Show();
                        // The test waits until the single error window has been answered and the
                        // list form has hidden itself.
                        Esperar(() => dialogos.Count == 1 && !form.Visible);
                    }
                });
            }
            finally
            {
                // log4net is reset even when the test fails, so the memory appender does not stay
                // configured.
                log4net.LogManager.ResetConfiguration();
            }
            // Exactly one event is logged, and its exception message is the detail shown to the
            // user.
            var evento = registro.GetEvents().Single();
            Assert.StartsWith("No se pudo cargar las facturas", mensaje);
            Assert.Equal(log4net.Core.Level.Fatal, evento.Level);
            Assert.Equal(evento.ExceptionObject.Message, detalle);
        }
    }

    public class AlFinal : ITestCollectionOrderer
    {
        /// <summary>
        /// Ordering by a boolean puts false before true, so the other collections keep their
        /// relative order and AlFinal goes last.
        /// </summary>
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> colecciones) =>
            colecciones.OrderBy(c => c.DisplayName == "AlFinal");
    }
}
