using System.Windows.Forms;

namespace DaldeRia
{
    partial class formGraficaPorTipo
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
            this.b_salir = new System.Windows.Forms.Button();
            this.b_actualizar = new System.Windows.Forms.Button();
            this.cb_anio1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_mes = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cb_modalidad = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Arial", 10F);
            this.b_salir.Location = new System.Drawing.Point(569, 433);
            this.b_salir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(87, 31);
            this.b_salir.TabIndex = 33;
            this.b_salir.Text = "&Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // b_actualizar
            // 
            this.b_actualizar.Font = new System.Drawing.Font("Arial", 10F);
            this.b_actualizar.Location = new System.Drawing.Point(330, 433);
            this.b_actualizar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.b_actualizar.Name = "b_actualizar";
            this.b_actualizar.Size = new System.Drawing.Size(87, 31);
            this.b_actualizar.TabIndex = 32;
            this.b_actualizar.Text = "&Actualizar";
            this.b_actualizar.UseVisualStyleBackColor = true;
            this.b_actualizar.Click += new System.EventHandler(this.b_actualizar_Click);
            // 
            // cb_anio1
            // 
            this.cb_anio1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_anio1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_anio1.FormattingEnabled = true;
            this.cb_anio1.Location = new System.Drawing.Point(48, 12);
            this.cb_anio1.Name = "cb_anio1";
            this.cb_anio1.Size = new System.Drawing.Size(121, 24);
            this.cb_anio1.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 16);
            this.label1.TabIndex = 34;
            this.label1.Text = "Año";
            // 
            // cb_mes
            // 
            this.cb_mes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_mes.FormattingEnabled = true;
            this.cb_mes.Location = new System.Drawing.Point(221, 14);
            this.cb_mes.Name = "cb_mes";
            this.cb_mes.Size = new System.Drawing.Size(149, 21);
            this.cb_mes.TabIndex = 37;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(188, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 36;
            this.label5.Text = "Mes";
            // 
            // cb_modalidad
            // 
            this.cb_modalidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_modalidad.FormattingEnabled = true;
            this.cb_modalidad.Location = new System.Drawing.Point(443, 14);
            this.cb_modalidad.Name = "cb_modalidad";
            this.cb_modalidad.Size = new System.Drawing.Size(149, 21);
            this.cb_modalidad.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(410, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Por";
            // 
            // formGraficaPorTipo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(930, 477);
            this.ControlBox = false;
            this.Controls.Add(this.cb_modalidad);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_mes);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cb_anio1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_actualizar);
            this.Name = "formGraficaPorTipo";
            this.Text = "Gráfica por tipo";
            this.Load += new System.EventHandler(this.formGraficaPorTipo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button b_salir;
        private Button b_actualizar;
        private ComboBox cb_anio1;
        private Label label1;
        private ComboBox cb_mes;
        private Label label5;
        private ComboBox cb_modalidad;
        private Label label2;
    }
}
