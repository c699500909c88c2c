namespace DaldeRia
{
    partial class formCatalogoCFDIs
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

        #region Código generado por el diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.dgv_cfdis = new System.Windows.Forms.DataGridView();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.b_exportar = new System.Windows.Forms.Button();
            this.b_imprimir = new System.Windows.Forms.Button();
            this.pd_cfdi = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_cfdis)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_cfdis
            // 
            this.dgv_cfdis.AllowUserToAddRows = false;
            this.dgv_cfdis.AllowUserToDeleteRows = false;
            this.dgv_cfdis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_cfdis.Location = new System.Drawing.Point(13, 13);
            this.dgv_cfdis.MultiSelect = false;
            this.dgv_cfdis.Name = "dgv_cfdis";
            this.dgv_cfdis.ReadOnly = true;
            this.dgv_cfdis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_cfdis.Size = new System.Drawing.Size(781, 392);
            this.dgv_cfdis.TabIndex = 0;
            // 
            // b_agregar
            // 
            this.b_agregar.Location = new System.Drawing.Point(13, 412);
            this.b_agregar.Name = "b_agregar";
            this.b_agregar.Size = new System.Drawing.Size(75, 23);
            this.b_agregar.TabIndex = 1;
            this.b_agregar.Text = "Agregar";
            this.b_agregar.UseVisualStyleBackColor = true;
            this.b_agregar.Click += new System.EventHandler(this.b_agregar_Click);
            // 
            // b_exportar
            // 
            this.b_exportar.Location = new System.Drawing.Point(94, 412);
            this.b_exportar.Name = "b_exportar";
            this.b_exportar.Size = new System.Drawing.Size(75, 23);
            this.b_exportar.TabIndex = 2;
            this.b_exportar.Text = "Exportar";
            this.b_exportar.UseVisualStyleBackColor = true;
            this.b_exportar.Click += new System.EventHandler(this.b_exportar_Click);
            // 
            // b_imprimir
            // 
            this.b_imprimir.Location = new System.Drawing.Point(175, 412);
            this.b_imprimir.Name = "b_imprimir";
            this.b_imprimir.Size = new System.Drawing.Size(75, 23);
            this.b_imprimir.TabIndex = 3;
            this.b_imprimir.Text = "Imprimir";
            this.b_imprimir.UseVisualStyleBackColor = true;
            this.b_imprimir.Click += new System.EventHandler(this.b_imprimir_Click);
            // 
            // pd_cfdi
            // 
            this.pd_cfdi.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_cfdi_PrintPage);
            // 
            // b_salir
            // 
            this.b_salir.Location = new System.Drawing.Point(719, 412);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(75, 23);
            this.b_salir.TabIndex = 4;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formCatalogoCFDIs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(806, 442);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_imprimir);
            this.Controls.Add(this.b_exportar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.dgv_cfdis);
            this.Name = "formCatalogoCFDIs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catálogo de CFDIs";
            this.Load += new System.EventHandler(this.formCatalogoCFDIs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_cfdis)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv_cfdis;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.Button b_exportar;
        private System.Windows.Forms.Button b_imprimir;
        private System.Drawing.Printing.PrintDocument pd_cfdi;
    }
}
