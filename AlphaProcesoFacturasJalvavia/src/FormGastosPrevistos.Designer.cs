namespace Alpha.ProcesoFacturasJalvavia
{
    partial class FormGastosPrevistos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtFiltro = new System.Windows.Forms.ToolStripTextBox();
            this.btnCrearGasto = new FontAwesome.Sharp.IconToolStripButton();
            this.btnEditarGasto = new FontAwesome.Sharp.IconToolStripButton();
            this.btnEliminarGasto = new FontAwesome.Sharp.IconToolStripButton();
            this.btnGenerarXML = new FontAwesome.Sharp.IconToolStripButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ColCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColCodigoReferencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLetra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSucursal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.txtFiltro,
            this.btnCrearGasto,
            this.btnEditarGasto,
            this.btnEliminarGasto,
            this.btnGenerarXML});
            this.toolStrip1.Location = new System.Drawing.Point(12, 9);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(824, 31);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(42, 28);
            this.toolStripLabel1.Text = "Buscar";
            // 
            // txtFiltro
            // 
            this.txtFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFiltro.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(200, 31);
            // Mono sizes a ToolStripTextBox to its text; the minimum keeps the width above.
            this.txtFiltro.TextBox.MinimumSize = new System.Drawing.Size(200, 0);
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // btnCrearGasto
            // 
            this.btnCrearGasto.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.btnCrearGasto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCrearGasto.IconChar = FontAwesome.Sharp.IconChar.Plus;
            this.btnCrearGasto.IconColor = System.Drawing.Color.Black;
            this.btnCrearGasto.IconSize = 24;
            this.btnCrearGasto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCrearGasto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCrearGasto.Name = "btnCrearGasto";
            this.btnCrearGasto.Rotation = 0D;
            this.btnCrearGasto.Size = new System.Drawing.Size(97, 28);
            this.btnCrearGasto.Text = "Crear gasto";
            this.btnCrearGasto.Click += new System.EventHandler(this.btnCrearGasto_Click);
            // 
            // btnEditarGasto
            // 
            this.btnEditarGasto.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.btnEditarGasto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditarGasto.IconChar = FontAwesome.Sharp.IconChar.Pen;
            this.btnEditarGasto.IconColor = System.Drawing.Color.Black;
            this.btnEditarGasto.IconSize = 24;
            this.btnEditarGasto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEditarGasto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditarGasto.Name = "btnEditarGasto";
            this.btnEditarGasto.Rotation = 0D;
            this.btnEditarGasto.Size = new System.Drawing.Size(100, 28);
            this.btnEditarGasto.Text = "Editar gasto";
            this.btnEditarGasto.Click += new System.EventHandler(this.btnEditarGasto_Click);
            // 
            // btnEliminarGasto
            // 
            this.btnEliminarGasto.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.btnEliminarGasto.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEliminarGasto.IconChar = FontAwesome.Sharp.IconChar.Trash;
            this.btnEliminarGasto.IconColor = System.Drawing.Color.Black;
            this.btnEliminarGasto.IconSize = 24;
            this.btnEliminarGasto.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEliminarGasto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEliminarGasto.Name = "btnEliminarGasto";
            this.btnEliminarGasto.Rotation = 0D;
            this.btnEliminarGasto.Size = new System.Drawing.Size(109, 28);
            this.btnEliminarGasto.Text = "Eliminar gasto";
            this.btnEliminarGasto.Click += new System.EventHandler(this.btnEliminarGasto_Click);
            // 
            // btnGenerarXML
            // 
            this.btnGenerarXML.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.btnGenerarXML.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerarXML.IconChar = FontAwesome.Sharp.IconChar.FileExport;
            this.btnGenerarXML.IconColor = System.Drawing.Color.Black;
            this.btnGenerarXML.IconSize = 24;
            this.btnGenerarXML.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGenerarXML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGenerarXML.Name = "btnGenerarXML";
            this.btnGenerarXML.Rotation = 0D;
            this.btnGenerarXML.Size = new System.Drawing.Size(104, 28);
            this.btnGenerarXML.Text = "Generar XML";
            this.btnGenerarXML.Click += new System.EventHandler(this.btnGenerarXML_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColCheckbox,
            this.ColCodigoReferencia,
            this.ColLetra,
            this.ColSucursal,
            this.ColNumero});
            this.dataGridView1.Location = new System.Drawing.Point(12, 43);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(824, 290);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            // 
            // ColCheckbox
            // 
            this.ColCheckbox.DataPropertyName = "Habilitado";
            this.ColCheckbox.HeaderText = "";
            this.ColCheckbox.Name = "ColCheckbox";
            // 
            // ColCodigoReferencia
            // 
            this.ColCodigoReferencia.DataPropertyName = "CodigoReferencia";
            this.ColCodigoReferencia.HeaderText = "Codigo Referencia";
            this.ColCodigoReferencia.Name = "ColCodigoReferencia";
            this.ColCodigoReferencia.ReadOnly = true;
            // 
            // ColLetra
            // 
            this.ColLetra.DataPropertyName = "Letra";
            this.ColLetra.HeaderText = "Letra";
            this.ColLetra.Name = "ColLetra";
            this.ColLetra.ReadOnly = true;
            // 
            // ColSucursal
            // 
            this.ColSucursal.DataPropertyName = "Sucursal";
            this.ColSucursal.HeaderText = "Sucursal";
            this.ColSucursal.Name = "ColSucursal";
            this.ColSucursal.ReadOnly = true;
            // 
            // ColNumero
            // 
            this.ColNumero.DataPropertyName = "Numero";
            this.ColNumero.HeaderText = "Numero";
            this.ColNumero.Name = "ColNumero";
            this.ColNumero.ReadOnly = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Archivos XML|*.xml";
            this.saveFileDialog1.Title = "Elija donde guardar el xml de gastos previstos";
            // 
            // FormGastosPrevistos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 345);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormGastosPrevistos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gastos Previstos";
            // Shown, not Load: under Mono a form disabled before it is on screen gives its controls
            // no input once enabled again.
            this.Shown += new System.EventHandler(this.FormGastosPrevistos_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txtFiltro;
        private FontAwesome.Sharp.IconToolStripButton btnCrearGasto;
        private FontAwesome.Sharp.IconToolStripButton btnEditarGasto;
        private FontAwesome.Sharp.IconToolStripButton btnEliminarGasto;
        private System.Windows.Forms.DataGridView dataGridView1;
        private FontAwesome.Sharp.IconToolStripButton btnGenerarXML;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckbox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCodigoReferencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLetra;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSucursal;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNumero;
    }
}
