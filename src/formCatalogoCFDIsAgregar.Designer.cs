namespace DaldeRia
{
    partial class formCatalogoCFDIsAgregar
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
            this.b_xml = new System.Windows.Forms.Button();
            this.b_carpeta = new System.Windows.Forms.Button();
            this.b_zip = new System.Windows.Forms.Button();
            this.b_salir = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // b_xml
            // 
            this.b_xml.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_xml.Location = new System.Drawing.Point(41, 13);
            this.b_xml.Name = "b_xml";
            this.b_xml.Size = new System.Drawing.Size(134, 42);
            this.b_xml.TabIndex = 0;
            this.b_xml.Text = "XML";
            this.b_xml.UseVisualStyleBackColor = true;
            this.b_xml.Click += new System.EventHandler(this.b_xml_Click);
            // 
            // b_carpeta
            // 
            this.b_carpeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_carpeta.Location = new System.Drawing.Point(41, 61);
            this.b_carpeta.Name = "b_carpeta";
            this.b_carpeta.Size = new System.Drawing.Size(134, 42);
            this.b_carpeta.TabIndex = 1;
            this.b_carpeta.Text = "Carpeta";
            this.b_carpeta.UseVisualStyleBackColor = true;
            this.b_carpeta.Click += new System.EventHandler(this.b_carpeta_Click);
            // 
            // b_zip
            // 
            this.b_zip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_zip.Location = new System.Drawing.Point(41, 109);
            this.b_zip.Name = "b_zip";
            this.b_zip.Size = new System.Drawing.Size(134, 42);
            this.b_zip.TabIndex = 2;
            this.b_zip.Text = "Zip";
            this.b_zip.UseVisualStyleBackColor = true;
            this.b_zip.Click += new System.EventHandler(this.b_zip_Click);
            // 
            // b_salir
            // 
            this.b_salir.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_salir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.b_salir.Location = new System.Drawing.Point(41, 157);
            this.b_salir.Name = "b_salir";
            this.b_salir.Size = new System.Drawing.Size(134, 42);
            this.b_salir.TabIndex = 3;
            this.b_salir.Text = "Salir";
            this.b_salir.UseVisualStyleBackColor = true;
            this.b_salir.Click += new System.EventHandler(this.b_salir_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(2, 207);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(219, 18);
            this.progressBar1.TabIndex = 4;
            // 
            // formCatalogoCFDIsAgregar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.b_salir;
            this.ClientSize = new System.Drawing.Size(224, 226);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.b_salir);
            this.Controls.Add(this.b_zip);
            this.Controls.Add(this.b_carpeta);
            this.Controls.Add(this.b_xml);
            this.Name = "formCatalogoCFDIsAgregar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Agregar CFDIs";
            this.Load += new System.EventHandler(this.formCatalogoCFDIsAgregar_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button b_xml;
        private System.Windows.Forms.Button b_carpeta;
        private System.Windows.Forms.Button b_zip;
        private System.Windows.Forms.Button b_salir;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
