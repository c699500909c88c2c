namespace DaldeRia
{
    partial class formCatalogoContribuyentes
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
            this.dgv_contribuyentes = new System.Windows.Forms.DataGridView();
            this.b_agregar = new System.Windows.Forms.Button();
            this.b_modificar = new System.Windows.Forms.Button();
            this.b_eliminar = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_contribuyentes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_contribuyentes
            // 
            this.dgv_contribuyentes.AllowUserToAddRows = false;
            this.dgv_contribuyentes.AllowUserToDeleteRows = false;
            this.dgv_contribuyentes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_contribuyentes.Location = new System.Drawing.Point(13, 13);
            this.dgv_contribuyentes.MultiSelect = false;
            this.dgv_contribuyentes.Name = "dgv_contribuyentes";
            this.dgv_contribuyentes.ReadOnly = true;
            this.dgv_contribuyentes.Size = new System.Drawing.Size(681, 392);
            this.dgv_contribuyentes.TabIndex = 0;
            this.dgv_contribuyentes.DoubleClick += new System.EventHandler(this.dgv_contribuyentes_DoubleClick);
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
            // b_modificar
            // 
            this.b_modificar.Location = new System.Drawing.Point(94, 412);
            this.b_modificar.Name = "b_modificar";
            this.b_modificar.Size = new System.Drawing.Size(75, 23);
            this.b_modificar.TabIndex = 2;
            this.b_modificar.Text = "Modificar";
            this.b_modificar.UseVisualStyleBackColor = true;
            this.b_modificar.Click += new System.EventHandler(this.b_modificar_Click);
            // 
            // b_eliminar
            // 
            this.b_eliminar.Location = new System.Drawing.Point(175, 412);
            this.b_eliminar.Name = "b_eliminar";
            this.b_eliminar.Size = new System.Drawing.Size(75, 23);
            this.b_eliminar.TabIndex = 3;
            this.b_eliminar.Text = "Eliminar";
            this.b_eliminar.UseVisualStyleBackColor = true;
            this.b_eliminar.Click += new System.EventHandler(this.b_eliminar_Click);
            // 
            // b_salir
            // 
            this.b_salir.Location = new System.Drawing.Point(619, 412);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(75, 23);
            this.b_salir.TabIndex = 4;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // formCatalogoContribuyentes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(706, 442);
            this.ControlBox = false;
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_eliminar);
            this.Controls.Add(this.b_modificar);
            this.Controls.Add(this.b_agregar);
            this.Controls.Add(this.dgv_contribuyentes);
            this.Name = "formCatalogoContribuyentes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catálogo de contribuyentes";
            this.Load += new System.EventHandler(this.formCatalogoContribuyentes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_contribuyentes)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgv_contribuyentes;
        private System.Windows.Forms.Button b_agregar;
        private System.Windows.Forms.Button b_modificar;
        private System.Windows.Forms.Button b_eliminar;
        private System.Windows.Forms.Button b_salir;
    }
}
