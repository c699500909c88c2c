using System;
using System.Windows.Forms;

namespace DaldeRia
{
    /// <summary>
    /// The stored CFDIs, read-only, and the import of new ones.
    /// </summary>
    public partial class formCatalogoCFDIs : Form
    {
        public formCatalogoCFDIs()
        {
            InitializeComponent();
        }

        private void formCatalogoCFDIs_Load(object sender, EventArgs e)
        {
            crear_columnas(dgv_cfdis);
            lista_registros();
        }

        public void crear_columnas(DataGridView datagrid)
        {
            datagrid.Columns.Clear();
            datagrid.RowHeadersVisible = false;
            datagrid.AutoGenerateColumns = false;
            // Name and DataPropertyName are the field of the cfdis table.
            string[,] columnas = { { "fecha", "Fecha" }, { "tipo", "Tipo" }, { "rfcemisor", "Emisor" }, { "rfcreceptor", "Receptor" }, { "total", "Total" }, { "uuid", "UUID" } };
            for (int i = 0; i < columnas.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = col.DataPropertyName = columnas[i, 0];
                col.HeaderText = columnas[i, 1];
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                datagrid.Columns.Add(col);
            }
            datagrid.Columns["fecha"].DefaultCellStyle.Format = "dd/MM/yyyy";
            datagrid.Columns["total"].DefaultCellStyle.Format = "N2";
            datagrid.Columns["uuid"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        public void lista_registros()
        {
            dgv_cfdis.DataSource = function.inicia("SELECT * FROM cfdis ORDER BY fecha", "cfdis");
        }

        private void b_agregar_Click(object sender, EventArgs e)
        {
            formCatalogoCFDIsAgregar f = new formCatalogoCFDIsAgregar();
            f.ShowDialog();
            if (f.DialogResult == DialogResult.OK)
                lista_registros();
        }

        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
