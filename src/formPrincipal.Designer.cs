namespace DaldeRia
{
    partial class formPrincipal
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
            this.ms_principal = new System.Windows.Forms.MenuStrip();
            this.mi_catalogos = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_contribuyentes = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_cfdis = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_reportes = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_productos = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_graficas = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_ingresos = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_egresos = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_portipo = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_activacion = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_salir = new System.Windows.Forms.ToolStripMenuItem();
            this.ms_principal.SuspendLayout();
            this.SuspendLayout();
            // 
            // ms_principal
            // 
            this.ms_principal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_catalogos,
            this.mi_reportes,
            this.mi_graficas,
            this.mi_activacion,
            this.mi_salir});
            this.ms_principal.Location = new System.Drawing.Point(0, 0);
            this.ms_principal.Name = "ms_principal";
            this.ms_principal.Size = new System.Drawing.Size(800, 24);
            this.ms_principal.TabIndex = 0;
            // 
            // mi_catalogos
            // 
            this.mi_catalogos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_contribuyentes,
            this.mi_cfdis});
            this.mi_catalogos.Name = "mi_catalogos";
            this.mi_catalogos.Text = "&Catálogos";
            // 
            // mi_contribuyentes
            // 
            this.mi_contribuyentes.Name = "mi_contribuyentes";
            this.mi_contribuyentes.Text = "Contribuyentes";
            this.mi_contribuyentes.Click += new System.EventHandler(this.mi_contribuyentes_Click);
            // 
            // mi_cfdis
            // 
            this.mi_cfdis.Name = "mi_cfdis";
            this.mi_cfdis.Text = "CFDIs";
            this.mi_cfdis.Click += new System.EventHandler(this.mi_cfdis_Click);
            // 
            // mi_reportes
            // 
            this.mi_reportes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_productos});
            this.mi_reportes.Name = "mi_reportes";
            this.mi_reportes.Text = "&Reportes";
            // 
            // mi_productos
            // 
            this.mi_productos.Name = "mi_productos";
            this.mi_productos.Text = "Productos más vendidos";
            this.mi_productos.Click += new System.EventHandler(this.mi_productos_Click);
            // 
            // mi_graficas
            // 
            this.mi_graficas.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi_ingresos,
            this.mi_egresos,
            this.mi_portipo});
            this.mi_graficas.Name = "mi_graficas";
            this.mi_graficas.Text = "&Gráficas";
            // 
            // mi_ingresos
            // 
            this.mi_ingresos.Name = "mi_ingresos";
            this.mi_ingresos.Text = "Gráfica de ingresos";
            this.mi_ingresos.Click += new System.EventHandler(this.mi_ingresos_Click);
            // 
            // mi_egresos
            // 
            this.mi_egresos.Name = "mi_egresos";
            this.mi_egresos.Text = "Gráfica de egresos";
            this.mi_egresos.Click += new System.EventHandler(this.mi_egresos_Click);
            // 
            // mi_portipo
            // 
            this.mi_portipo.Name = "mi_portipo";
            this.mi_portipo.Text = "Gráfica por tipo";
            this.mi_portipo.Click += new System.EventHandler(this.mi_portipo_Click);
            // 
            // mi_activacion
            // 
            this.mi_activacion.Name = "mi_activacion";
            this.mi_activacion.Text = "&Activación";
            this.mi_activacion.Click += new System.EventHandler(this.mi_activacion_Click);
            // 
            // mi_salir
            // 
            this.mi_salir.Name = "mi_salir";
            this.mi_salir.Text = "&Salir";
            this.mi_salir.Click += new System.EventHandler(this.mi_salir_Click);
            // 
            // formPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.ms_principal);
            this.MainMenuStrip = this.ms_principal;
            this.Name = "formPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CFDIs";
            this.Load += new System.EventHandler(this.formPrincipal_Load);
            this.ms_principal.ResumeLayout(false);
            this.ms_principal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip ms_principal;
        private System.Windows.Forms.ToolStripMenuItem mi_catalogos;
        private System.Windows.Forms.ToolStripMenuItem mi_contribuyentes;
        private System.Windows.Forms.ToolStripMenuItem mi_cfdis;
        private System.Windows.Forms.ToolStripMenuItem mi_reportes;
        private System.Windows.Forms.ToolStripMenuItem mi_productos;
        private System.Windows.Forms.ToolStripMenuItem mi_graficas;
        private System.Windows.Forms.ToolStripMenuItem mi_ingresos;
        private System.Windows.Forms.ToolStripMenuItem mi_egresos;
        private System.Windows.Forms.ToolStripMenuItem mi_portipo;
        private System.Windows.Forms.ToolStripMenuItem mi_activacion;
        private System.Windows.Forms.ToolStripMenuItem mi_salir;
    }
}
