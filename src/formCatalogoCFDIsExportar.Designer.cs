namespace DaldeRia
{
    partial class formCatalogoCFDIsExportar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.t_nombre = new System.Windows.Forms.TextBox();
            this.r_todos = new System.Windows.Forms.RadioButton();
            this.r_seleccionado = new System.Windows.Forms.RadioButton();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.gb_exportar = new System.Windows.Forms.GroupBox();
            this.r_pdf = new System.Windows.Forms.RadioButton();
            this.r_xml = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.gb_exportar.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.t_nombre);
            this.groupBox1.Controls.Add(this.r_todos);
            this.groupBox1.Controls.Add(this.r_seleccionado);
            this.groupBox1.Location = new System.Drawing.Point(13, 69);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 87);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // t_nombre
            // 
            this.t_nombre.Location = new System.Drawing.Point(6, 60);
            this.t_nombre.Name = "t_nombre";
            this.t_nombre.Size = new System.Drawing.Size(225, 20);
            this.t_nombre.TabIndex = 2;
            this.t_nombre.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_nombre_KeyPress);
            // 
            // r_todos
            // 
            this.r_todos.AutoSize = true;
            this.r_todos.Location = new System.Drawing.Point(6, 37);
            this.r_todos.Name = "r_todos";
            this.r_todos.Size = new System.Drawing.Size(110, 17);
            this.r_todos.TabIndex = 1;
            this.r_todos.Text = "Todos los filtrados";
            this.r_todos.UseVisualStyleBackColor = true;
            this.r_todos.CheckedChanged += new System.EventHandler(this.r_todos_CheckedChanged);
            // 
            // r_seleccionado
            // 
            this.r_seleccionado.AutoSize = true;
            this.r_seleccionado.Location = new System.Drawing.Point(7, 14);
            this.r_seleccionado.Name = "r_seleccionado";
            this.r_seleccionado.Size = new System.Drawing.Size(90, 17);
            this.r_seleccionado.TabIndex = 0;
            this.r_seleccionado.Text = "Seleccionado";
            this.r_seleccionado.UseVisualStyleBackColor = true;
            this.r_seleccionado.CheckedChanged += new System.EventHandler(this.r_seleccionado_CheckedChanged);
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(35, 162);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 1;
            this.b_aceptar.Text = "Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.Location = new System.Drawing.Point(150, 162);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 2;
            this.b_cancelar.Text = "Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            this.b_cancelar.Click += new System.EventHandler(this.b_cancelar_Click);
            // 
            // gb_exportar
            // 
            this.gb_exportar.Controls.Add(this.r_pdf);
            this.gb_exportar.Controls.Add(this.r_xml);
            this.gb_exportar.Location = new System.Drawing.Point(13, 13);
            this.gb_exportar.Name = "gb_exportar";
            this.gb_exportar.Size = new System.Drawing.Size(238, 50);
            this.gb_exportar.TabIndex = 3;
            this.gb_exportar.TabStop = false;
            this.gb_exportar.Text = "Exportar";
            // 
            // r_pdf
            // 
            this.r_pdf.AutoSize = true;
            this.r_pdf.Location = new System.Drawing.Point(137, 20);
            this.r_pdf.Name = "r_pdf";
            this.r_pdf.Size = new System.Drawing.Size(46, 17);
            this.r_pdf.TabIndex = 1;
            this.r_pdf.TabStop = true;
            this.r_pdf.Text = "PDF";
            this.r_pdf.UseVisualStyleBackColor = true;
            // 
            // r_xml
            // 
            this.r_xml.AutoSize = true;
            this.r_xml.Location = new System.Drawing.Point(7, 20);
            this.r_xml.Name = "r_xml";
            this.r_xml.Size = new System.Drawing.Size(47, 17);
            this.r_xml.TabIndex = 0;
            this.r_xml.TabStop = true;
            this.r_xml.Text = "XML";
            this.r_xml.UseVisualStyleBackColor = true;
            // 
            // formCatalogoCFDIsExportar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(263, 193);
            this.ControlBox = false;
            this.Controls.Add(this.gb_exportar);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.groupBox1);
            this.Name = "formCatalogoCFDIsExportar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exportar";
            this.Load += new System.EventHandler(this.formCatalogoCFDIsExportar_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_exportar.ResumeLayout(false);
            this.gb_exportar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton r_todos;
        private System.Windows.Forms.RadioButton r_seleccionado;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.TextBox t_nombre;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.GroupBox gb_exportar;
        private System.Windows.Forms.RadioButton r_pdf;
        private System.Windows.Forms.RadioButton r_xml;
    }
}
