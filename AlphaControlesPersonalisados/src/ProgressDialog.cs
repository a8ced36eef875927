using System.Drawing;
using System.Windows.Forms;

namespace Alpha.ControlesPersonalisados
{
    /// <summary>
    /// Small window that shows a message over a progress bar while work runs elsewhere.
    /// </summary>
    public class ProgressDialog : Form
    {
        private readonly ProgressBar progressBar = new ProgressBar { Location = new Point(12, 40), Size = new Size(360, 23) };

        public ProgressDialog(string mensaje, FormStartPosition posicion)
        {
            Text = "";
            StartPosition = posicion;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(384, 75);
            Controls.Add(new Label { Text = mensaje, Location = new Point(12, 12), Size = new Size(360, 20) });
            Controls.Add(progressBar);
        }

        /// <summary>
        /// An indeterminate bar runs as a marquee, since the length of the work is not known.
        /// </summary>
        public void SetIndeterminado(bool indeterminado)
        {
            progressBar.Style = indeterminado ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
        }
    }
}
