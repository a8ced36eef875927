using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alpha.Util.Ale.Winforms {
    public static class MetodosExtension {
        public static void BeginInvoke(this Control control, Action action) {
            if (control.InvokeRequired) {
                // The action is queued on the control's thread and the call returns without
                // waiting. Off that thread, exceptions from the action are not seen by this
                // caller.
                control.BeginInvoke(action);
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

        public static void OfrecerOpcionesAlHacerClic(this DataGridView grilla) {
            // Under Mono a combo-box cell opens no list of its own, so a click on one offers the
            // column's items in a menu, showing DisplayMember and setting ValueMember. Such a cell
            // never begins editing: Mono's editing control would write its own text over the value.
            // A pick on the empty row kept for adding first adds a row in its place, as a combo box
            // does, since a value set there in code leaves it that empty row.
            ContextMenuStrip menu = new ContextMenuStrip();
            grilla.CellBeginEdit += (sender, e) => e.Cancel = grilla.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn;
            grilla.Disposed += (sender, e) => menu.Dispose();
            grilla.CellClick += (sender, e) => {
                DataGridViewComboBoxColumn columna = e.RowIndex < 0 || e.ColumnIndex < 0 ? null : grilla.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
                if (columna == null || columna.DataSource == null) {
                    return;
                }

                menu.Items.Clear();
                foreach (object opcion in (IEnumerable) columna.DataSource) {
                    object valor = opcion.GetType().GetProperty(columna.ValueMember).GetValue(opcion, null);
                    string texto = Convert.ToString(opcion.GetType().GetProperty(columna.DisplayMember).GetValue(opcion, null));
                    menu.Items.Add(texto, null, (o, a) => {
                        if (grilla.Rows[e.RowIndex].IsNewRow) {
                            grilla.Rows.Add();
                        }

                        grilla[e.ColumnIndex, e.RowIndex].Value = valor;
                    });
                }

                Rectangle celda = grilla.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                menu.Show(grilla, new Point(celda.Left, celda.Bottom));
            };
        }

        public static IEnumerable<DataGridViewRow> Filas(this DataGridView grilla) {
            // The rows but the empty one kept for adding.
            return grilla.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow);
        }

        public static bool Validar(this ErrorProvider errorProvider, bool correcto, Control control, string mensaje) {
            // Marks the control when the value is wrong and tells whether it was right.
            if (!correcto) {
                errorProvider.SetError(control, mensaje);
                errorProvider.PonerIconoDentroDeControl(control);
                // Under Mono the icon is a sibling window, drawn over the control only from behind it.
                control.SendToBack();
            }

            return correcto;
        }

        public static void PonerIconoDentroDeControl(this ErrorProvider errorProvider, Control control) {
            // Negative padding pulls the icon back over the control: its width plus the border
            // thickness (Bounds width minus client width). A 16-pixel icon on a box with a 4-pixel
            // border gives -20.
            errorProvider.SetIconPadding(control, -1 * (errorProvider.Icon.Width + control.Bounds.Width - control.ClientRectangle.Width));
        }
    }
}
