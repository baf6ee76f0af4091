/*
 * Reads the contract's price adjustment base date into Globals, then fills two read-only grids
 * from T_GARLAREL_PADJ_ASPHALT, each showing only the newest row for each line item (and, for
 * anti-strip, for each type). A double-click by a user with update rights copies the row's keys
 * and unit into the Globals gsCurRADA fields, then opens a modal setup form whose parentform
 * points back here. Globals is the only channel to those forms, so the fields are set before the
 * form is constructed. The grid loaders are public so the forms can refresh the lists after they
 * save.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.IO;
using System.Windows.Forms;

namespace PricPayAdj
{
    /// <summary>
    /// Main window: lists the contract's mix design and anti-strip line items and opens their setup
    /// forms, which call back into it to check dates, reload the lists and export a grid.
    /// </summary>
    public class PricPayAdj_tabs : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabRADA;
        private TabPage tabAnti;
        private DataGridView grdCurRADA;
        private DataGridView grdAntiInvPric;
        private DataGridViewTextBoxColumn colRADAPrj;
        private DataGridViewTextBoxColumn colRADACatg;
        private DataGridViewTextBoxColumn colRADALnItm;
        private DataGridViewTextBoxColumn colRADAItmCd;
        private DataGridViewTextBoxColumn colRADADesc;
        private DataGridViewTextBoxColumn colRADAUnt;
        private DataGridViewTextBoxColumn colRADADate;
        private DataGridViewTextBoxColumn colRADADAPct;
        private DataGridViewTextBoxColumn colRADARAPct;
        private DataGridViewTextBoxColumn colAntiPrj;
        private DataGridViewTextBoxColumn colAntiCatg;
        private DataGridViewTextBoxColumn colAntiLnItm;
        private DataGridViewTextBoxColumn colAntiItmCd;
        private DataGridViewTextBoxColumn colAntiDesc;
        private DataGridViewTextBoxColumn colAntiType;
        private DataGridViewTextBoxColumn colAntiDate;
        private DataGridViewTextBoxColumn colAntiPric;

        public PricPayAdj_tabs()
        {
            // Must run before Form_load, because the grids and their columns exist only after it,
            // and those columns bind to query columns by DataPropertyName.
            InitializeComponent();
            Form_load();
        }

        /// <summary>
        /// Reads the price adjustment base date, which RADASetup's save checks compare against, and
        /// loads both lists.
        /// </summary>
        private void Form_load()
        {
            this.Text = "Price Payment Adjustment Setup - Contract " + Globals.gStrContract + " - " + Globals.gStrUIDName;

            using (OracleConnection conn = new OracleConnection(Globals.gStrConnectionString))
            {
                conn.Open();
                OracleCommand cmd = conn.CreateCommand();
                // The date comes back as yyyymmdd text so it parses straight to a long: 15 March
                // 2020 becomes "20200315" and then 20200315.
                cmd.CommandText = "select to_char(pric_adj_base_dt,'yyyymmdd') as pajb_dt from t_cont where cont_id = :cont_id";
                cmd.Parameters.AddWithValue("cont_id", Globals.gStrContract);
                OracleDataReader reader = cmd.ExecuteReader();
                // If the contract row is missing, or the base date is null, glPAJBDt keeps
                // whatever it held before. A null base date reaches this check as "", because
                // DBNull.ToString gives an empty string.
                if (reader.Read() && reader["pajb_dt"].ToString() != "")
                {
                    Globals.glPAJBDt = Convert.ToInt64(reader["pajb_dt"].ToString());
                }
                conn.Close();
            }

            grdCurRADA_Load();
            grdAntiInvPric_Load();
        }

        public Boolean isValidDate(string dateString)
        {
            // Delegates to an instance method of Globals, so each call creates a new Globals
            // object.
            return new Globals().isValidDate(dateString);
        }

        public DateTime convertNumToDate(long InDate)
        {
            return Globals.convertNumToDate(InDate);
        }

        /// <summary>
        /// One row for each mix design line item, with the date and percentages of its latest entry.
        /// </summary>
        public void grdCurRADA_Load()
        {
            // ROW_NUMBER restarts for each project, category and line item and counts from the
            // latest ASPHALT_DT, with undated entries last, so RN = 1 keeps one row per line item.
            // For example, entries dated 02/10/20 and 05/12/20 show as 05/12/20, and a line item
            // with only undated entries still appears, with an empty date.
            GetData("SELECT PRJ_NBR, CATG_NBR, LN_ITM_NBR, ITM_CD, DESC1, UNT_T, to_char(ASPHALT_DT,'mm/dd/yy') as ASPHALT_DT, "
                    + "MIX_DSGN_AC_P, RECYC_AC_P FROM (SELECT T_GARLAREL_PADJ_ASPHALT.*, ROW_NUMBER() OVER (PARTITION BY PRJ_NBR, CATG_NBR, LN_ITM_NBR "
                    + "ORDER BY ASPHALT_DT DESC NULLS LAST) as RN FROM T_GARLAREL_PADJ_ASPHALT WHERE CONT_ID = :cont_id AND ASPHALT_T = 'RADA') LATEST "
                    + "WHERE RN = 1 ORDER BY PRJ_NBR, CATG_NBR, LN_ITM_NBR", grdCurRADA);
        }

        /// <summary>
        /// One row for each 307 (ANT3) and 411 (ANT4) line item, with the date and price of its latest entry.
        /// </summary>
        public void grdAntiInvPric_Load()
        {
            // ASPHALT_T is part of the partition, so a line item holding both ANT3 and ANT4
            // entries yields two rows, with ANT3 first by the final ORDER BY.
            GetData("SELECT PRJ_NBR, CATG_NBR, LN_ITM_NBR, ITM_CD, DESC1, ASPHALT_T, to_char(ASPHALT_DT,'mm/dd/yy') as ASPHALT_DT, "
                    + "PG_INV_PRIC FROM (SELECT T_GARLAREL_PADJ_ASPHALT.*, ROW_NUMBER() OVER (PARTITION BY PRJ_NBR, CATG_NBR, LN_ITM_NBR, ASPHALT_T "
                    + "ORDER BY ASPHALT_DT DESC NULLS LAST) as RN FROM T_GARLAREL_PADJ_ASPHALT WHERE CONT_ID = :cont_id AND ASPHALT_T IN ('ANT3', 'ANT4')) LATEST "
                    + "WHERE RN = 1 ORDER BY PRJ_NBR, CATG_NBR, LN_ITM_NBR, ASPHALT_T", grdAntiInvPric);
        }

        /// <summary>
        /// Each call fills a new DataSet and rebinds the grid to it, so reloading replaces the rows
        /// rather than adding to them. Both queries use :cont_id, bound here from
        /// Globals.gStrContract, and alias their columns to the grid columns' DataPropertyName
        /// values.
        /// </summary>
        private void GetData(string StrSQL1, DataGridView dataGridname)
        {
            OracleDataAdapter myAccountData = new OracleDataAdapter();
            OracleConnection myAccountConnection = new OracleConnection(Globals.gStrConnectionString);
            OracleCommand myAccountCommand = myAccountConnection.CreateCommand();
            myAccountCommand.CommandText = StrSQL1;
            myAccountCommand.Parameters.AddWithValue("cont_id", Globals.gStrContract);
            myAccountData.SelectCommand = myAccountCommand;
            myAccountConnection.Open();

            DataSet mydata = new DataSet();
            myAccountData.Fill(mydata, "DataSet");
            dataGridname.DataSource = mydata.Tables["DataSet"].DefaultView;

            myAccountConnection.Close();
        }

        /// <summary>
        /// Opens the mix design setup for the chosen line item; users without update rights only see
        /// the list.
        /// </summary>
        private void grdCurRADA_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header is double-clicked; without update rights the
            // double-click does nothing.
            if (e.RowIndex < 0 || Globals.gbUpdateRights == false)
                return;

            SetCurrentLineItem(grdCurRADA.Rows[e.RowIndex], "UNT_T");
            using (RADASetup frm = new RADASetup())
            {
                frm.parentform = this;
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Opens the 307 or 411 invoice price setup for the chosen line item, with its type as the
        /// unit and its latest price.
        /// </summary>
        private void grdAntiInvPric_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || Globals.gbUpdateRights == false)
                return;

            // For anti-strip rows the type, ANT3 or ANT4, goes into gsCurRADAUnit in place of a
            // unit, so the shared unit field carries the type.
            SetCurrentLineItem(grdAntiInvPric.Rows[e.RowIndex], "ASPHALT_T");
            // A null price reads as an empty string here.
            Globals.gsCurPG_inv_prc = CellText(grdAntiInvPric.Rows[e.RowIndex], "PG_INV_PRIC");
            using (frmAntiInvSetup frm = new frmAntiInvSetup())
            {
                frm.parentform = this;
                frm.ShowDialog(this);
            }
        }

        private void SetCurrentLineItem(DataGridViewRow row, string unitColumn)
        {
            // All six fields are overwritten on every open, so nothing from a previously chosen
            // row carries over.
            Globals.gsCurRADAProject = CellText(row, "PRJ_NBR");
            Globals.gsCurRADACategory = CellText(row, "CATG_NBR");
            Globals.gsCurRADALineNumber = CellText(row, "LN_ITM_NBR");
            Globals.gsCurRADAItemCd = CellText(row, "ITM_CD");
            Globals.gsCurRADADesc = CellText(row, "DESC1");
            Globals.gsCurRADAUnit = CellText(row, unitColumn);
        }

        private static string CellText(DataGridViewRow row, string dataColumn)
        {
            // Reads the bound DataRowView rather than the cell, so the grid's N2 display format is
            // not applied to the value.
            return ((DataRowView)row.DataBoundItem)[dataColumn].ToString();
        }

        /// <summary>
        /// Writes the grid's headers and its rows x cols cells, hidden columns included, to a
        /// comma-separated file that Excel opens.
        /// </summary>
        public void FlexGrid2Excel(DataGridView grid, int rows, int cols, string optype)
        {
            // rows and cols are counts taken from index 0 and must not exceed the grid's row and
            // column counts. Cells use FormattedValue, so numeric columns export as shown, e.g.
            // 2.1 as 2.10. Cancelling the dialog writes nothing.
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = optype;
            dlg.Filter = "CSV (Comma delimited) (*.csv)|*.csv";
            dlg.DefaultExt = "csv";
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;

            using (StreamWriter sw = new StreamWriter(dlg.FileName))
            {
                // One array serves the header and every row, and each slot is overwritten before
                // each WriteLine.
                string[] cells = new string[cols];
                for (int c = 0; c < cols; c++)
                    cells[c] = CsvField(grid.Columns[c].HeaderText);
                sw.WriteLine(string.Join(",", cells));
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < cols; c++)
                        cells[c] = CsvField(Convert.ToString(grid.Rows[r].Cells[c].FormattedValue));
                    sw.WriteLine(string.Join(",", cells));
                }
            }
        }

        /// <summary>
        /// Quotes a field only when it holds a comma, quote or line break, and doubles any quotes
        /// inside it. So 5,000 becomes "5,000" and say "hi" becomes "say ""hi""", and a spreadsheet
        /// reads each as one cell.
        /// </summary>
        private static string CsvField(string text)
        {
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
                return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One cell style, right-aligned with N2 format, is shared by the DA%, RA% and Invoice
        /// Price columns, so changing it changes all three.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabRADA = new System.Windows.Forms.TabPage();
            this.tabAnti = new System.Windows.Forms.TabPage();
            this.grdCurRADA = new System.Windows.Forms.DataGridView();
            this.grdAntiInvPric = new System.Windows.Forms.DataGridView();
            this.colRADAPrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRADACatg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRADALnItm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRADAItmCd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRADADesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRADAUnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRADADate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRADADAPct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRADARAPct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAntiPrj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAntiCatg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAntiLnItm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAntiItmCd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAntiDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAntiType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAntiDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAntiPric = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabRADA.SuspendLayout();
            this.tabAnti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCurRADA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAntiInvPric)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabRADA);
            this.tabControl1.Controls.Add(this.tabAnti);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 0;
            // 
            // tabRADA
            // 
            this.tabRADA.Controls.Add(this.grdCurRADA);
            this.tabRADA.Name = "tabRADA";
            this.tabRADA.Text = "Mix Design Percentages";
            // 
            // tabAnti
            // 
            this.tabAnti.Controls.Add(this.grdAntiInvPric);
            this.tabAnti.Name = "tabAnti";
            this.tabAnti.Text = "307/411 Anti-Strip Invoice Prices";
            // 
            // grdCurRADA
            // 
            this.grdCurRADA.AllowUserToAddRows = false;
            this.grdCurRADA.AllowUserToDeleteRows = false;
            this.grdCurRADA.ReadOnly = true;
            this.grdCurRADA.RowHeadersVisible = false;
            this.grdCurRADA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdCurRADA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCurRADA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRADAPrj,
            this.colRADACatg,
            this.colRADALnItm,
            this.colRADAItmCd,
            this.colRADADesc,
            this.colRADAUnt,
            this.colRADADate,
            this.colRADADAPct,
            this.colRADARAPct});
            this.grdCurRADA.Name = "grdCurRADA";
            this.grdCurRADA.TabIndex = 0;
            this.grdCurRADA.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCurRADA_CellDoubleClick);
            // 
            // grdAntiInvPric
            // 
            this.grdAntiInvPric.AllowUserToAddRows = false;
            this.grdAntiInvPric.AllowUserToDeleteRows = false;
            this.grdAntiInvPric.ReadOnly = true;
            this.grdAntiInvPric.RowHeadersVisible = false;
            this.grdAntiInvPric.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdAntiInvPric.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAntiInvPric.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAntiPrj,
            this.colAntiCatg,
            this.colAntiLnItm,
            this.colAntiItmCd,
            this.colAntiDesc,
            this.colAntiType,
            this.colAntiDate,
            this.colAntiPric});
            this.grdAntiInvPric.Name = "grdAntiInvPric";
            this.grdAntiInvPric.TabIndex = 0;
            this.grdAntiInvPric.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAntiInvPric_CellDoubleClick);
            // 
            // mix design columns
            // 
            this.colRADAPrj.DataPropertyName = "PRJ_NBR";
            this.colRADAPrj.HeaderText = "Project";
            this.colRADAPrj.Name = "colRADAPrj";
            this.colRADACatg.DataPropertyName = "CATG_NBR";
            this.colRADACatg.HeaderText = "Catg Nbr";
            this.colRADACatg.Name = "colRADACatg";
            this.colRADALnItm.DataPropertyName = "LN_ITM_NBR";
            this.colRADALnItm.HeaderText = "Ln Itm Nbr";
            this.colRADALnItm.Name = "colRADALnItm";
            this.colRADAItmCd.DataPropertyName = "ITM_CD";
            this.colRADAItmCd.HeaderText = "Item Cd";
            this.colRADAItmCd.Name = "colRADAItmCd";
            this.colRADADesc.DataPropertyName = "DESC1";
            this.colRADADesc.HeaderText = "Description";
            this.colRADADesc.Name = "colRADADesc";
            this.colRADADesc.Width = 200;
            this.colRADAUnt.DataPropertyName = "UNT_T";
            this.colRADAUnt.HeaderText = "Units";
            this.colRADAUnt.Name = "colRADAUnt";
            this.colRADADate.DataPropertyName = "ASPHALT_DT";
            this.colRADADate.HeaderText = "Date";
            this.colRADADate.Name = "colRADADate";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle1.Format = "N2";
            this.colRADADAPct.DataPropertyName = "MIX_DSGN_AC_P";
            this.colRADADAPct.DefaultCellStyle = dataGridViewCellStyle1;
            this.colRADADAPct.HeaderText = "DA%";
            this.colRADADAPct.Name = "colRADADAPct";
            this.colRADARAPct.DataPropertyName = "RECYC_AC_P";
            this.colRADARAPct.DefaultCellStyle = dataGridViewCellStyle1;
            this.colRADARAPct.HeaderText = "RA%";
            this.colRADARAPct.Name = "colRADARAPct";
            // 
            // anti-strip columns
            // 
            this.colAntiPrj.DataPropertyName = "PRJ_NBR";
            this.colAntiPrj.HeaderText = "Project";
            this.colAntiPrj.Name = "colAntiPrj";
            this.colAntiCatg.DataPropertyName = "CATG_NBR";
            this.colAntiCatg.HeaderText = "Catg Nbr";
            this.colAntiCatg.Name = "colAntiCatg";
            this.colAntiLnItm.DataPropertyName = "LN_ITM_NBR";
            this.colAntiLnItm.HeaderText = "Ln Itm Nbr";
            this.colAntiLnItm.Name = "colAntiLnItm";
            this.colAntiItmCd.DataPropertyName = "ITM_CD";
            this.colAntiItmCd.HeaderText = "Item Cd";
            this.colAntiItmCd.Name = "colAntiItmCd";
            this.colAntiDesc.DataPropertyName = "DESC1";
            this.colAntiDesc.HeaderText = "Description";
            this.colAntiDesc.Name = "colAntiDesc";
            this.colAntiDesc.Width = 200;
            this.colAntiType.DataPropertyName = "ASPHALT_T";
            this.colAntiType.HeaderText = "Type";
            this.colAntiType.Name = "colAntiType";
            this.colAntiDate.DataPropertyName = "ASPHALT_DT";
            this.colAntiDate.HeaderText = "Date";
            this.colAntiDate.Name = "colAntiDate";
            this.colAntiPric.DataPropertyName = "PG_INV_PRIC";
            this.colAntiPric.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAntiPric.HeaderText = "Invoice Price";
            this.colAntiPric.Name = "colAntiPric";
            // 
            // PricPayAdj_tabs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.Controls.Add(this.tabControl1);
            this.Name = "PricPayAdj_tabs";
            this.Text = "Price Payment Adjustment Setup";
            this.tabControl1.ResumeLayout(false);
            this.tabRADA.ResumeLayout(false);
            this.tabAnti.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCurRADA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAntiInvPric)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
