/*
 * A dialog that shows an installation number and a series value and takes an activation key from
 * the user. The caller sets mp_instalacion before the form loads. The Load handler copies that
 * value into the read-only number box and fills the series box from
 * function.obtener6caracteresserie. Clicking the button passes the number, the typed key and a
 * string built from those fields and Globales values to function.guarda_activacion. It sets
 * Globales.mp_activado when that call returns true, reports the outcome and closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace DaldeRia
{
    public class formActivacion : Form
    {
        private System.Windows.Forms.Label l_num_instalacion;
        private System.Windows.Forms.Label l_clave_activacion;
        private System.Windows.Forms.TextBox t_num_registro;
        private System.Windows.Forms.TextBox t_clave_registro;
        private System.Windows.Forms.Button b_activacion;
        private System.Windows.Forms.TextBox t_serie;
        /// <summary>
        /// Read only in the Load handler, so it must be assigned before the form is shown;
        /// otherwise the number box stays empty.
        /// </summary>
        public string mp_instalacion="";
        public bool mp_ban_crea=true;
        public int mp_longitud = 0;
        string mp_parametros = "";
        string mp_numero_activaion_analisis = "";
        string mp_numero_activacion = "000000000000";
        string mp_serie_cliente = "";
        string mp_concatena = "";
        string mp_numero_instalacion = "";
        bool mp_ban = false;

        private System.ComponentModel.IContainer components = null;

        public formActivacion()
        {
            InitializeComponent();
        }

        void crea_activacion(string str_cad)
        {
        }

        private void t_num_instalacion_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Pressing Enter sends a Tab keystroke, so focus moves to the next control in tab
            // order.
            if ((char)13 == e.KeyChar)
                SendKeys.Send("{TAB}");
        }

        private void t_clave_instalacion_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((char)13 == e.KeyChar)
                SendKeys.Send("{TAB}");
        }

        private void t_num_instalacion_Leave(object sender, System.EventArgs e)
        {
            t_num_registro.Text = t_num_registro.Text.Trim();
        }

        private void t_clave_instalacion_Leave(object sender, System.EventArgs e)
        {
            t_clave_registro.Text = t_clave_registro.Text.Trim();
            if (t_clave_registro.Text.Length > 0)
            {
                // Left-pads the key with zeros to 12 characters and appends the result to the
                // field on every Leave. For example, "12345" gets 7 zeros and becomes
                // "000000012345". A key of 12 or more characters gets no zeros.
                for (int i = 0; i < 12 - t_clave_registro.Text.Length; i++)
                    mp_numero_activaion_analisis += "0";

                mp_numero_activaion_analisis += t_clave_registro.Text;
            }
        }

        private void b_activacion_Click(object sender, System.EventArgs e)
        {
            // With an empty key no check runs and the form simply closes.
            if (t_clave_registro.Text != "")
            {
                // The third argument concatenates the product name, the version, the literal "20",
                // the number after function.invierte_cadena, the series text and further Globales
                // values. The boolean result alone decides success.
                if (function.guarda_activacion(t_num_registro.Text, t_clave_registro.Text, Globales.nombre_producto + Globales.mp_version + "20" + function.invierte_cadena(t_num_registro.Text) + t_serie.Text + Globales.mp_clave + Globales.mp_propietario + " " + Globales.mp_rfc + Globales.mp_cadenaserie1 + Globales.mp_cadenaserie2))
                {
                    Globales.mp_activado = true;
                    MessageBox.Show("La activación se realizó correctamente.", Globales.titulo_mensaje);
                }
                else
                {
                    MessageBox.Show("La clave de activación es incorrecta.", Globales.titulo_mensaje);
                }
            }

            // Runs on every click, whether activation succeeded, failed or was skipped.
            this.Close();
        }

        private void formactivacion_Load(object sender, System.EventArgs e)
        {
            this.Text = this.Text + " " + Globales.nombre_producto;
            t_num_registro.Text = mp_instalacion;
            t_serie.Text = function.obtener6caracteresserie();
        }

        private void formactivacion_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.l_num_instalacion = new System.Windows.Forms.Label();
            this.l_clave_activacion = new System.Windows.Forms.Label();
            this.t_num_registro = new System.Windows.Forms.TextBox();
            this.t_clave_registro = new System.Windows.Forms.TextBox();
            this.b_activacion = new System.Windows.Forms.Button();
            this.t_serie = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // l_num_instalacion
            // 
            this.l_num_instalacion.AutoSize = true;
            this.l_num_instalacion.ForeColor = System.Drawing.Color.Black;
            this.l_num_instalacion.Location = new System.Drawing.Point(26, 19);
            this.l_num_instalacion.Name = "l_num_instalacion";
            this.l_num_instalacion.Size = new System.Drawing.Size(112, 13);
            this.l_num_instalacion.TabIndex = 0;
            this.l_num_instalacion.Text = "Número de instalación";
            // 
            // l_clave_activacion
            // 
            this.l_clave_activacion.AutoSize = true;
            this.l_clave_activacion.ForeColor = System.Drawing.Color.Black;
            this.l_clave_activacion.Location = new System.Drawing.Point(26, 45);
            this.l_clave_activacion.Name = "l_clave_activacion";
            this.l_clave_activacion.Size = new System.Drawing.Size(101, 13);
            this.l_clave_activacion.TabIndex = 1;
            this.l_clave_activacion.Text = "Clave de activación";
            // 
            // t_num_registro
            // 
            this.t_num_registro.BackColor = System.Drawing.Color.White;
            this.t_num_registro.Enabled = false;
            this.t_num_registro.ForeColor = System.Drawing.Color.Black;
            this.t_num_registro.Location = new System.Drawing.Point(144, 16);
            this.t_num_registro.Name = "t_num_registro";
            this.t_num_registro.ReadOnly = true;
            this.t_num_registro.Size = new System.Drawing.Size(120, 20);
            this.t_num_registro.TabIndex = 2;
            this.t_num_registro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_num_instalacion_KeyPress);
            this.t_num_registro.Leave += new System.EventHandler(this.t_num_instalacion_Leave);
            // 
            // t_clave_registro
            // 
            this.t_clave_registro.Location = new System.Drawing.Point(144, 42);
            this.t_clave_registro.Name = "t_clave_registro";
            this.t_clave_registro.Size = new System.Drawing.Size(209, 20);
            this.t_clave_registro.TabIndex = 3;
            this.t_clave_registro.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_clave_instalacion_KeyPress);
            this.t_clave_registro.Leave += new System.EventHandler(this.t_clave_instalacion_Leave);
            // 
            // b_activacion
            // 
            this.b_activacion.BackColor = System.Drawing.SystemColors.Control;
            this.b_activacion.Location = new System.Drawing.Point(144, 68);
            this.b_activacion.Name = "b_activacion";
            this.b_activacion.Size = new System.Drawing.Size(75, 23);
            this.b_activacion.TabIndex = 4;
            this.b_activacion.Text = "&Activación";
            this.b_activacion.UseVisualStyleBackColor = true;
            this.b_activacion.Click += new System.EventHandler(this.b_activacion_Click);
            // 
            // t_serie
            // 
            this.t_serie.Enabled = false;
            this.t_serie.Location = new System.Drawing.Point(270, 16);
            this.t_serie.Name = "t_serie";
            this.t_serie.Size = new System.Drawing.Size(83, 20);
            this.t_serie.TabIndex = 5;
            // 
            // formActivacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(361, 103);
            this.Controls.Add(this.t_serie);
            this.Controls.Add(this.b_activacion);
            this.Controls.Add(this.t_clave_registro);
            this.Controls.Add(this.t_num_registro);
            this.Controls.Add(this.l_clave_activacion);
            this.Controls.Add(this.l_num_instalacion);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formActivacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activación de";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formactivacion_FormClosing);
            this.Load += new System.EventHandler(this.formactivacion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
