namespace Alpha.ProcesoFacturasJalvavia
{
    partial class FormFacturas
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
            this.btnCrearFactura = new FontAwesome.Sharp.IconToolStripButton();
            this.btnEditarFactura = new FontAwesome.Sharp.IconToolStripButton();
            this.btnEliminarFactura = new FontAwesome.Sharp.IconToolStripButton();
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
            this.btnCrearFactura,
            this.btnEditarFactura,
            this.btnEliminarFactura,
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
            // btnCrearFactura
            // 
            this.btnCrearFactura.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.btnCrearFactura.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCrearFactura.IconChar = FontAwesome.Sharp.IconChar.Plus;
            this.btnCrearFactura.IconColor = System.Drawing.Color.Black;
            this.btnCrearFactura.IconSize = 24;
            this.btnCrearFactura.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCrearFactura.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCrearFactura.Name = "btnCrearFactura";
            this.btnCrearFactura.Rotation = 0D;
            this.btnCrearFactura.Size = new System.Drawing.Size(105, 28);
            this.btnCrearFactura.Text = "Crear factura";
            this.btnCrearFactura.Click += new System.EventHandler(this.btnCrearFactura_Click);
            // 
            // btnEditarFactura
            // 
            this.btnEditarFactura.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.btnEditarFactura.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditarFactura.IconChar = FontAwesome.Sharp.IconChar.PencilAlt;
            this.btnEditarFactura.IconColor = System.Drawing.Color.Black;
            this.btnEditarFactura.IconSize = 24;
            this.btnEditarFactura.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEditarFactura.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditarFactura.Name = "btnEditarFactura";
            this.btnEditarFactura.Rotation = 0D;
            this.btnEditarFactura.Size = new System.Drawing.Size(108, 28);
            this.btnEditarFactura.Text = "Editar factura";
            this.btnEditarFactura.Click += new System.EventHandler(this.btnEditarFactura_Click);
            // 
            // btnEliminarFactura
            // 
            this.btnEliminarFactura.Flip = FontAwesome.Sharp.FlipOrientation.Normal;
            this.btnEliminarFactura.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEliminarFactura.IconChar = FontAwesome.Sharp.IconChar.Trash;
            this.btnEliminarFactura.IconColor = System.Drawing.Color.Black;
            this.btnEliminarFactura.IconSize = 24;
            this.btnEliminarFactura.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEliminarFactura.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEliminarFactura.Name = "btnEliminarFactura";
            this.btnEliminarFactura.Rotation = 0D;
            this.btnEliminarFactura.Size = new System.Drawing.Size(117, 28);
            this.btnEliminarFactura.Text = "Eliminar factura";
            this.btnEliminarFactura.Click += new System.EventHandler(this.btnEliminarFactura_Click);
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
            // 
            // FormFacturas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 345);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormFacturas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facturas";
            // Shown, not Load: under Mono a form disabled before it is on screen gives its controls
            // no input once enabled again.
            this.Shown += new System.EventHandler(this.FormFacturas_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txtFiltro;
        private FontAwesome.Sharp.IconToolStripButton btnCrearFactura;
        private FontAwesome.Sharp.IconToolStripButton btnEditarFactura;
        private FontAwesome.Sharp.IconToolStripButton btnEliminarFactura;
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
