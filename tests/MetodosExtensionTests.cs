/*
 * Checks that SetValor with null unchecks a DateTimePicker and that GetValor then reports null,
 * while the date itself stays unchanged.
 */
using Alpha.Util.Ale.Winforms;
using System;
using System.Windows.Forms;
using Xunit;

namespace Alpha.ProcesoFacturasJalvavia.Tests
{
    public class MetodosExtensionTests
    {
        [Fact]
        public void SetValorNullDesmarcaYGetValorDevuelveNull()
        {
            // This runs in EnHilo like the form tests, because it creates a control.
            Ui.EnHilo(() =>
            {
                var selector = new DateTimePicker { ShowCheckBox = true };
                selector.SetValor(new DateTime(2026, 5, 31));
                Assert.Equal(new DateTime(2026, 5, 31), selector.GetValor());
                // Null only clears the check: Value keeps the date set before, while GetValor
                // reports null.
                selector.SetValor(null);
                Assert.Null(selector.GetValor());
                Assert.Equal(new DateTime(2026, 5, 31), selector.Value);
            });
        }
    }
}
