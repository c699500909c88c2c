namespace DaldeRia
{
    partial class formReporteProductosMasVendidos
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
            this.t_fecha_inicio = new System.Windows.Forms.TextBox();
            this.t_fecha_fin = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.r_agrupar_clave = new System.Windows.Forms.RadioButton();
            this.r_agrupar_codigo = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.r_importe = new System.Windows.Forms.RadioButton();
            this.r_cantidad = new System.Windows.Forms.RadioButton();
            this.r_codigo = new System.Windows.Forms.RadioButton();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_fecha_inicio
            // 
            this.t_fecha_inicio.Location = new System.Drawing.Point(80, 19);
            this.t_fecha_inicio.Name = "t_fecha_inicio";
            this.t_fecha_inicio.Size = new System.Drawing.Size(100, 20);
            this.t_fecha_inicio.TabIndex = 0;
            this.t_fecha_inicio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_inicio_KeyPress);
            this.t_fecha_inicio.Leave += new System.EventHandler(this.t_fecha_inicio_Leave);
            // 
            // t_fecha_fin
            // 
            this.t_fecha_fin.Location = new System.Drawing.Point(246, 19);
            this.t_fecha_fin.Name = "t_fecha_fin";
            this.t_fecha_fin.Size = new System.Drawing.Size(100, 20);
            this.t_fecha_fin.TabIndex = 1;
            this.t_fecha_fin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fecha_fin_KeyPress);
            this.t_fecha_fin.Leave += new System.EventHandler(this.t_fecha_fin_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "De la fecha";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(186, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "a la fecha";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.r_agrupar_clave);
            this.groupBox1.Controls.Add(this.r_agrupar_codigo);
            this.groupBox1.Location = new System.Drawing.Point(15, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(331, 48);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Agrupar por";
            // 
            // r_agrupar_clave
            // 
            this.r_agrupar_clave.AutoSize = true;
            this.r_agrupar_clave.Location = new System.Drawing.Point(88, 19);
            this.r_agrupar_clave.Name = "r_agrupar_clave";
            this.r_agrupar_clave.Size = new System.Drawing.Size(169, 17);
            this.r_agrupar_clave.TabIndex = 1;
            this.r_agrupar_clave.TabStop = true;
            this.r_agrupar_clave.Text = "Clave producto o servicio SAT";
            this.r_agrupar_clave.UseVisualStyleBackColor = true;
            // 
            // r_agrupar_codigo
            // 
            this.r_agrupar_codigo.AutoSize = true;
            this.r_agrupar_codigo.Location = new System.Drawing.Point(6, 19);
            this.r_agrupar_codigo.Name = "r_agrupar_codigo";
            this.r_agrupar_codigo.Size = new System.Drawing.Size(58, 17);
            this.r_agrupar_codigo.TabIndex = 0;
            this.r_agrupar_codigo.TabStop = true;
            this.r_agrupar_codigo.Text = "Código";
            this.r_agrupar_codigo.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.r_importe);
            this.groupBox2.Controls.Add(this.r_cantidad);
            this.groupBox2.Controls.Add(this.r_codigo);
            this.groupBox2.Location = new System.Drawing.Point(15, 103);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(331, 49);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ordenar por";
            // 
            // r_importe
            // 
            this.r_importe.AutoSize = true;
            this.r_importe.Location = new System.Drawing.Point(219, 19);
            this.r_importe.Name = "r_importe";
            this.r_importe.Size = new System.Drawing.Size(60, 17);
            this.r_importe.TabIndex = 2;
            this.r_importe.TabStop = true;
            this.r_importe.Text = "Importe";
            this.r_importe.UseVisualStyleBackColor = true;
            // 
            // r_cantidad
            // 
            this.r_cantidad.AutoSize = true;
            this.r_cantidad.Location = new System.Drawing.Point(88, 20);
            this.r_cantidad.Name = "r_cantidad";
            this.r_cantidad.Size = new System.Drawing.Size(108, 17);
            this.r_cantidad.TabIndex = 1;
            this.r_cantidad.TabStop = true;
            this.r_cantidad.Text = "Cantidad vendida";
            this.r_cantidad.UseVisualStyleBackColor = true;
            // 
            // r_codigo
            // 
            this.r_codigo.AutoSize = true;
            this.r_codigo.Location = new System.Drawing.Point(7, 20);
            this.r_codigo.Name = "r_codigo";
            this.r_codigo.Size = new System.Drawing.Size(58, 17);
            this.r_codigo.TabIndex = 0;
            this.r_codigo.TabStop = true;
            this.r_codigo.Text = "Código";
            this.r_codigo.UseVisualStyleBackColor = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(80, 159);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 6;
            this.b_aceptar.Text = "Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(207, 159);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 7;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // formReporteProductosMasVendidos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(364, 201);
            this.ControlBox = false;
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_fecha_fin);
            this.Controls.Add(this.t_fecha_inicio);
            this.Name = "formReporteProductosMasVendidos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Productos más vendidos filtro";
            this.Load += new System.EventHandler(this.formProductosMasVendidos_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox t_fecha_inicio;
        private System.Windows.Forms.TextBox t_fecha_fin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton r_agrupar_clave;
        private System.Windows.Forms.RadioButton r_agrupar_codigo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton r_importe;
        private System.Windows.Forms.RadioButton r_cantidad;
        private System.Windows.Forms.RadioButton r_codigo;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
