/*
 * Lists the rows of the contribuyentes table in a read-only grid and lets the user add, edit or
 * delete a taxpayer. On load, crear_columnas builds the grid's named columns and lista_registros
 * binds the query result, enabling Modificar and Eliminar only when rows exist. Add and edit open
 * formCatalogoContribuyentesAgregar modally with a mode string, plus the current row's values for
 * edits, and reload the grid only when that dialog returns OK. Deletion is refused while any cfdis
 * row carries the same rfc.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DaldeRia
{
    public partial class formCatalogoContribuyentes : Form
    {
        public formCatalogoContribuyentes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer also sets this button as the form's CancelButton and hides the control box,
        /// so Salir or Escape are the ways to close the form.
        /// </summary>
        private void b_salir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Columns must exist before lista_registros sets DataSource, so binding fills them through
        /// DataPropertyName; the edit and delete handlers then read cells by these column names.
        /// </summary>
        private void formCatalogoContribuyentes_Load(object sender, EventArgs e)
        {
            crear_columnas(dgv_contribuyentes);
            lista_registros();
        }

        /// <summary>
        /// Clearing first means a repeated call rebuilds the eleven columns instead of appending
        /// duplicates; each column maps one table field by DataPropertyName, and sorting is
        /// disabled on every one.
        /// </summary>
        public void crear_columnas(DataGridView datagrid)
        {
            datagrid.Columns.Clear();
            datagrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            datagrid.RowHeadersVisible = false;

            var col_rfc = new DataGridViewTextBoxColumn();
            var col_contribuyente = new DataGridViewTextBoxColumn();
            var col_cp = new DataGridViewTextBoxColumn();
            var col_pais = new DataGridViewTextBoxColumn();
            var col_estado = new DataGridViewTextBoxColumn();
            var col_municipio = new DataGridViewTextBoxColumn();
            var col_localidad = new DataGridViewTextBoxColumn();
            var col_colonia = new DataGridViewTextBoxColumn();
            var col_numexterior = new DataGridViewTextBoxColumn();
            var col_numinterior = new DataGridViewTextBoxColumn();
            var col_calle = new DataGridViewTextBoxColumn();

            col_rfc.Name = "rfc";
            col_rfc.DataPropertyName = "rfc";
            col_rfc.HeaderText = "RFC";
            col_rfc.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_contribuyente.Name = "contribuyente";
            col_contribuyente.DataPropertyName = "contribuyente";
            col_contribuyente.HeaderText = "Contribuyente";
            col_contribuyente.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_cp.Name = "cp";
            col_cp.DataPropertyName = "cp";
            col_cp.HeaderText = "CP";
            col_cp.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_pais.Name = "pais";
            col_pais.DataPropertyName = "pais";
            col_pais.HeaderText = "Pais";
            col_pais.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_estado.Name = "estado";
            col_estado.DataPropertyName = "estado";
            col_estado.HeaderText = "Estado";
            col_estado.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_municipio.Name = "municipio";
            col_municipio.DataPropertyName = "municipio";
            col_municipio.HeaderText = "Municipio";
            col_municipio.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_localidad.Name = "localidad";
            col_localidad.DataPropertyName = "localidad";
            col_localidad.HeaderText = "Localidad";
            col_localidad.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_colonia.Name = "colonia";
            col_colonia.DataPropertyName = "colonia";
            col_colonia.HeaderText = "Colonia";
            col_colonia.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_numexterior.Name = "numexterior";
            col_numexterior.DataPropertyName = "numexterior";
            col_numexterior.HeaderText = "No. exterior";
            col_numexterior.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_numinterior.Name = "numinterior";
            col_numinterior.DataPropertyName = "numinterior";
            col_numinterior.HeaderText = "No. interior";
            col_numinterior.SortMode = DataGridViewColumnSortMode.NotSortable;

            col_calle.Name = "calle";
            col_calle.DataPropertyName = "calle";
            col_calle.HeaderText = "Calle";
            col_calle.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The array order is the display order, from RFC on the left to Calle on the right.
            datagrid.Columns.AddRange(new DataGridViewTextBoxColumn[] { col_rfc, col_contribuyente, col_cp, col_pais, col_estado, col_municipio, col_localidad, col_colonia, col_numexterior, col_numinterior, col_calle });
        }

        /// <summary>
        /// Re-runs the full table query on every call, after load, add, edit and delete. Because
        /// the designer sets AllowUserToAddRows to false, Rows.Count holds only data rows, so zero
        /// records disable Modificar and Eliminar, whose handlers read CurrentRow.
        /// </summary>
        public void lista_registros()
        {
            dgv_contribuyentes.DataSource = function.inicia("SELECT * FROM contribuyentes", "contribuyentes");
            if (dgv_contribuyentes.Rows.Count > 0)
            {
                b_modificar.Enabled = b_eliminar.Enabled = true;
            }
            else
            {
                b_modificar.Enabled = b_eliminar.Enabled = false;
            }
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes; a cancelled dialog leaves the grid as it was,
        /// since the reload runs only on OK.
        /// </summary>
        private void b_agregar_Click(object sender, EventArgs e)
        {
            formCatalogoContribuyentesAgregar f = new formCatalogoContribuyentesAgregar();
            f.m_funcion = "Agregar";
            f.ShowDialog();
            if (f.DialogResult == System.Windows.Forms.DialogResult.OK)
                lista_registros();
        }

        /// <summary>
        /// Copies all eleven cells of the current row as strings into the dialog's fields before
        /// showing it; the current row exists because lista_registros disables this button when the
        /// grid is empty.
        /// </summary>
        private void b_modificar_Click(object sender, EventArgs e)
        {
            formCatalogoContribuyentesAgregar f = new formCatalogoContribuyentesAgregar();
            f.m_funcion = "Modificar";
            f.m_rfc = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["rfc"].Value.ToString();
            f.m_contribuyente = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["contribuyente"].Value.ToString();
            f.m_cp = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["cp"].Value.ToString();
            f.m_pais = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["pais"].Value.ToString();
            f.m_estado = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["estado"].Value.ToString();
            f.m_municipio = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["municipio"].Value.ToString();
            f.m_localidad = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["localidad"].Value.ToString();
            f.m_colonia = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["colonia"].Value.ToString();
            f.m_numexterior = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["numexterior"].Value.ToString();
            f.m_numinterior = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["numinterior"].Value.ToString();
            f.m_calle = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["calle"].Value.ToString();
            f.ShowDialog();
            if (f.DialogResult == System.Windows.Forms.DialogResult.OK)
                lista_registros();
        }

        private void b_eliminar_Click(object sender, EventArgs e)
        {
            // Single quotes are doubled so the rfc can sit inside a quoted SQL literal, e.g. A'B
            // becomes A''B; the same escaped value is used in both the cfdis check and the DELETE.
            string rfc = dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["rfc"].Value.ToString().Replace("'", "''");
            DataTable d = (DataTable)function.inicia("SELECT rfc FROM cfdis WHERE rfc='" + rfc + "'", "existe");
            // Any cfdis row with this rfc blocks the delete with an error message; otherwise the
            // user must answer Yes before the row is deleted and the grid reloaded.
            if (d.Rows.Count > 0)
            {
                MessageBox.Show("No es posible borrar al contribuyente " + dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["contribuyente"].Value.ToString() + " ya que esta relacionado con al menos un cfdi", Globales.titulo_mensaje, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (MessageBox.Show("¿Desea borrar al contribuyente " + dgv_contribuyentes.Rows[dgv_contribuyentes.CurrentRow.Index].Cells["contribuyente"].Value.ToString() + "?", Globales.titulo_mensaje, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                function.ejecuta("DELETE FROM contribuyentes WHERE rfc='" + rfc + "'");
                lista_registros();
            }
        }

        /// <summary>
        /// Reuses the Modificar handler for double-clicks, but only when rows exist, because that
        /// handler needs a current row; a double-click on an empty grid does nothing.
        /// </summary>
        private void dgv_contribuyentes_DoubleClick(object sender, EventArgs e)
        {
            if (dgv_contribuyentes.Rows.Count > 0)
                b_modificar_Click(sender, e);
        }
    }
}
