using System;
using System.Windows.Forms;

namespace Alpha.Util.Ale.Winforms {
    public static class MetodosExtension {
        public static void BeginInvoke(this Control control, Action action) {
            if (control.InvokeRequired) {
                // The action is queued on the control's thread and the call returns without
                // waiting. Off that thread, exceptions from the action are not seen by this
                // caller.
                control.BeginInvoke((Delegate) action);
                return;
            }

            // Already on the interface thread, so the action runs at once, before this method
            // returns.
            action();
        }

        public static CheckState ToCheckState(this bool? value) {
            switch (value) {
                case true:
                    return CheckState.Checked;
                case false:
                    return CheckState.Unchecked;
                default:
                    return CheckState.Indeterminate;
            }
        }

        public static bool? GetBool(this CheckBox checkBox) {
            switch (checkBox.CheckState) {
                case CheckState.Unchecked:
                    return false;

                case CheckState.Checked:
                    return true;

                default:
                    return null;
            }
        }

        public static int? GetInt(this TextBox textBox) {
            int parsed;
            // Empty, non-numeric or out-of-range text yields null rather than an exception.
            if (int.TryParse(textBox.Text, out parsed)) {
                return parsed;
            }

            return null;
        }

        public static decimal? GetDecimal(this TextBox textBox) {
            decimal parsed;
            if (decimal.TryParse(textBox.Text, out parsed)) {
                return parsed;
            }

            return null;
        }

        public static DateTime? GetValor(this DateTimePicker dateTimePicker) {
            if (dateTimePicker.Checked) {
                return dateTimePicker.Value;
            }

            return null;
        }

        public static void SetValor(this DateTimePicker dateTimePicker, DateTime? value) {
            if (value == null) {
                // A null value only unchecks the picker and keeps its previous date.
                dateTimePicker.Checked = false;
                return;
            }

            dateTimePicker.Checked = true;
            dateTimePicker.Value = value.Value;
        }

        public static void PonerIconoDentroDeControl(this ErrorProvider errorProvider, Control control) {
            // Negative padding pulls the icon back over the control: its width plus the border
            // thickness (Bounds width minus client width). A 16-pixel icon on a box with a 4-pixel
            // border gives -20.
            errorProvider.SetIconPadding(control, -1 * (errorProvider.Icon.Width + control.Bounds.Width - control.ClientRectangle.Width));
        }
    }
}
