/*
 * Entry point: configures log4net from the application configuration, shows FormGastosPrevistos
 * and runs the message loop on FormFacturas, so closing FormFacturas ends the application.
 */
using log4net;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Alpha.ProcesoFacturasJalvavia
{
    static class Program
    {
        public const string NombreAplicacion = "Proceso Facturas Jalvavia";

        public static readonly string ConnectionString = ConfigurationManager.ConnectionStrings["Jalvavia"].ConnectionString;

        public static readonly ILog Log = LogManager.GetLogger(typeof(Program));

        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new FormGastosPrevistos().Show();
            Application.Run(new FormFacturas());
        }
    }
}
