using System.Drawing;
using System.Windows.Forms;

namespace Alpha.ControlesPersonalisados
{
    /// <summary>
    /// A message box whose detail sits in a read-only text box, so it can be read whole and copied.
    /// </summary>
    public class MessageBoxConTextbox : Form
    {
        private MessageBoxConTextbox(string mensaje, string detalle, string titulo, MessageBoxIcon icono)
        {
            Text = titulo;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(460, 250);
            Icon imagen = Imagen(icono);
            if (imagen != null)
            {
                Controls.Add(new PictureBox { Image = imagen.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
            }
            Controls.Add(new Label { Text = mensaje, Location = new Point(56, 12), Size = new Size(392, 45) });
            Controls.Add(new TextBox { Text = detalle, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 62), Size = new Size(436, 140) });
            Button aceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK, Location = new Point(373, 214), Size = new Size(75, 25) };
            Controls.Add(aceptar);
            AcceptButton = aceptar;
        }

        public static void Mostrar(string mensaje, string detalle, string titulo, MessageBoxIcon icono)
        {
            using (MessageBoxConTextbox dialogo = new MessageBoxConTextbox(mensaje, detalle, titulo, icono))
            {
                dialogo.ShowDialog();
            }
        }

        private static Icon Imagen(MessageBoxIcon icono)
        {
            switch (icono)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                default:
                    return null;
            }
        }
    }
}
