namespace DaldeRia
{
    partial class formCatalogoContribuyentesAgregar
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
            this.l_rfc = new System.Windows.Forms.Label();
            this.t_rfc = new System.Windows.Forms.TextBox();
            this.l_contribuyente = new System.Windows.Forms.Label();
            this.t_contribuyente = new System.Windows.Forms.TextBox();
            this.l_cp = new System.Windows.Forms.Label();
            this.t_cp = new System.Windows.Forms.TextBox();
            this.l_pais = new System.Windows.Forms.Label();
            this.t_pais = new System.Windows.Forms.TextBox();
            this.l_estado = new System.Windows.Forms.Label();
            this.t_estado = new System.Windows.Forms.TextBox();
            this.l_municipio = new System.Windows.Forms.Label();
            this.t_municipio = new System.Windows.Forms.TextBox();
            this.l_localidad = new System.Windows.Forms.Label();
            this.t_localidad = new System.Windows.Forms.TextBox();
            this.l_colonia = new System.Windows.Forms.Label();
            this.t_colonia = new System.Windows.Forms.TextBox();
            this.l_numexterior = new System.Windows.Forms.Label();
            this.t_numexterior = new System.Windows.Forms.TextBox();
            this.l_numinterior = new System.Windows.Forms.Label();
            this.t_numinterior = new System.Windows.Forms.TextBox();
            this.l_calle = new System.Windows.Forms.Label();
            this.t_calle = new System.Windows.Forms.TextBox();
            this.b_aceptar = new System.Windows.Forms.Button();
            this.b_cancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_rfc
            // 
            this.l_rfc.AutoSize = true;
            this.l_rfc.Location = new System.Drawing.Point(12, 18);
            this.l_rfc.Name = "l_rfc";
            this.l_rfc.Text = "RFC";
            // 
            // t_rfc
            // 
            this.t_rfc.Location = new System.Drawing.Point(110, 15);
            this.t_rfc.Name = "t_rfc";
            this.t_rfc.Size = new System.Drawing.Size(300, 20);
            this.t_rfc.TabIndex = 0;
            // 
            // l_contribuyente
            // 
            this.l_contribuyente.AutoSize = true;
            this.l_contribuyente.Location = new System.Drawing.Point(12, 44);
            this.l_contribuyente.Name = "l_contribuyente";
            this.l_contribuyente.Text = "Contribuyente";
            // 
            // t_contribuyente
            // 
            this.t_contribuyente.Location = new System.Drawing.Point(110, 41);
            this.t_contribuyente.Name = "t_contribuyente";
            this.t_contribuyente.Size = new System.Drawing.Size(300, 20);
            this.t_contribuyente.TabIndex = 1;
            // 
            // l_cp
            // 
            this.l_cp.AutoSize = true;
            this.l_cp.Location = new System.Drawing.Point(12, 70);
            this.l_cp.Name = "l_cp";
            this.l_cp.Text = "Código postal";
            // 
            // t_cp
            // 
            this.t_cp.Location = new System.Drawing.Point(110, 67);
            this.t_cp.Name = "t_cp";
            this.t_cp.Size = new System.Drawing.Size(300, 20);
            this.t_cp.TabIndex = 2;
            // 
            // l_pais
            // 
            this.l_pais.AutoSize = true;
            this.l_pais.Location = new System.Drawing.Point(12, 96);
            this.l_pais.Name = "l_pais";
            this.l_pais.Text = "País";
            // 
            // t_pais
            // 
            this.t_pais.Location = new System.Drawing.Point(110, 93);
            this.t_pais.Name = "t_pais";
            this.t_pais.Size = new System.Drawing.Size(300, 20);
            this.t_pais.TabIndex = 3;
            // 
            // l_estado
            // 
            this.l_estado.AutoSize = true;
            this.l_estado.Location = new System.Drawing.Point(12, 122);
            this.l_estado.Name = "l_estado";
            this.l_estado.Text = "Estado";
            // 
            // t_estado
            // 
            this.t_estado.Location = new System.Drawing.Point(110, 119);
            this.t_estado.Name = "t_estado";
            this.t_estado.Size = new System.Drawing.Size(300, 20);
            this.t_estado.TabIndex = 4;
            // 
            // l_municipio
            // 
            this.l_municipio.AutoSize = true;
            this.l_municipio.Location = new System.Drawing.Point(12, 148);
            this.l_municipio.Name = "l_municipio";
            this.l_municipio.Text = "Municipio";
            // 
            // t_municipio
            // 
            this.t_municipio.Location = new System.Drawing.Point(110, 145);
            this.t_municipio.Name = "t_municipio";
            this.t_municipio.Size = new System.Drawing.Size(300, 20);
            this.t_municipio.TabIndex = 5;
            // 
            // l_localidad
            // 
            this.l_localidad.AutoSize = true;
            this.l_localidad.Location = new System.Drawing.Point(12, 174);
            this.l_localidad.Name = "l_localidad";
            this.l_localidad.Text = "Localidad";
            // 
            // t_localidad
            // 
            this.t_localidad.Location = new System.Drawing.Point(110, 171);
            this.t_localidad.Name = "t_localidad";
            this.t_localidad.Size = new System.Drawing.Size(300, 20);
            this.t_localidad.TabIndex = 6;
            // 
            // l_colonia
            // 
            this.l_colonia.AutoSize = true;
            this.l_colonia.Location = new System.Drawing.Point(12, 200);
            this.l_colonia.Name = "l_colonia";
            this.l_colonia.Text = "Colonia";
            // 
            // t_colonia
            // 
            this.t_colonia.Location = new System.Drawing.Point(110, 197);
            this.t_colonia.Name = "t_colonia";
            this.t_colonia.Size = new System.Drawing.Size(300, 20);
            this.t_colonia.TabIndex = 7;
            // 
            // l_numexterior
            // 
            this.l_numexterior.AutoSize = true;
            this.l_numexterior.Location = new System.Drawing.Point(12, 226);
            this.l_numexterior.Name = "l_numexterior";
            this.l_numexterior.Text = "No. exterior";
            // 
            // t_numexterior
            // 
            this.t_numexterior.Location = new System.Drawing.Point(110, 223);
            this.t_numexterior.Name = "t_numexterior";
            this.t_numexterior.Size = new System.Drawing.Size(300, 20);
            this.t_numexterior.TabIndex = 8;
            // 
            // l_numinterior
            // 
            this.l_numinterior.AutoSize = true;
            this.l_numinterior.Location = new System.Drawing.Point(12, 252);
            this.l_numinterior.Name = "l_numinterior";
            this.l_numinterior.Text = "No. interior";
            // 
            // t_numinterior
            // 
            this.t_numinterior.Location = new System.Drawing.Point(110, 249);
            this.t_numinterior.Name = "t_numinterior";
            this.t_numinterior.Size = new System.Drawing.Size(300, 20);
            this.t_numinterior.TabIndex = 9;
            // 
            // l_calle
            // 
            this.l_calle.AutoSize = true;
            this.l_calle.Location = new System.Drawing.Point(12, 278);
            this.l_calle.Name = "l_calle";
            this.l_calle.Text = "Calle";
            // 
            // t_calle
            // 
            this.t_calle.Location = new System.Drawing.Point(110, 275);
            this.t_calle.Name = "t_calle";
            this.t_calle.Size = new System.Drawing.Size(300, 20);
            this.t_calle.TabIndex = 10;
            // 
            // b_aceptar
            // 
            this.b_aceptar.Location = new System.Drawing.Point(254, 309);
            this.b_aceptar.Name = "b_aceptar";
            this.b_aceptar.Size = new System.Drawing.Size(75, 23);
            this.b_aceptar.TabIndex = 11;
            this.b_aceptar.Text = "&Aceptar";
            this.b_aceptar.UseVisualStyleBackColor = true;
            this.b_aceptar.Click += new System.EventHandler(this.b_aceptar_Click);
            // 
            // b_cancelar
            // 
            this.b_cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancelar.Location = new System.Drawing.Point(335, 309);
            this.b_cancelar.Name = "b_cancelar";
            this.b_cancelar.Size = new System.Drawing.Size(75, 23);
            this.b_cancelar.TabIndex = 12;
            this.b_cancelar.Text = "&Cancelar";
            this.b_cancelar.UseVisualStyleBackColor = true;
            // 
            // formCatalogoContribuyentesAgregar
            // 
            this.AcceptButton = this.b_aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_cancelar;
            this.ClientSize = new System.Drawing.Size(424, 344);
            this.Controls.Add(this.l_rfc);
            this.Controls.Add(this.t_rfc);
            this.Controls.Add(this.l_contribuyente);
            this.Controls.Add(this.t_contribuyente);
            this.Controls.Add(this.l_cp);
            this.Controls.Add(this.t_cp);
            this.Controls.Add(this.l_pais);
            this.Controls.Add(this.t_pais);
            this.Controls.Add(this.l_estado);
            this.Controls.Add(this.t_estado);
            this.Controls.Add(this.l_municipio);
            this.Controls.Add(this.t_municipio);
            this.Controls.Add(this.l_localidad);
            this.Controls.Add(this.t_localidad);
            this.Controls.Add(this.l_colonia);
            this.Controls.Add(this.t_colonia);
            this.Controls.Add(this.l_numexterior);
            this.Controls.Add(this.t_numexterior);
            this.Controls.Add(this.l_numinterior);
            this.Controls.Add(this.t_numinterior);
            this.Controls.Add(this.l_calle);
            this.Controls.Add(this.t_calle);
            this.Controls.Add(this.b_aceptar);
            this.Controls.Add(this.b_cancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formCatalogoContribuyentesAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Contribuyente";
            this.Load += new System.EventHandler(this.formCatalogoContribuyentesAgregar_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label l_rfc;
        private System.Windows.Forms.TextBox t_rfc;
        private System.Windows.Forms.Label l_contribuyente;
        private System.Windows.Forms.TextBox t_contribuyente;
        private System.Windows.Forms.Label l_cp;
        private System.Windows.Forms.TextBox t_cp;
        private System.Windows.Forms.Label l_pais;
        private System.Windows.Forms.TextBox t_pais;
        private System.Windows.Forms.Label l_estado;
        private System.Windows.Forms.TextBox t_estado;
        private System.Windows.Forms.Label l_municipio;
        private System.Windows.Forms.TextBox t_municipio;
        private System.Windows.Forms.Label l_localidad;
        private System.Windows.Forms.TextBox t_localidad;
        private System.Windows.Forms.Label l_colonia;
        private System.Windows.Forms.TextBox t_colonia;
        private System.Windows.Forms.Label l_numexterior;
        private System.Windows.Forms.TextBox t_numexterior;
        private System.Windows.Forms.Label l_numinterior;
        private System.Windows.Forms.TextBox t_numinterior;
        private System.Windows.Forms.Label l_calle;
        private System.Windows.Forms.TextBox t_calle;
        private System.Windows.Forms.Button b_aceptar;
        private System.Windows.Forms.Button b_cancelar;
    }
}
