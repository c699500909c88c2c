namespace DaldeRia
{
    partial class formAcceso
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.t_password = new System.Windows.Forms.TextBox();
            this.t_usuario = new System.Windows.Forms.TextBox();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.l_contrasenia = new System.Windows.Forms.Label();
            this.l_usuario = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // t_password
            // 
            this.t_password.Location = new System.Drawing.Point(172, 52);
            this.t_password.Name = "t_password";
            this.t_password.PasswordChar = '*';
            this.t_password.Size = new System.Drawing.Size(100, 20);
            this.t_password.TabIndex = 22;
            this.t_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_password_KeyPress);
            // 
            // t_usuario
            // 
            this.t_usuario.Location = new System.Drawing.Point(172, 29);
            this.t_usuario.Name = "t_usuario";
            this.t_usuario.Size = new System.Drawing.Size(100, 20);
            this.t_usuario.TabIndex = 21;
            this.t_usuario.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_usuario_KeyPress);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(197, 103);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 24;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            // 
            // b_aceptar
            // 
            this.b_aceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_aceptar.Location = new System.Drawing.Point(84, 103);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 23;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click_1);
            // 
            // l_contrasenia
            // 
            this.l_contrasenia.AutoSize = true;
            this.l_contrasenia.Location = new System.Drawing.Point(81, 55);
            this.l_contrasenia.Name = "l_contrasenia";
            this.l_contrasenia.Size = new System.Drawing.Size(61, 13);
            this.l_contrasenia.TabIndex = 26;
            this.l_contrasenia.Text = "Contraseña";
            // 
            // l_usuario
            // 
            this.l_usuario.AutoSize = true;
            this.l_usuario.Location = new System.Drawing.Point(81, 29);
            this.l_usuario.Name = "l_usuario";
            this.l_usuario.Size = new System.Drawing.Size(43, 13);
            this.l_usuario.TabIndex = 25;
            this.l_usuario.Text = "Usuario";
            // 
            // formAcceso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 161);
            this.ControlBox = false;
            this.Controls.Add(this.t_password);
            this.Controls.Add(this.t_usuario);
            this.Controls.Add(this.b_cancelar);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.l_contrasenia);
            this.Controls.Add(this.l_usuario);
            this.Name = "formAcceso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Control de acceso";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formAcceso_FormClosing);
            this.Load += new System.EventHandler(this.formAcceso_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox t_password;
        public System.Windows.Forms.TextBox t_usuario;
        private System.Windows.Forms.Button b_cancelar;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Label l_contrasenia;
        private System.Windows.Forms.Label l_usuario;
    }
}
