/*
 * Windows Forms screen that keeps the dated mix-design (DA) and recycled (RA) asphalt percentages
 * for one contract, project and line item, stored as ASPHALT_T = 'RADA' rows of
 * T_GARLAREL_PADJ_ASPHALT. The constructor loads those rows into the grid using keys held in
 * Globals. Clicking a row copies it into the entry boxes, and AllowOpenDelete then decides whether
 * that record may be opened or deleted. Menu items and toolbar buttons other than Exit go through
 * MenuToolbarSelected, and SetACMenuToolBar enables the controls that suit each screen state. Save
 * runs ValidateRADASave_new, whose chain of database checks must all pass before ACItmSQL inserts
 * or updates; the grid and the parent form's grid are then reloaded, with results shared through
 * Globals.gbOk2Save and other Globals members.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OracleClient;

namespace PricPayAdj
{
/// <summary>
/// The form needs Globals to hold the contract, project, line item and item details before it is
/// built. It also needs parentform to be set before any save, delete, export or date check, because
/// each of those calls into the parent tabs form.
/// </summary>
public class RADASetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Mirrors maskedTextBox1.Text on every change through maskedTextBox1_TextChanged, so code
        /// outside the form can read the date string as it was typed or picked.
        /// </summary>
        public string value; 

        /// <summary>
        /// Created at run time by Date_control_init rather than in InitializeComponent. It stays
        /// hidden until button1 toggles it and hides itself again once a date is chosen.
        /// </summary>
        private System.Windows.Forms.MonthCalendar CalendarSel;

        /// <summary>
        /// True between New and a successful Save. While it is false, CheckDate_new treats an
        /// unchanged date on the grid's current row as the record's own date and skips the
        /// duplicate query. A row click and a save both set it back to false.
        /// </summary>
        private Boolean bNew;
        /// <summary>
        /// Earliest RADA date for the line item, or today when there is none, set by
        /// check_for_valid_install_dates. check_for_adjustment_on_mix_dt reads it, so the former
        /// must run first, as it does in ValidateRADASave_new.
        /// </summary>
        public System.DateTime dt_first_install_date;

        /// <summary>
        /// Holds the option of the last New, recorded in SetACMenuToolBar. The Close branch of
        /// MenuToolbarSelected reads it to judge whether an unsaved change exists.
        /// </summary>
        string gbMOption;
        /// <summary>
        /// Set when the hidden dateTimePicker1 drops down and cleared again when the picked date
        /// duplicates a stored one. ValidateRADASave refuses to save while it is false, and
        /// SetACMenuToolBar("New") clears it.
        /// </summary>
        bool gbdatechanged;
        /// <summary>
        /// Parent tabs form supplied through the parentform setter; it is null until that setter
        /// runs.
        /// </summary>
        PricPayAdj_tabs m_parentform;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtContract;
        private System.Windows.Forms.TextBox txtRADAItmCd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtRADAprj;
        private System.Windows.Forms.TextBox txtRADALnItm;
        private System.Windows.Forms.TextBox txtRADACatg;
        private System.Windows.Forms.TextBox txtRADAUnt;
        private System.Windows.Forms.TextBox txtRADADesc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtDAPct;
        private System.Windows.Forms.TextBox txtRAPct;
        private System.Windows.Forms.ToolStripMenuItem servicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.TextBox txtRADASeqNbr;
        private System.Windows.Forms.TextBox txtRADADate;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;

        private IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton DeleteToolStripButton;
        private System.Windows.Forms.ToolStripButton excelToolStripButton;
        private System.Windows.Forms.ToolStripButton ExitToolStripButton;
        private System.Windows.Forms.ToolStripButton closeToolStripButton;
        private System.Windows.Forms.TextBox textBox1;
        private MaskedTextBox maskedTextBox1;
        private Button button1;
        /// <summary>
        /// Code looks these grid columns up by their Name strings. Column1 holds DA%, Column2 RA%,
        /// Column3 the mm/dd/yy date text and Column11 the sequence number, each bound through
        /// DataPropertyName to an alias of the Form_load query.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
 
        #region "Constructors"

        /// <summary>
        /// Order matters here. Form_load must fill the grid before SetACMenuToolBar("Load") counts
        /// its rows to enable Excel export and the New menu item. bNew starts false so a first row
        /// click is treated as opening a stored record, and the grid is then placed at y=170, the
        /// closed-state position used throughout.
        /// </summary>
        public RADASetup()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
             // Form_load runs before parentform can be assigned, so it relies on Globals only and
             // never touches m_parentform.
             Form_load();
             bNew = false;

            this.SetACMenuToolBar("Load");
            this.dataGridView1.Location = new System.Drawing.Point(0, 170);

            // Runs last because it reads maskedTextBox1 and adds the calendar to this.Controls,
            // both of which exist only after InitializeComponent.
            Date_control_init();
        }

        /// <summary>
        /// Builds the pop-up MonthCalendar at a fixed point over the lower form and wires its
        /// DateSelected event. It also hooks maskedTextBox1.TextChanged here rather than in the
        /// designer code. The calendar is added hidden, so only button1_Click shows it.
        /// </summary>
        private void Date_control_init()
        {
                /***********************************
         * Create CalendarSel and add it to the form.
         ***********************************/
                      
                CalendarSel = new System.Windows.Forms.MonthCalendar();
                CalendarSel.Location = new System.Drawing.Point(455, 192);
                CalendarSel.DateSelected += new DateRangeEventHandler(this.CalendarSel_ChooseDate);
 
                maskedTextBox1.TextChanged += new System.EventHandler(this.maskedTextBox1_TextChanged);

                this.Controls.AddRange(new Control[] { CalendarSel});
                CalendarSel.Visible = false;
           }

        /// <summary>
        /// Copies the chosen day into the masked date box as two-digit month, day and year,
        /// matching the "00/00/00" mask; picking 7 March 2021 writes "03/07/21". For a single
        /// clicked day SelectionEnd equals SelectionStart, and hiding the calendar afterwards lets
        /// one click both pick and dismiss.
        /// </summary>
        private void CalendarSel_ChooseDate(Object sender, DateRangeEventArgs e)
        {
            string date_string_MM_DD_YY = CalendarSel.SelectionEnd.ToString("MM/dd/yy");
            maskedTextBox1.Text = date_string_MM_DD_YY;
            CalendarSel.Visible = false;
            }

        private void maskedTextBox1_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the public value field in step with the box, including changes made by code such
        /// as clearing the date or filling it from the calendar or a grid row.
        /// </summary>
        private void maskedTextBox1_TextChanged(object sender, System.EventArgs e)
        {
            value = maskedTextBox1.Text;


        }

        #endregion "Constructors"

        #region "Loading RADA Details"
        /// <summary>
        /// Rebuilds the grid and the header boxes from Globals, and runs again after each save and
        /// delete so the grid shows the stored state. The query returns the date twice: ASPHALT_DT
        /// as mm/dd/yy text for display in Column3, and the raw date as SORT_DATE. Ordering by
        /// SORT_DATE sorts by real date, whereas descending text order would put "12/01/19" above
        /// "01/05/20".
        /// </summary>
        private void Form_load() 
        {
            this.Text = " Mix Design Percentage Setup";
            string StrSQL = "SELECT PRJ_NBR, LN_ITM_NBR, ASPHALT_SEQ_NBR, " 
                                                    + "CATG_NBR, ITM_CD, DESC1, UNT_T, to_char(ASPHALT_DT,'mm/dd/yy') as ASPHALT_DT, " 
                                                    + " RECYC_AC_P, MIX_DSGN_AC_P , ASPHALT_DT as SORT_DATE FROM T_GARLAREL_PADJ_ASPHALT "
                                                    + "Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr AND LN_ITM_NBR = :ln_itm_nbr and asphalt_t = 'RADA' " 
                                                    + "ORDER BY SORT_DATE DESC ";

            // GetData binds :cont_id, :prj_nbr and :ln_itm_nbr itself from the same Globals used
            // for the header boxes below, so the grid and the boxes describe the same line item.
            GetData(StrSQL, dataGridView1);
            // The header boxes are read-only displays filled with trimmed values. Queries that
            // bind txtRADAprj.Text or txtRADALnItm.Text therefore get the trimmed forms, while
            // queries that bind the Globals directly get the untrimmed ones.
            txtContract.Text = Globals.gStrContract.Trim();
            txtRADAprj.Text = Globals.gsCurRADAProject.Trim();  
            txtRADACatg.Text = Globals.gsCurRADACategory.Trim();   
            txtRADALnItm.Text = Globals.gsCurRADALineNumber.Trim();  
            txtRADAItmCd.Text = Globals.gsCurRADAItemCd.Trim(); 
            txtRADADesc.Text = Globals.gsCurRADADesc.Trim(); 
            txtRADAUnt.Text = Globals.gsCurRADAUnit.Trim(); 
        }

        #endregion "Loading RADA Details"

        #region "Loading Data to Grid"

        /// <summary>
        /// Runs StrSQL1 with the three line-item parameters taken from Globals, fills a DataSet
        /// table named "DataSet" and binds its DefaultView to the given grid. Any SQL passed in
        /// must use exactly the parameter names :cont_id, :prj_nbr and :ln_itm_nbr. Row height and
        /// font are set before the binding so the rows created by it pick them up.
        /// </summary>
        private void GetData(string StrSQL1, DataGridView dataGridname)
        {
            //****************************
            // Populate Grid
            //****************************
            
            OracleDataAdapter myAccountData  = new OracleDataAdapter();

            // A fresh connection per call. Fill leaves a connection it finds open still open, so
            // the explicit Close after binding is what releases it.
            OracleConnection myAccountConnection = new OracleConnection(Globals.gStrConnectionString);
            OracleCommand myAccountCommand = new OracleCommand();
            myAccountCommand.CommandText = StrSQL1;
            myAccountCommand.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
            myAccountCommand.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
            myAccountCommand.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
             
            myAccountData.SelectCommand = myAccountCommand;
            myAccountData.SelectCommand.Connection = myAccountConnection;
            myAccountConnection.ConnectionString = Globals.gStrConnectionString;
            myAccountConnection.Open();

            DataSet mydata = new DataSet();
            // The table is named "DataSet", and that name is used to fetch it again for the
            // binding below.
            myAccountData.Fill(mydata, "DataSet");

            //Set Default Row Height
            dataGridname.RowTemplate.Height = 15;

            // Set Default Font
             dataGridname.DefaultCellStyle.Font = new Font("MS Sans Serif", 9.5f, GraphicsUnit.Pixel);

            // The designer columns carry DataPropertyName values, so binding fills them by column
            // name rather than by position.
            dataGridname.DataSource = mydata.Tables["DataSet"].DefaultView;

            myAccountConnection.Close();

        }

        #endregion "Loading Data to Grid"

        #region "Menu Events"

        private void txtRADAUnt_TextChanged(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Menu and toolbar New both go through MenuToolbarSelected("New"), so they share one path.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("New");
        }

        #endregion "Menu Events"

        /// <summary>
        /// Works out the sequence number for a new record into Globals.giSeqNbr. It reads the
        /// highest RADA sequence for the line item, and a highest value above 1 simply gets 1
        /// added, so a maximum of 3 gives 4. A maximum of 0 or 1 leads to a second query on the
        /// sequence-1 row. A null date there marks the cleared row kept by DeleteRADARecord, so 1
        /// is reused, while a dated row gives 2.
        /// </summary>
        private void GetMaxACSeqNbr()
        {
            string strMaxSeqNbr;
            strMaxSeqNbr = "Select max(ASPHALT_SEQ_NBR) As MaxSeqNbr From T_GARLAREL_PADJ_ASPHALT "
                    + "Where CONT_ID = :cont_id And   PRJ_NBR  = :prj_nbr And   LN_ITM_NBR  = :ln_itm_nbr and asphalt_t = 'RADA' ";

            //**********************
            // Determining Max Seq Nbr
            //********************** 
            OracleConnection mycon9 = new OracleConnection(Globals.gStrConnectionString);
            mycon9.Open();
            OracleCommand mysql9 = mycon9.CreateCommand();
            mysql9.CommandText = strMaxSeqNbr;
            mysql9.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
            mysql9.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
            mysql9.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
            OracleDataReader mydatareader17 = mysql9.ExecuteReader();

            while (mydatareader17.Read())
            {
                // MAX without GROUP BY returns one row, so this loop body runs once. The value
                // passes through its string form before conversion.
                Globals.giSeqNbr = Convert.ToInt32(mydatareader17["MaxSeqNbr"].ToString());
                // txtRADASeqNbr shows the highest stored sequence before the increment below. The
                // New path clears the box straight afterwards through ClearDetails, and an empty
                // box is what later makes Save choose between insert and update.
                txtRADASeqNbr.Text = Convert.ToString(Globals.giSeqNbr);

                // A stored maximum of 0 is treated as 1 so it goes through the same sequence-1
                // check below.
                if (Globals.giSeqNbr == 0)
                {
                    Globals.giSeqNbr = 1;

                }
            }

            mycon9.Close();

            if (Globals.giSeqNbr == 1)
            {

                // Looks only at the sequence-1 row, to tell a cleared row apart from a real first
                // record.
                strMaxSeqNbr = "SELECT ASPHALT_DT FROM T_GARLAREL_PADJ_ASPHALT "
                    + "Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr AND LN_ITM_NBR = :ln_itm_nbr AND ASPHALT_SEQ_NBR = 1 AND ASPHALT_T = 'RADA' ";

                OracleConnection mycon10 = new OracleConnection(Globals.gStrConnectionString);
                mycon10.Open();
                OracleCommand mysql10 = mycon10.CreateCommand();
                mysql10.CommandText = strMaxSeqNbr;
                mysql10.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
                mysql10.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
                mysql10.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
                OracleDataReader mydatareader18 = mysql10.ExecuteReader();

                while (mydatareader18.Read())
                {
                    // An empty ASPHALT_DT means the sequence-1 row holds no mix date, so the new
                    // record takes over that row instead of adding sequence 2.
                    if (mydatareader18["ASPHALT_DT"].ToString() == "")
                    {
                        Globals.giSeqNbr = 1;
                    }
                    else
                    {
                        Globals.giSeqNbr = Globals.giSeqNbr + 1;
                    }
                }

                mycon10.Close();
            }

            else
            {
                Globals.giSeqNbr = Globals.giSeqNbr + 1;
            }

        }

        /// <summary>
        /// Save-time check that leaves Globals.gbOk2Save true only when every test passes, stopping
        /// at the first failure with a message and focus on the field to fix. The order is: DA
        /// present, numeric, above 0 and at most 100; RA present, numeric, 0 to 100; then the date,
        /// which must be well formed, not a duplicate, not before a used adjustment date, not
        /// before the base date, and consistent with install dates and adjusted DWRs; last, at most
        /// two decimals in each percentage. The parsed values are left in Globals.gSngDAPct and
        /// gSngRAPct for the save methods.
        /// </summary>
        private void ValidateRADASave_new()
        {
            // Starts true so that only a failing test below clears it.
            Globals.gbOk2Save = true;
            double textlength;
            double decimalpos;
            double decimalvalue;
            double pctvalue;
            System.DateTime dt_RADA_date;
            System.DateTime dt_test_dt;
            string str_fld;
            System.DateTime dt_prev_used_date;

            // Each failure below shows its message, focuses the offending box and clears
            // gbOk2Save. Because of the nested else chain, a later test runs only once every
            // earlier one has passed.
            if (this.txtDAPct.Text == "")
            {
                MessageBox.Show(" DA Value must be greater than zero.", " DA Asphalt Percentage Error");
                txtDAPct.Focus();
                txtDAPct.Focus();
                txtDAPct.SelectAll();
                Globals.gbOk2Save = false;

            }

            else
            {
                str_fld = txtDAPct.Text;
                if (Globals.IsNumeric(str_fld) == false)
                {
                    MessageBox.Show("Invalid Mix Design Asphalt Percentage Entry; " + txtDAPct.Text + "value must be zero or greater and less than 100", " Mix Design Asphalt Percentage Error");
                    txtDAPct.Focus();
                    txtDAPct.Focus();
                    txtDAPct.SelectAll();
                    Globals.gbOk2Save = false;
                }

                else
                {

                    Globals.gSngDAPct = Convert.ToDouble(txtDAPct.Text);
                    // DA must be above zero, so 0 fails here, while the RA test below accepts 0;
                    // 100 passes for both.
                    if (Globals.gSngDAPct > 100 || Globals.gSngDAPct <= 0)
                    {
                        MessageBox.Show("Invalid Mix Design Asphalt Percentage Entry; " + txtDAPct.Text + ".Value must be zero or greater and less than 100.", " Mix Design Asphalt Percentage Error");
                        txtDAPct.Focus();
                        txtDAPct.Focus();
                        txtDAPct.SelectAll();
                        Globals.gbOk2Save = false;
                    }

                    else
                    {
                        if (this.txtRAPct.Text == "")
                        {
                            MessageBox.Show("Invalid Recycled Asphalt Percentage Entry; " + txtRAPct.Text + "Value must be zero or greater and less than 100", " Recycled Asphalt Percentage Error");
                            txtRAPct.Focus();
                            txtRAPct.SelectAll();
                            Globals.gbOk2Save = false;

                        }
                        else
                        {
                            str_fld = txtRAPct.Text;
                            if (Globals.IsNumeric(str_fld) == false)
                            {
                                MessageBox.Show("Invalid Recycled Asphalt Percentage Entry; " + txtRAPct.Text + "value must be zero or greater and less than 100 ", " Recycled Asphalt Percentage Error");
                                txtRAPct.Focus();
                                txtRAPct.SelectAll();
                                Globals.gbOk2Save = false;
                            }

                            else
                            {
                                Globals.gSngRAPct = Convert.ToDouble(txtRAPct.Text);
                                if (Globals.gSngRAPct > 100 || Globals.gSngRAPct < 0)
                                {
                                    MessageBox.Show("Invalid Recycled Asphalt Percentage Entry; " + txtRAPct.Text + ".Value must be zero or greater and less than 100. ", " Recycled Asphalt Percentage Error");
                                    txtRAPct.Focus();
                                    txtRAPct.SelectAll();
                                    Globals.gbOk2Save = false;
                                }

                                else
                                {
                                    str_fld = maskedTextBox1.Text;
                                    // The format is checked by the parent form, so m_parentform
                                    // must already be set. On failure the box is emptied and its
                                    // mask reset so the user retypes the date in mm/dd/yy form.
                                    if (m_parentform.isValidDate(str_fld) == false)
                                    {
                                        MessageBox.Show("Invalid Mix Design Asphalt date entry; " + str_fld + ".Please enter with leading zeroes as; mm/dd/yy.", " Mix Design Asphalt Percentage Error");
                                        this.maskedTextBox1.Text = "";
                                        this.maskedTextBox1.Mask = "00/00/00";
                                        maskedTextBox1.Focus();
                                        maskedTextBox1.SelectAll();

                                        Globals.gbOk2Save = false;
                                    }

                                    else
                                    {
                                        // CheckDate_new repeats the format test and then looks for
                                        // another RADA row with the same date. It shows its own
                                        // message, so only the flag is set here.
                                        if (CheckDate_new() == false)
                                        {
                                            Globals.gbOk2Save = false;

                                        }
                                        else
                                        {
                                            // Convert.ToDateTime parses the masked text with the
                                            // current culture, the same call CheckDate_new and the
                                            // two save methods use on this text.
                                            dt_RADA_date = Convert.ToDateTime(maskedTextBox1.Text);

                                            OracleConnection mycon3 = new OracleConnection(Globals.gStrConnectionString);
                                            string strTR1;
                                            // Takes the latest price-adjustment asphalt date at or
                                            // after the entered date, for 307, 411 or BIT price
                                            // indexes on this line item. The descending order
                                            // means the first row read is that latest date.
                                            strTR1 = "SELECT PADJ_ASPHALT_DT FROM T_GARLAREL_PADJ_ITM "
                                            + "Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr"
                                            + " AND LN_ITM_NBR = :ln_itm_nbr AND (PRIC_INDX_T like '307%' or PRIC_INDX_T like '411%' or PRIC_INDX_T like 'BIT%') and PADJ_ASPHALT_DT >= :asphalt_dt "
                                             + "  ORDER BY PADJ_ASPHALT_DT DESC ";


                                            mycon3.Open();
                                            OracleCommand mysql3 = mycon3.CreateCommand();
                                            mysql3.CommandText = strTR1;
                                            mysql3.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
                                            mysql3.Parameters.Add("prj_nbr", OracleType.Char).Value = txtRADAprj.Text;
                                            mysql3.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = txtRADALnItm.Text;
                                            // Only the date part of the entered value is bound, so
                                            // the >= comparison in the query starts at midnight of
                                            // that day.
                                            mysql3.Parameters.Add("asphalt_dt", OracleType.DateTime).Value = dt_RADA_date.Date;
                                            OracleDataReader mydatareader3 = mysql3.ExecuteReader();
                                            mydatareader3.Read();
                                            bool bTR3 = mydatareader3.HasRows;

                                            // str_fld is reset first so that a reader without rows
                                            // leaves it empty and the comparison below is skipped.
                                            str_fld = "";
                                            if (bTR3 == true)
                                                str_fld = mydatareader3["PADJ_ASPHALT_DT"].ToString();

                                            // A null PADJ_ASPHALT_DT reads back as an empty string
                                            // and is ignored.
                                            if (bTR3 == true && str_fld != "")
                                            {
                                               dt_prev_used_date = Convert.ToDateTime(str_fld);
                                               // The query already returns only dates on or after
                                               // the entry, so this refuses any entry that falls
                                               // before a later used date, while a used date equal
                                               // to the entry passes. For example, an entry of
                                               // 05/01/20 fails against a used date of 06/01/20 and
                                               // passes against one of 05/01/20.
                                               if (dt_prev_used_date  > dt_RADA_date)
                                                {
                                                    MessageBox.Show("Invalid Mix Design Asphalt Date Entry; " + string.Format("{0:MM/dd/yy}", dt_RADA_date) + ". Date must greater than previous; " + string.Format("{0:MM/dd/yy}", dt_prev_used_date) +
                                                    " when previous date has been used in adjustment(s) ", " Mix Design Asphalt Percentage Error");
                                                    this.maskedTextBox1.Focus();
                                                    maskedTextBox1.SelectAll();
                                                    Globals.gbOk2Save = false;
                                                    return;
                                                }
                                            }

                                            mycon3.Close();

                                            // This lower bound is checked here only for sequence
                                            // number 1. check_for_valid_install_dates then applies
                                            // a base-date bound of its own, built from the same
                                            // Globals.glPAJBDt, to every record.
                                            if (Globals.giSeqNbr == 1)
                                            {
                                                dt_test_dt = Globals.convertNumToDate(Globals.glPAJBDt);
                                                if (dt_RADA_date < dt_test_dt)
                                                {
                                                    MessageBox.Show("Invalid Mix Design Asphalt Date Entry; " + string.Format("{0:MM/dd/yy}", dt_RADA_date) + ". Date must greater than or equal to Price Adjustments Base Date; " +
                                                     string.Format("{0:MM/dd/yy}", dt_test_dt), " Mix Design Asphalt Percentage Error");
                                                    this.maskedTextBox1.Focus();
                                                    maskedTextBox1.SelectAll();
                                                    Globals.gbOk2Save = false;
                                                    return;
                                                }
                                            }

                                            // check_for_valid_install_dates must run before
                                            // check_for_adjustment_on_mix_dt, because it sets
                                            // dt_first_install_date, which the latter compares
                                            // against.
                                            Globals.gbOk2Save = check_for_valid_install_dates(dt_RADA_date);
                                            if (Globals.gbOk2Save == false)
                                            {
                                                this.maskedTextBox1.Focus();
                                                maskedTextBox1.SelectAll();
                                                // Leaving a percentage box runs its check, which sets
                                                // gbOk2Save to true again.
                                                Globals.gbOk2Save = false;
                                            }
                                            else
                                            {
                                                // check_for_adjustment_on_mix_dt returns
                                                // Globals.gbOk2Save itself, which
                                                // check_for_valid_install_dates has just set true,
                                                // unless adjusted DWRs forbid the date.
                                                Globals.gbOk2Save = check_for_adjustment_on_mix_dt(dt_RADA_date);
                                                if (Globals.gbOk2Save == false)
                                                {
                                                    this.maskedTextBox1.Focus();
                                                    maskedTextBox1.SelectAll();
                                                    Globals.gbOk2Save = false;

                                                }
                                                else
                                                {
                                                    // Do the Decimal / whole number Test stuff
                                                    textlength = txtDAPct.Text.Length;
                                                    // Worked example of the decimal-place test for
                                                    // "12.345": textlength is 6 and IndexOf(".") is 2,
                                                    // so decimalpos is 3; Substring(3, 3) is "345", and
                                                    // 345 printed has 3 digits, so it fails. For "5.25"
                                                    // the tail "25" passes. Without a point decimalpos
                                                    // is 0 and the whole text is measured, so "12"
                                                    // passes and "100" measures 3 but gets through on
                                                    // the pctvalue != 100 term.
                                                    pctvalue = Convert.ToDouble(txtDAPct.Text.Substring(0, Convert.ToInt32(textlength)));
                                                    decimalpos = txtDAPct.Text.IndexOf(".") + 1;
                                                    decimalvalue = Convert.ToDouble(txtDAPct.Text.Substring(Convert.ToInt32(decimalpos), Convert.ToInt32(textlength) - Convert.ToInt32(decimalpos)));
                                                    // The second term counts raw characters after the
                                                    // point, which catches tails whose numeric value is
                                                    // shorter than their text. For "1.050" the
                                                    // decimalvalue is 50, only two digits, but there are
                                                    // 3 characters after the point, so it fails.
                                                    if ((Convert.ToString(decimalvalue).Length > 2 || (decimalpos > 0 && textlength - decimalpos > 2)) && pctvalue != 100)
                                                    {
                                                        MessageBox.Show("Only 2 decimal places allowed for Recycled Aspahlt Percentage; " + txtDAPct.Text,
                                                            " Recycled Aspahlt Percentage Entry Error");
                                                        txtDAPct.Focus();
                                                        txtDAPct.SelectAll();
                                                        Globals.gbOk2Save = false;
                                                    }
                                                    else
                                                    {
                                                        textlength = txtRAPct.Text.Length;
                                                        pctvalue = Convert.ToDouble(txtRAPct.Text.Substring(0, Convert.ToInt32(textlength)));
                                                        decimalpos = txtRAPct.Text.IndexOf(".") + 1;
                                                        decimalvalue = Convert.ToDouble(txtRAPct.Text.Substring(Convert.ToInt32(decimalpos), Convert.ToInt32(textlength) - Convert.ToInt32(decimalpos)));
                                                        // As in the DA test above, 100 is exempt.
                                                        if ((Convert.ToString(decimalvalue).Length > 2 || (decimalpos > 0 && textlength - decimalpos > 2)) && pctvalue != 100)
                                                        {
                                                            MessageBox.Show("Only 2 decimal places allowed for Recycled Aspahlt Percentage; " + txtRAPct.Text,
                                                                " Recycled Aspahlt Percentage Entry Error");
                                                            txtRAPct.Focus();
                                                            txtRAPct.SelectAll();
                                                            Globals.gbOk2Save = false;
                                                        }
                                                    }

                                                }
                                            }

                                        }

                                    }
                                }

                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Returns false and clears the date box when the date is badly formed or another RADA row
        /// for this line item already has it; otherwise it returns true. An empty grid returns true
        /// at once, because the grid is loaded from the same table and key, so no stored date can
        /// clash.
        /// </summary>
        private Boolean CheckDate_new()
        {
            int intcount;
            string strTR2;
            string str_fld;

            str_fld = maskedTextBox1.Text;

             // gsDBMS is forced to "Oracle" here, so the Oracle branches below are the ones taken.
             Globals.gsDBMS = "Oracle";

             if (m_parentform.isValidDate(str_fld) == false)
             {
                 MessageBox.Show("Invalid Mix Design Asphalt date entry; " + str_fld + ". Please enter with leading zeroes as; mm/dd/yy.", "Mix Design Asphalt Percentage Error");
                 this.maskedTextBox1.Text = "";
                 this.maskedTextBox1.Mask = "00/00/00";
                 maskedTextBox1.Focus();
                 maskedTextBox1.SelectAll();
                 return false;
             }

            else
             {
                System.DateTime dt_fld = System.Convert.ToDateTime(str_fld);
                if (dataGridView1.RowCount == 0)
                {
                    return true;
                }

                // The current row is the one last clicked, whose values
                // dataGridView1_CellContentClick copied into the boxes.
                int iRowNbr = dataGridView1.CurrentCell.RowIndex;

                // Column3 holds the date as mm/dd/yy text from the Form_load query, so it is
                // parsed back to a DateTime before comparing; a row showing "03/07/21" with the
                // same entry returns true here.
                string rowString = dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString();
                if (rowString != "" && bNew == false)
                {
                    System.DateTime row_dt = System.Convert.ToDateTime(rowString);

                    if (dt_fld == row_dt )
                    {
                        return true;
                    }
                }

                // Counts the RADA rows of this contract, project and line item that hold the
                // entered date. The record being edited is included in that count, which is why
                // its own unchanged date was accepted above.
                OracleConnection mycon = new OracleConnection(Globals.gStrConnectionString);
                strTR2 = "SELECT COUNT(*) as count FROM T_GARLAREL_PADJ_ASPHALT "
                + "Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr AND LN_ITM_NBR = :ln_itm_nbr AND ASPHALT_T = 'RADA' ";

                if (Globals.gsDBMS == "Oracle")
                {
                    strTR2 = strTR2 + "AND ASPHALT_DT = :asphalt_dt";
                }
                else
                {
                    strTR2 = strTR2 + "AND ASPHALT_DT = :asphalt_dt ";
                }
                mycon.Open();
                OracleCommand mysql = mycon.CreateCommand();
                mysql.CommandText = strTR2;
                mysql.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
                mysql.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
                mysql.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
                if (Globals.gsDBMS == "Oracle")
                {
                    // Bound as a full DateTime, so a stored date matches only when it carries the
                    // same time of day as the parsed entry, which is midnight.
                    mysql.Parameters.Add("asphalt_dt", OracleType.DateTime).Value = dt_fld;
                }
                else
                {
                    mysql.Parameters.AddWithValue("asphalt_dt", Globals.gsSYBDate);
                }
                OracleDataReader mydatareader = mysql.ExecuteReader();
                mydatareader.Read();
                // COUNT(*) is read through its string form into a 16-bit integer.
                intcount = Convert.ToInt16(mydatareader["count"].ToString());
                mycon.Close();
                // For example, entering 03/07/21 when another RADA row for the same contract,
                // project and line item already has that date makes the count 1, and the entry is
                // refused.
                if (intcount > 0)
                {
                     MessageBox.Show("Duplicate Mix Design Asphalt date entry; " + string.Format("{0:MM/dd/yy}", dt_fld), " Mix Design Asphalt Percentage Error");
                     Globals.gbOk2Save = false;
                     this.maskedTextBox1.Text = "";
                     this.maskedTextBox1.Mask = "00/00/00";
                     maskedTextBox1.Focus();
                     maskedTextBox1.SelectAll();
                     return false;
                }

                return true;
            }
        }


        // Make sure you don't have any adjustment  dates after Mix Dt

        private bool check_for_adjustment_on_mix_dt(System.DateTime a_dt_install_date)
        {
            // Refuses a mix date later than the earliest RADA date whenever an adjusted (adjusted
            // = 'Y') DWR item of type 307, 411 or BIT on this line item is dated on or after it.
            // dwr_dt is stored as text and converted with to_date(dwr_dt, 'yyyy/mm/dd') before
            // comparing. With a first date of 03/01/20 and an adjusted DWR dated 07/15/20, an
            // entry of 06/01/20 fails and an entry of 02/01/20 passes.
            OracleConnection mycon2;
            OracleCommand mysql2;
            OracleDataReader mydatareader2;
            string strTR11;

            bool bTR;
            System.DateTime dt_test_dt;

            strTR11 = " SELECT to_date(dwr_dt, 'yyyy/mm/dd')as dwr_dt FROM T_GARLAREL_PADJ_dwr_ITM " +
              " Where CONT_ID = :cont_id  AND " +
              "PRJ_NBR = :prj_nbr  AND " +
              "LN_ITM_NBR = :ln_itm_nbr  AND " +
              "(adj_t like '307%'   or adj_t like '411%'   or adj_t like 'BIT%') and " +
              "adjusted = 'Y'  and  to_date(dwr_dt, 'yyyy/mm/dd') >= :install_dt";

  
            mycon2 = new OracleConnection(Globals.gStrConnectionString);
            mycon2.Open();
            mysql2 = mycon2.CreateCommand();
            mysql2.CommandText = strTR11;
            mysql2.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
            mysql2.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
            mysql2.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
            mysql2.Parameters.Add("install_dt", OracleType.DateTime).Value = a_dt_install_date;
            mydatareader2 = mysql2.ExecuteReader();
            // HasRows is read before Read, and only the first row's dwr_dt is read; any one
            // matching row is enough to trigger the test below.
            bTR = mydatareader2.HasRows ;
            if (bTR == true)
            {
                mydatareader2.Read();
                dt_test_dt = Convert.ToDateTime(mydatareader2["dwr_dt"].ToString());

                // Only dates after dt_first_install_date are refused, so an entry on or before it
                // passes even when adjusted DWRs exist.
                if (a_dt_install_date > dt_first_install_date)
                {
                    MessageBox.Show("Mix Design Date cannot be used, DWR's with this date have already been adjusted under previous Mix Design Date ",
                             "Invalid Mix Design Asphalt Date Entry");
                    Globals.gbOk2Save = false;
                }

            }

            else
            {
                Globals.gbOk2Save = true;
            }

            mycon2.Close();

            // When rows exist but the date is not later than the first date, the flag is returned
            // exactly as the caller left it.
            return Globals.gbOk2Save;
        }


        /// <summary>
        /// Checks the entry against the base date and against the earliest and latest stored RADA
        /// dates, and records the earliest in dt_first_install_date. Both ends default to today
        /// when the line item has no dated RADA row. The dates of the record being edited count
        /// among the stored dates.
        /// </summary>
        private bool check_for_valid_install_dates(System.DateTime a_dt_RADA_date)
        {
            bool bTR;
            System.DateTime dt_test_dt;

            // glPAJBDt is a numeric date that the parent form turns into a DateTime; entries
            // before it are refused outright.
            dt_test_dt = m_parentform.convertNumToDate(Globals.glPAJBDt);

            if (a_dt_RADA_date < dt_test_dt)
            {
                MessageBox.Show("Date must be on or after Price Adj Base Date " + string.Format("{0:MM/dd/yy}", dt_test_dt), " Mix Design Asphalt Percentage Error");
                return false;

            }

            string strTR1;
            // Ascending order puts the earliest date first; the query is repeated below with
            // descending order to get the latest.
            strTR1 = "SELECT ASPHALT_DT  FROM T_GARLAREL_PADJ_ASPHALT "
                      + "Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr"
                      + " AND LN_ITM_NBR = :ln_itm_nbr AND ASPHALT_T = 'RADA' Order by ASPHALT_DT asc";

            OracleConnection mycon = new OracleConnection(Globals.gStrConnectionString);
            mycon.Open();
            OracleCommand mysql = mycon.CreateCommand();
            mysql.CommandText = strTR1;
            mysql.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
            mysql.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
            mysql.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
            OracleDataReader mydatareader = mysql.ExecuteReader();
            bTR = mydatareader.HasRows;

            // Set before the query, so a line item with no rows, or a first row whose date is null
            // and reads as empty, still leaves today in place.
            dt_first_install_date = System.DateTime.Today;
            if (bTR == true)
            {
                mydatareader.Read();
                if (mydatareader["ASPHALT_DT"].ToString() != "")
                {
                     dt_first_install_date = Convert.ToDateTime(mydatareader["ASPHALT_DT"].ToString());
                }
                
            }

            mycon.Close();

            strTR1 = "SELECT ASPHALT_DT  FROM T_GARLAREL_PADJ_ASPHALT "
                      + "Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr"
                      + " AND LN_ITM_NBR = :ln_itm_nbr AND ASPHALT_T = 'RADA' Order by ASPHALT_DT desc";

            OracleConnection mycon2 = new OracleConnection(Globals.gStrConnectionString);
            mycon2.Open();
            OracleCommand mysql2 = mycon2.CreateCommand();
            mysql2.CommandText = strTR1;
            mysql2.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
            mysql2.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
            mysql2.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
            OracleDataReader mydatareader2 = mysql2.ExecuteReader();
            bTR = mydatareader2.HasRows;

            System.DateTime dt_last_install_date = System.DateTime.Today;
            if (bTR == true)
            {
                mydatareader2.Read();
               if (mydatareader2["ASPHALT_DT"].ToString() != "")
                {
                    dt_last_install_date = Convert.ToDateTime(mydatareader2["ASPHALT_DT"].ToString());
                }
            }

            mycon2.Close();



            // Entries on or after the latest stored date pass, as do entries before the earliest;
            // an entry between them fails. With stored dates 03/01/20 and 09/01/20 and an earlier
            // base date, 02/01/20 and 10/01/20 pass, 05/01/20 fails, and 03/01/20 itself fails
            // because it is not before the first date. With no rows both ends are today, so any
            // entry from the base date onward passes.
            if (a_dt_RADA_date < dt_last_install_date)
            {
                if (a_dt_RADA_date >= dt_test_dt)
                {
                    if (a_dt_RADA_date < dt_first_install_date)
                    {
                        // Okay
                    }

                else
                {
                    // Error
                         MessageBox.Show("Date must be between Base Adjustment Date of; " + string.Format("{0:MM/dd/yy}", dt_test_dt) + " and the first install date of; " +
                         string.Format("{0:MM/dd/yy}", dt_first_install_date), " Invalid Mix Design Asphalt Date Entry");
                     return false;
                }
               }
            }



        return true;
        }


        /// <summary>
        /// Save check built on the hidden dateTimePicker1 instead of the masked box, requiring the
        /// date to be chosen through the picker's drop-down as tracked by gbdatechanged. Its chain
        /// otherwise follows ValidateRADASave_new's order, except that it rejects an RA of 0. It
        /// also compares against the latest used adjustment date regardless of the entered date.
        /// </summary>
        private void ValidateRADASave()
        {
            Globals.gbOk2Save = true;
            if (txtDAPct.Text == "")
            {
                MessageBox.Show(" DA Value must greater than zero." , " DA Asphalt Percentage Error");
                txtDAPct.Focus();
            Globals.gbOk2Save = false;

            }

            else
            {
                string str_fld = txtDAPct.Text;
                if (Globals.IsNumeric(str_fld) == false)
                {
                    MessageBox.Show("Invalid Mix Design Asphalt Percentage Entry; " + txtDAPct.Text + "value must be zero or greater and less than 100" + "Mix Design Asphalt Percentage Error");
                    txtDAPct.Focus();
                    Globals.gbOk2Save = false;
                }

                else
                {

                    Globals.gSngDAPct = Convert.ToDouble(txtDAPct.Text);
                    if (Globals.gSngDAPct > 100 || Globals.gSngDAPct <= 0)
                    {
                        MessageBox.Show("Invalid Mix Design Asphalt Percentage Entry; " + txtDAPct.Text + ".Value must be zero or greater and less than 100." + "Mix Design Asphalt Percentage Error");
                        txtDAPct.Focus();
                        Globals.gbOk2Save = false;
                    }

                    else
                    {
                        if (txtRAPct.Text == "")
                        {
                            MessageBox.Show("Invalid Recycled Asphalt Percentage Entry; " + txtRAPct.Text + "Value must be zero or greater and less than 100" + "Recycled Asphalt Percentage Error");
                            txtRAPct.Focus();
                            Globals.gbOk2Save = false;

                        }
                        else
                        {
                            str_fld = txtRAPct.Text;
                            if (Globals.IsNumeric(txtRAPct.Text) == false)
                            {
                                MessageBox.Show("Invalid Recycled Asphalt Percentage Entry; " + txtRAPct.Text + "value must be zero or greater and less than 100" + " Recycled Asphalt Percentage Error");
                                txtRAPct.Focus();
                                Globals.gbOk2Save = false;
                            }

                            else
                            {
                                Globals.gSngRAPct = Convert.ToDouble(txtRAPct.Text);
                                if (Globals.gSngRAPct > 100 || Globals.gSngRAPct <= 0)
                                {
                                    MessageBox.Show("Invalid Recycled Asphalt Percentage Entry; " + txtRAPct.Text + ".Value must be zero or greater and less than 100." + " Recycled Asphalt Percentage Error");
                                    txtRAPct.Focus();
                                    Globals.gbOk2Save = false;
                                }

                                else
                                {
                                    if (dateTimePicker1.Text == "")
                                    {
                                        MessageBox.Show("Asphalt Percentage date entry is required.Please enter with leading zeroes as; mm/dd/yy." + "Asphalt Percentage Date Error");
                                        dateTimePicker1.Focus();
                                        Globals.gbOk2Save = false;

                                    }

                                    else
                                    {
                                        System.DateTime dt_RADA_date = Convert.ToDateTime(dateTimePicker1.Text);
                                        // gbdatechanged is true only after the picker has dropped
                                        // down and dateTimePicker1_validate has not refused the
                                        // choice as a duplicate.
                                        if (gbdatechanged == false)
                                        {
                                            MessageBox.Show("Invalid Asphalt Percentage date entry. Please enter a Date" + " Asphalt Percentage Date Error");
                                            dateTimePicker1.Focus();
                                            Globals.gbOk2Save = false;
                                        }
                                        else
                                        {
                                            OracleConnection mycon2 = new OracleConnection(Globals.gStrConnectionString);
                                            // PRIC_INDX_T must be one of the three listed codes
                                            // and also match one of the three prefixes.
                                            string strTR1 = "SELECT PADJ_ASPHALT_DT FROM T_GARLAREL_PADJ_ITM "
                                           + "Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr"
                                           + " AND LN_ITM_NBR = :ln_itm_nbr AND PRIC_INDX_T IN ('307','411','BITM') AND (PRIC_INDX_T like '307%' or PRIC_INDX_T like '411%' or PRIC_INDX_T like 'BIT%') ORDER BY PADJ_ASPHALT_DT DESC ";

                                            mycon2.Open();
                                            OracleCommand mysql2 = mycon2.CreateCommand();
                                            mysql2.CommandText = strTR1;
                                            mysql2.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
                                            mysql2.Parameters.Add("prj_nbr", OracleType.Char).Value = txtRADAprj.Text;
                                            mysql2.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = txtRADALnItm.Text;
                                            OracleDataReader mydatareader2 = mysql2.ExecuteReader();
                                            mydatareader2.Read();
                                            bool bTR = mydatareader2.HasRows;
                                            string strout = mydatareader2["PADJ_ASPHALT_DT"].ToString();
                                            if (bTR == true && strout != "")
                                            {
                                                System.DateTime dt_prev_used_date = Convert.ToDateTime(strout);

                                                if (dt_prev_used_date > dt_RADA_date)
                                                {
                                                    MessageBox.Show("Invalid Mix Design Asphalt Date Entry; " + dt_RADA_date + ". Date must greater than previous; " + dt_prev_used_date +
                                                        "when previous date has been used in adjustment(s) Asphalt Percentage Date Error");
                                                    dateTimePicker1.Focus();
                                                    Globals.gbOk2Save = false;
                                                    return;
                                                }
                                            }

                                            mycon2.Close();


                                            // As in ValidateRADASave_new, the base-date bound
                                            // applies here only to the first sequence number.
                                            if (Globals.giSeqNbr == 1)
                                            {
                                                DateTime BaseDate = Globals.convertNumToDate(Globals.glPAJBDt);
                                                if (dt_RADA_date < BaseDate)
                                                {
                                                    MessageBox.Show("Invalid Mix Design Asphalt Date Entry; " + dt_RADA_date + ".Date must greater than or equal to Price Adjustments Base Date; " + BaseDate +
                                                        " Asphalt Percentage Date Error");
                                                    dateTimePicker1.Focus();
                                                    Globals.gbOk2Save = false;
                                                    return;
                                                }
                                            }


                                            // Do the Decimal / whole number Test stuff
                                            double textlength = txtDAPct.Text.Length;
                                            double pctvalue = Convert.ToDouble(txtDAPct.Text.Substring(0, Convert.ToInt32(textlength)));
                                            double decimalpos = txtDAPct.Text.IndexOf(".") + 1;
                                            double decimalvalue = Convert.ToDouble(txtDAPct.Text.Substring(Convert.ToInt32(decimalpos), Convert.ToInt32(textlength) - Convert.ToInt32(decimalpos)));
                                            if (Convert.ToString(decimalvalue).Length > 2 && pctvalue != 100)
                                            {
                                                MessageBox.Show("Only 2 decimal places allowed for Recycled Aspahlt Percentage; " + txtDAPct.Text,
                                                    " Recycled Aspahlt Percentage Entry Error");
                                                txtDAPct.Focus();
                                                Globals.gbOk2Save = false;
                                            }

                                            else
                                            {
                                                textlength = txtRAPct.Text.Length;
                                                pctvalue = Convert.ToDouble(txtRAPct.Text.Substring(0, Convert.ToInt32(textlength)));
                                                decimalpos = txtRAPct.Text.IndexOf(".") + 1;
                                                decimalvalue = Convert.ToDouble(txtRAPct.Text.Substring(Convert.ToInt32(decimalpos), Convert.ToInt32(textlength) - Convert.ToInt32(decimalpos)));
                                                if (Convert.ToString(decimalvalue).Length > 2)
                                                {
                                                    MessageBox.Show("Only 2 decimal places allowed for Recycled Aspahlt Percentage; " + txtRAPct.Text,
                                                    " Recycled Aspahlt Percentage Entry Error");
                                                    txtRAPct.Focus();
                                                    Globals.gbOk2Save = false;
                                                }
                                            }


                                        }
                                    }


                                }

                            }
                        }

                    }
                }
            }
        }

        #region "RADA Validation"



        /// <summary>
        /// Writes the entry for Globals.giSeqNbr. "Update" rewrites the existing row, and any other
        /// mode, including the "New" passed by Save, inserts; the branch is chosen by sMode alone.
        /// Afterwards the grid is moved to (6, 164).
        /// </summary>
        private void ACItmSQL(string sMode)
        {
            string strTR1;
            bool bTR;

            strTR1 = "SELECT CONT_ID, PRJ_NBR, LN_ITM_NBR, ASPHALT_SEQ_NBR, ASPHALT_T, CATG_NBR, ITM_CD, DESC1, UNT_T, " +
                      " ASPHALT_DT, PG_INV_PRIC, RECYC_AC_P, MIX_DSGN_AC_P FROM T_GARLAREL_PADJ_ASPHALT " +
                      "Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr AND LN_ITM_NBR = :ln_itm_nbr"
                       + " AND ASPHALT_SEQ_NBR = :seq_nbr" + " AND ASPHALT_T = 'RADA' " ;

            OracleConnection mycon1TR = new OracleConnection(Globals.gStrConnectionString);
            mycon1TR.Open();
            OracleCommand mysql1TR = mycon1TR.CreateCommand();
            mysql1TR.CommandText = strTR1;
            mysql1TR.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
            mysql1TR.Parameters.Add("prj_nbr", OracleType.Char).Value = txtRADAprj.Text;
            mysql1TR.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = txtRADALnItm.Text;
            mysql1TR.Parameters.Add("seq_nbr", OracleType.Int32).Value = Globals.giSeqNbr;
            OracleDataReader mydatareader1TR = mysql1TR.ExecuteReader();
            bTR = mydatareader1TR.HasRows;
            mycon1TR.Close();

            if (sMode == "Update")
            {
                ACItmSQL_update();
            }

            else
            {
                ACItmSQL_insert();

            }
            // Restore Grid position

            this.dataGridView1.Location = new System.Drawing.Point(6, 164);
        }

        /// <summary>
        /// Updates the date and both percentages of the RADA row with the current sequence number,
        /// taking the percentages from Globals.gSngRAPct and gSngDAPct as parsed by
        /// ValidateRADASave_new. The :seq_nbr parameter appears in both SET and WHERE with one
        /// value, so the sequence number does not change. An OracleException is shown as a message
        /// and not rethrown, so the caller's reload still runs.
        /// </summary>
        private void ACItmSQL_update()
        {
            string str1;
            // Parsed before the try block, so a text the culture cannot read throws to the caller
            // instead of reaching the catch.
            System.DateTime dateValue = System.Convert.ToDateTime(maskedTextBox1.Text);
            str1 = "UPDATE T_GARLAREL_PADJ_ASPHALT SET ASPHALT_DT = :asphalt_dt" +
                   ", RECYC_AC_P = :recyc_ac_p" +
                   ", MIX_DSGN_AC_P = :mix_dsgn_ac_p" + 
                   ", ASPHALT_SEQ_NBR = :seq_nbr Where trim(CONT_ID) = :cont_id" +
                   " AND PRJ_NBR = :prj_nbr AND LN_ITM_NBR = :ln_itm_nbr" +
                   " AND ASPHALT_SEQ_NBR = :seq_nbr AND ASPHALT_T = 'RADA' ";

            try
            {
                OracleConnection mycon = new OracleConnection(Globals.gStrConnectionString);
                mycon.Open();
                OracleCommand mysql = mycon.CreateCommand();
                mysql.CommandText = str1;
                mysql.Parameters.Add("asphalt_dt", OracleType.DateTime).Value = dateValue;
                mysql.Parameters.Add("recyc_ac_p", OracleType.Double).Value = Globals.gSngRAPct;
                mysql.Parameters.Add("mix_dsgn_ac_p", OracleType.Double).Value = Globals.gSngDAPct;
                mysql.Parameters.Add("seq_nbr", OracleType.Int32).Value = Globals.giSeqNbr;
                // The WHERE clause trims CONT_ID, and the contract value is trimmed here to match.
                mysql.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract.Trim();
                mysql.Parameters.Add("prj_nbr", OracleType.Char).Value = txtRADAprj.Text;
                mysql.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = txtRADALnItm.Text;
                OracleDataReader mydatareader = mysql.ExecuteReader();
                mycon.Close();
                mydatareader.Dispose();
            }

            catch (OracleException SQLEXP)
            {
                MessageBox.Show("Error on update " + SQLEXP.Message);
            }


        }

        /// <summary>
        /// Inserts a new RADA row with the sequence number from GetMaxACSeqNbr and the item details
        /// from Globals. The VALUES list is positional, so its order must match the table's column
        /// order. The empty string in the eleventh place is stored as NULL, since Oracle treats ''
        /// as NULL.
        /// </summary>
        private void ACItmSQL_insert()
        {
            string str1;

            System.DateTime dateValue = System.Convert.ToDateTime(maskedTextBox1.Text);

            str1 = "INSERT  INTO T_GARLAREL_PADJ_ASPHALT VALUES ( :cont_id, :prj_nbr" +
                ", :ln_itm_nbr" + ", 'RADA', :seq_nbr" + ", :catg_nbr" +
                ", :itm_cd" + ", :desc1" +
                ", :unt_t" + ",  :asphalt_dt" +
                ", '', :recyc_ac_p,  :mix_dsgn_ac_p )";
            try
            {
                OracleConnection mycon = new OracleConnection(Globals.gStrConnectionString);
                mycon.Open();
                OracleCommand mysql = mycon.CreateCommand();
                mysql.CommandText = str1;
                mysql.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
                mysql.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
                mysql.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
                mysql.Parameters.Add("seq_nbr", OracleType.Int32).Value = Globals.giSeqNbr;
                mysql.Parameters.Add("catg_nbr", OracleType.Char).Value = Globals.gsCurRADACategory;
                mysql.Parameters.Add("itm_cd", OracleType.Char).Value = Globals.gsCurRADAItemCd;
                mysql.Parameters.Add("desc1", OracleType.Char).Value = Globals.gsCurRADADesc;
                mysql.Parameters.Add("unt_t", OracleType.Char).Value = Globals.gsCurRADAUnit;
                mysql.Parameters.Add("asphalt_dt", OracleType.DateTime).Value = dateValue;
                mysql.Parameters.Add("recyc_ac_p", OracleType.Double).Value = Globals.gSngRAPct;
                mysql.Parameters.Add("mix_dsgn_ac_p", OracleType.Double).Value = Globals.gSngDAPct;
                OracleDataReader mydatareader = mysql.ExecuteReader();
                mycon.Close();
                mydatareader.Dispose();
            }

            catch (OracleException SQLEXP)
            {
                MessageBox.Show("Error on update " + SQLEXP.Message);
            }


        }


        #endregion "RADA Validation"

        #region " open record from grid"

        /// <summary>
        /// Loads the clicked row into the entry area: the sequence number from Column11 into
        /// Globals.giSeqNbr and txtRADASeqNbr, RA and DA from Column2 and Column1, and the date
        /// from Column3 into the masked box, the hidden txtRADADate and Globals.gsdtRADADate used
        /// in the delete prompt. It is wired to both CellClick and CellContentClick, so one click
        /// on cell text can run it twice, setting the same values each time. AllowOpenDelete then
        /// decides which actions the row allows.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string str_Mix;
            System.DateTime dateValue;

            // Uses CurrentCell rather than the event's row index, so it follows the grid's current
            // row.
            int iRowNbr = dataGridView1.CurrentCell.RowIndex;
            Globals.giSeqNbr = Convert.ToInt32(dataGridView1.Rows[iRowNbr].Cells["Column11"].FormattedValue.ToString());

            if (dataGridView1.Rows[iRowNbr].Cells["Column2"].FormattedValue.ToString() != "")
            {
                // FormattedValue applies the column's "N2" format, so a stored 4.5 arrives in the
                // box as "4.50", which passes the two-decimal test.
                txtRAPct.Text = dataGridView1.Rows[iRowNbr].Cells["Column2"].FormattedValue.ToString();
                Globals.giRAPct = Convert.ToDouble(txtRAPct.Text);
            }

            if (dataGridView1.Rows[iRowNbr].Cells["Column1"].FormattedValue.ToString() != "")
            {
                txtDAPct.Text = dataGridView1.Rows[iRowNbr].Cells["Column1"].FormattedValue.ToString();
                Globals.giDAPct = Convert.ToDouble(txtDAPct.Text);
            }

            if (dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString() != "")
            {
                str_Mix = dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString();
                dateValue = System.Convert.ToDateTime(str_Mix);
                txtRADADate.Text = str_Mix;
                Globals.gsdtRADADate = str_Mix;
                // Reformatting through DateTime gives the two-digit MM/dd/yy text the "00/00/00"
                // mask expects; the mask is set first so the text is laid into it.
                string str = dateValue.ToString("MM/dd/yy");
                maskedTextBox1.Mask = "00/00/00";
                    
                maskedTextBox1.Text = str;
                }  
            

            txtRADASeqNbr.Text = Convert.ToString(Globals.giSeqNbr);
            // Marks the loaded row as a stored record. That lets CheckDate_new accept its
            // unchanged date at save time, and the non-empty txtRADASeqNbr makes Save update
            // rather than insert.
            bNew = false;
            AllowOpenDelete(Globals.giSeqNbr);
    
        }
      
        #endregion "open record from grid"


        /// <summary>
        /// Removes the record with Globals.giSeqNbr from the line item's RADA rows. When it is the
        /// only row listed in the grid, the row is kept instead and reset to a null date, zero
        /// percentages and sequence 1. GetMaxACSeqNbr later finds that null-dated sequence 1 and
        /// reuses it, and Save then updates it rather than inserting.
        /// </summary>
        public void DeleteRADARecord()
        {
            string str1;
            int intRecCnt = dataGridView1.Rows.Count;

            // Rows.Count includes every row bound from T_GARLAREL_PADJ_ASPHALT for this contract,
            // project and line item. "Count - 1 == 0" is true only when exactly one row is listed.
            if (intRecCnt - 1 == 0)
            {
                // For example, a sole row with sequence 3 becomes sequence 1 with no date, so the
                // next New reuses number 1.
                str1 = "Update T_GARLAREL_PADJ_ASPHALT SET ASPHALT_DT = Null, " +
                       " RECYC_AC_P = 0," +
                       " MIX_DSGN_AC_P = 0, ASPHALT_SEQ_NBR = 1 ";
            }

            else
            {
                str1 = "Delete From T_GARLAREL_PADJ_ASPHALT ";
            }
                
                str1 = str1 + "Where trim(CONT_ID)     = :cont_id"
                                                + " And PRJ_NBR       = :prj_nbr"
                                                + " And LN_ITM_NBR    = :ln_itm_nbr"
                                                + " And ASPHALT_SEQ_NBR = :seq_nbr"
                                                + " and asphalt_t = 'RADA' " ;

            try
            {
                OracleConnection mycon = new OracleConnection(Globals.gStrConnectionString);
                mycon.Open();
                OracleCommand mysql = mycon.CreateCommand();
                mysql.CommandText = str1;
                mysql.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
                mysql.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject.Trim();
                mysql.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber.Trim();
                mysql.Parameters.Add("seq_nbr", OracleType.Int32).Value = Globals.giSeqNbr;
                OracleDataReader mydatareader = mysql.ExecuteReader();
                mycon.Close();
                mydatareader.Dispose();
            }

            catch (OracleException SQLEXP)
            {
                MessageBox.Show("Error on Delete " + SQLEXP.Message);
            }

        }

        /// <summary>
        /// Blanks the percentage boxes to a single space and empties the hidden sequence box; an
        /// empty sequence box is what steers Save's insert-or-update choice.
        /// </summary>
        private void ClearDetails()
        {
            txtRAPct.Text = " ";
            txtDAPct.Text = " ";
            txtRADASeqNbr.Text = "";

        }

        /// <summary>
        /// Decides whether the clicked record may be opened and deleted. A record whose DA and RA
        /// both read 0, such as the reset row kept by DeleteRADARecord, is allowed without a query.
        /// Otherwise it reads the record's date and scans the line item's non-FUE price-adjustment
        /// items; a matching PADJ_ASPHALT_DT means the record was used in an adjustment, so Open
        /// and Delete are disabled. A record that cannot be found also disables them.
        /// </summary>
        private void AllowOpenDelete(int giGrdACSeqNbr)
        {
            System.DateTime dt_mix_adj_dt;
            System.DateTime dt_mix_dt;

            bool bReturnCode;
            bReturnCode = true;
            string strTR1;

            if (Globals.giDAPct == 0 && Globals.giRAPct == 0)
                 {
                
                 }
            else
                 {
                    // Loads the clicked record itself by sequence number to get its stored date.
                    strTR1 = "SELECT CONT_ID, PRJ_NBR, LN_ITM_NBR, ASPHALT_T, ASPHALT_SEQ_NBR,CATG_NBR, ITM_CD, DESC1, UNT_T, ASPHALT_DT, PG_INV_PRIC, RECYC_AC_P, " +
                            " MIX_DSGN_AC_P FROM T_GARLAREL_PADJ_ASPHALT Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr" +
                            " AND LN_ITM_NBR = :ln_itm_nbr" + " AND ASPHALT_SEQ_NBR = :seq_nbr and asphalt_t = 'RADA' ";
                    
                    OracleConnection mycon2 = new OracleConnection(Globals.gStrConnectionString);
                    mycon2.Open();
                    OracleCommand mysql2 = mycon2.CreateCommand();
                    mysql2.CommandText = strTR1;
                    mysql2.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
                    mysql2.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
                    mysql2.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
                    mysql2.Parameters.Add("seq_nbr", OracleType.Int32).Value = giGrdACSeqNbr;
                    OracleDataReader mydatareader2 = mysql2.ExecuteReader();
                    bool bTR = mydatareader2.HasRows ;

                    if (bTR == true)
                    {
                        mydatareader2.Read();
                        dt_mix_adj_dt = Convert.ToDateTime(mydatareader2["ASPHALT_DT"].ToString());

                        // Compares every price-index type except those starting with FUE, a wider
                        // set than the 307, 411 and BIT types used by ValidateRADASave_new.
                        strTR1 = "SELECT PADJ_ASPHALT_DT FROM T_GARLAREL_PADJ_ITM "
                                                + "Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr"
                                                + " AND LN_ITM_NBR = :ln_itm_nbr"
                                                + " AND PRIC_INDX_T not like 'FUE%' ";

                        OracleConnection mycon3 = new OracleConnection(Globals.gStrConnectionString);
                        string strTR3;
                        mycon3.Open();
                        OracleCommand mysql3 = mycon3.CreateCommand();
                        mysql3.CommandText = strTR1;
                        mysql3.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
                        mysql3.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
                        mysql3.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
                        OracleDataReader mydatareader3 = mysql3.ExecuteReader();
                        // Every row is scanned, and a single match is enough to block Open and
                        // Delete.
                        while (mydatareader3.Read())
                        {

                            strTR3 = mydatareader3["PADJ_ASPHALT_DT"].ToString();

                            if (strTR3 != "")
                            {

                                dt_mix_dt = Convert.ToDateTime(strTR3);

                                // Exact DateTime equality, so both sides must carry the same time
                                // of day as well as the same day.
                                if (dt_mix_dt == dt_mix_adj_dt)
                                {
                                    bReturnCode = false;
                                }

                            }
                        }

                        mycon3.Close();

                    }

                    else
                    {
                        bReturnCode = false;
                    }

                    mycon2.Close();
                 }

            if (bReturnCode == true)
            {
                this.SetACMenuToolBar("OpenDelete");
            }
            else
            {
                this.SetACMenuToolBar("NoOpenDelete");
            }
        }

        /// <summary>
        /// Sets which menu items, toolbar buttons and entry boxes are enabled for a screen state.
        /// "Load" and "Close" disable Open, Delete, Close and Save and keep the New button; "New"
        /// and "Open" enable editing, Save and Close. "OpenOnly", "OpenDelete" and "NoOpenDelete"
        /// change the Open and Delete pair, and the last two also change the entry boxes. An
        /// unknown option changes only the Exit menu item, which every call enables.
        /// </summary>
        private void SetACMenuToolBar(string sOption)
        {
            int intRecCnt = dataGridView1.RowCount;
             
            
            exitToolStripMenuItem.Enabled = true ;

            switch (sOption)
            {
                case "Load":
                case "Close":


                    openToolStripButton.Enabled = false;
                    openToolStripMenuItem.Enabled = false;
                        newToolStripButton.Enabled = true;
                        newToolStripMenuItem.Enabled = true;
                        DeleteToolStripButton.Enabled = false;
                        deleteToolStripMenuItem.Enabled = false;
                        closeToolStripMenuItem.Enabled = false;
                        closeToolStripButton.Enabled = false;
                        saveToolStripButton.Enabled = false;
                        saveToolStripMenuItem.Enabled = false;

                        // Excel export and the New menu item are enabled only when the grid has
                        // rows. The New toolbar button stays enabled either way.
                        if (intRecCnt > 0)
                        {
                            excelToolStripButton.Enabled = true;
                            newToolStripMenuItem.Enabled = true;
                        }

                        else
                        {
                            excelToolStripButton.Enabled = false;
                            newToolStripMenuItem.Enabled = false;
                        }

                        txtDAPct.Enabled = false;
                        maskedTextBox1.Enabled = false;

                        break;
                    case "New":
                    case "Open":
                        openToolStripButton.Enabled = false;
                        openToolStripMenuItem.Enabled = false;
                        closeToolStripMenuItem.Enabled = true;
                        closeToolStripButton.Enabled = true;
                        newToolStripButton.Enabled = false;
                        newToolStripMenuItem.Enabled = false;
                        deleteToolStripMenuItem.Enabled = false;
                        DeleteToolStripButton.Enabled = false;
                        saveToolStripButton.Enabled = true;
                        saveToolStripMenuItem.Enabled = true;
                        maskedTextBox1.Enabled = true;
                        txtRAPct.Enabled = true;
                        txtDAPct.Enabled = true;
                        // Only New clears the DA box, resets gbdatechanged and records gbMOption,
                        // so opening a stored row keeps the values the row click loaded.
                        if (sOption == "New")
                        {
                            txtDAPct.Text = " ";
                            txtDAPct.Text = " ";
                            gbdatechanged = false;
                            gbMOption = sOption;
                            txtDAPct.Focus();
                        }


                        break;


                    // These states change the Open and Delete pair and leave Save, New and Close
                    // alone; AllowOpenDelete chooses between "OpenDelete" and "NoOpenDelete".
                    case "OpenOnly":
                        openToolStripButton.Enabled = true;
                        DeleteToolStripButton.Enabled = false;
                        openToolStripMenuItem.Enabled = true;
                        deleteToolStripMenuItem.Enabled = false;

                        break;

                    case "OpenDelete":
                        openToolStripButton.Enabled = true;
                        DeleteToolStripButton.Enabled = true;
                        openToolStripMenuItem.Enabled = true;
                        deleteToolStripMenuItem.Enabled = true;

                        txtDAPct.Enabled = true;
                        txtRAPct.Enabled = true;
                        break;

                    case "NoOpenDelete":

                        openToolStripMenuItem.Enabled = false;
                        DeleteToolStripButton.Enabled = false;
                        openToolStripButton.Enabled = false;
                        deleteToolStripMenuItem.Enabled = false;

                        txtDAPct.Enabled = false;
                        txtRAPct.Enabled = false;
                        maskedTextBox1.Enabled = false;

                        break;

                default:

                    break;
            }

        }

        /// <summary>
        /// Central dispatcher keyed by the option names "Open", "New", "Close", "Exit", "Save",
        /// "Excel" and "Delete"; any other name does nothing. Editing states move the grid down to
        /// y=207 so the entry group box placed at y=170 is no longer covered, and closing states
        /// move it back to y=170.
        /// </summary>
        private void MenuToolbarSelected(string MnuTbOption)
        {
            switch (MnuTbOption)
            {
                case "Open":

                    // Opening a clicked row keeps the values loaded by the row click and only
                    // switches the screen into editing.
                    this.dataGridView1.Location = new System.Drawing.Point(4, 207);
                    this.SetACMenuToolBar("Open");
                    break;

                // The steps run in this order: SetACMenuToolBar enables the boxes, bNew marks an
                // unsaved record, and GetMaxACSeqNbr fixes Globals.giSeqNbr. ClearDetails then
                // empties the sequence box so Save treats the record as new.
                case "New":
                    this.dataGridView1.Location = new System.Drawing.Point(4, 207);

                    this.SetACMenuToolBar("New");
                    bNew = true;
                    GetMaxACSeqNbr();
                    ClearDetails();
                    this.maskedTextBox1.Text = "";
                    this.maskedTextBox1.Mask = "00/00/00";
                    txtDAPct.Focus();

                    break;

                case "Close":

                    // check if editing takes place
                    bool ChangeMade;
                    // After a New, a non-empty DA box counts as a change. In every other case,
                    // such as an opened row, a change is assumed and the save prompt may appear.
                    if (gbMOption != null && gbMOption == "New")
                    {
                        if (txtDAPct.Text != "")
                        {
                            ChangeMade = true;
                        }
                        else
                        {
                            ChangeMade = false;
                        }

                    }
                    else
	                {
                        
                        ChangeMade = true;

                    }
                    
                    if (ChangeMade == false)
                    {
                            // With no change, the screen returns to the closed state without a
                            // prompt.
                            this.dataGridView1.Location = new System.Drawing.Point(0, 170);
                            this.SetACMenuToolBar("Close");
                            ClearDetails();

                    }
                    else
                    {
                        // The prompt appears only while Save is enabled and the last check did not
                        // clear gbOk2Save; a Yes runs the full Save branch through a recursive
                        // call.
                        if (saveToolStripButton.Enabled == true && Globals.gbOk2Save != false)
                        {
                            DialogResult iResult;
                            iResult = MessageBox.Show("Would you like to save changes before closing?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (iResult == DialogResult.Yes)
                            {
                                // If validation inside that Save fails, the lines after this block
                                // still reset the screen to closed, so the entry shown is dropped.
                                this.MenuToolbarSelected("Save");

                            }
                        }



                    this.dataGridView1.Location = new System.Drawing.Point(0, 170);
                    this.SetACMenuToolBar("Close");
                    ClearDetails();

                    }

                    break;

                case "Exit":
                    this.Close();
                    break;

                case "Save":
                    // An opened row leaves its sequence number in txtRADASeqNbr, which overrides
                    // Globals.giSeqNbr so that the right row is updated.
                    if (txtRADASeqNbr.Text != "")
                    {
                        Globals.giSeqNbr = Convert.ToInt32(txtRADASeqNbr.Text);
                    
                    }

                    // giSeqNbr must be settled before validation, because the base-date test in
                    // ValidateRADASave_new applies only to sequence number 1.
                    ValidateRADASave_new();

                    if (Globals.gbOk2Save == true)
                    {

                        // An empty sequence box with a number other than 1 inserts, which covers a
                        // New beyond the first row. A filled box updates the opened row. An empty
                        // box with number 1 updates the sequence-1 row kept by DeleteRADARecord.
                        if (txtRADASeqNbr.Text == "" && Globals.giSeqNbr != 1)
                        {
                            ACItmSQL("New");
                        }
                        else
                        {
                            ACItmSQL("Update");
                        }

                        // After a successful write the grid is reloaded, the toolbar returns to
                        // the closed state and the parent's RADA grid is refreshed through
                        // grdCurRADA_Load. bNew is then cleared.
                        this.Form_load();
                        this.dataGridView1.Location = new System.Drawing.Point(0, 170);
                        ClearDetails();

                        saveToolStripButton.Enabled = false;
                        saveToolStripMenuItem.Enabled = false;
                        closeToolStripMenuItem.Enabled = false;
                        closeToolStripButton.Enabled = false;

                        this.SetACMenuToolBar("Close");
                        ClearDetails();
                        m_parentform.grdCurRADA_Load();
                        bNew = false;


                    }
                    
                    break;

                case "Excel":
                    string optype = "SaveAsExcel";
                    int irowcnt = this.dataGridView1.RowCount;
                    int icolcnt = this.dataGridView1.ColumnCount;
                    // The parent form's FlexGrid2Excel receives the grid with its current row and
                    // column counts; ColumnCount includes the hidden columns.
                    m_parentform.FlexGrid2Excel(dataGridView1, irowcnt, icolcnt, optype);
                    break;

                case "Delete":

                    // gbDeleteRADA is set before the confirmation, so it is true even when the
                    // user answers No.
                    Globals.gbDeleteRADA = true;
                    DialogResult iResult1;

                    // The prompt shows Globals.gsdtRADADate, set by the last row click, so the
                    // user sees which dated record will go.
                    iResult1 = MessageBox.Show("Do you want to Delete " + Globals.gsdtRADADate + "  Mix Design and Recycled Asphalt percentages for project " + Globals.gsCurRADAProject +
                        "  line number " + Globals.gsCurRADALineNumber + "  item code " + Globals.gsCurRADAItemCd.Trim() + " ?", "Confirm",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (iResult1 == DialogResult.Yes)
                    {
                        DeleteRADARecord();
                        ClearDetails();
                        this.dataGridView1.Location = new System.Drawing.Point(0, 170);

                        // After the delete the grid is reloaded and the toolbar returns to "Load",
                        // so the row count used for Excel and New reflects the remaining rows.
                        this.Form_load();
                        this.SetACMenuToolBar("Load");
                        m_parentform.grdCurRADA_Load();


                    }

                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// The toolbar and menu handlers below, apart from Exit, forward to MenuToolbarSelected, so
        /// their behaviour lives in one place.
        /// </summary>
        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("New");
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Open");
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            this.openToolStripMenuItem_Click(sender, e);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Save");
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            this.saveToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Resets the grid position, details and toolbar after MenuToolbarSelected("Close") has
        /// done the same, so the screen ends in the closed state whatever the answer to the save
        /// prompt.
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
           MenuToolbarSelected("Close");
           this.dataGridView1.Location = new System.Drawing.Point(0, 170);
            ClearDetails();
            this.SetACMenuToolBar("Close");
        }

        private void closeToolStripButton_Click(object sender, EventArgs e)
        {
            this.closeToolStripMenuItem_Click(sender, e);

        }

        public void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Delete");
        }
        private void DeleteToolStripButton_Click(object sender, EventArgs e)
        {
            this.deleteToolStripMenuItem_Click(sender, e);
        }
        private void excelToolStripButton_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Excel");
        }
        /// <summary>
        /// Exit closes the form directly, and the FormClosing handler then offers to save if Save
        /// is enabled.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ExitToolStripButton_Click(object sender, EventArgs e)
        {
            this.exitToolStripMenuItem_Click(sender,e);
        }
        private void expToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Excel");
        }

        /// <summary>
        /// Set-only link to the parent tabs form. It must be assigned after construction and before
        /// any date check, save, delete or export, since all of those call into m_parentform.
        /// </summary>
        public PricPayAdj_tabs parentform
        {
            set
            {

                m_parentform = value;
            }
        }

        /// <summary>
        /// Runs on the box's Leave event, as wired in InitializeComponent.
        /// </summary>
        private void txtDAPct_LostFocus(object sender, EventArgs e)
        {
            this.txtDAPct_Validate();
        }

        /// <summary>
        /// Checks the DA box when focus leaves it, first setting Globals.gbOk2Save true; a blank
        /// box is accepted here and left for the save-time check. Non-numeric or out-of-range text
        /// only shows a message and returns focus, while too many decimals also clears gbOk2Save. A
        /// parsed value is stored in Globals.gSngDAPct.
        /// </summary>
        private void txtDAPct_Validate()
        {
            string str_fld;
            Globals.gbOk2Save = true;
            if (txtDAPct.Text.Trim() == "")
            {
               
            }
            else
            {
                str_fld = txtDAPct.Text;
                if (Globals.IsNumeric(str_fld) == false)
                {
                    MessageBox.Show("Invalid Recycled Asphalt Percentage Entry;  " + txtDAPct.Text + ". Value must be zero or less than 100.", " Recycled Asphalt Percentage Error");
                    txtDAPct.Focus();
                }


                else
                {
                    Globals.gSngDAPct = Convert.ToDouble(txtDAPct.Text);
                    if (Globals.gSngDAPct > 100 || Globals.gSngDAPct <= 0)
                    {
                        MessageBox.Show("Invalid Mix Design Asphalt Percentage Entry; " + txtDAPct.Text + ".Value must  greater than zero and less than 100.", " Mix Design Asphalt Percentage Error");
                        txtDAPct.Focus();
                    }
                    else
                    {
                        double textlength = txtDAPct.Text.Length;
                        double pctvalue = Convert.ToDouble(txtDAPct.Text.Substring(0, Convert.ToInt32(textlength)));
                        double decimalpos = txtDAPct.Text.IndexOf(".") + 1;
                        double decimalvalue = Convert.ToDouble(txtDAPct.Text.Substring(Convert.ToInt32(decimalpos), Convert.ToInt32(textlength) - Convert.ToInt32(decimalpos)));
                        // Same decimal rule as at save time; "3.125" fails because its tail "125"
                        // has three digits.
                        if ((Convert.ToString(decimalvalue).Length > 2 || (decimalpos > 0 && textlength - decimalpos > 2)) && pctvalue != 100)
                        {
                            MessageBox.Show("Only 2 decimal places allowed for Mix Design (DA) Pct; " + txtDAPct.Text, "  Mix Design Percentage Entry Error");
                            txtDAPct.Focus();
                            txtDAPct.SelectAll();
                            Globals.gbOk2Save = false;
                        }


                    }
                }

            }

        }

        /// <summary>
        /// Runs the same checks on the RA box and, like ValidateRADASave_new, allows 0. Focus is
        /// requested only while the box is enabled, because a disabled box cannot take focus.
        /// </summary>
        private void txtRAPct_Validate()
        {
            string str_fld;
            Globals.gbOk2Save = true;

            if (txtRAPct.Text.Trim() == "")
            {

            }

            else
            {
                str_fld = txtRAPct.Text;
                if (Globals.IsNumeric(str_fld) == false)
                {
                    MessageBox.Show("Invalid Recycled Asphalt Percentage Entry;  " + txtRAPct.Text + ". Value must be zero or less than 100.", " Recycled Asphalt Percentage Error");
                    if (this.txtRAPct.Enabled == true)
                    {
                        this.txtRAPct.Focus();
                    }
                }


                else
                {
                    Globals.gSngRAPct = Convert.ToDouble(txtRAPct.Text);
                    if (Globals.gSngRAPct > 100 || Globals.gSngRAPct < 0)
                    {
                        MessageBox.Show(" Invalid Recycled Asphalt Percentage Entry." 
                            + txtRAPct.Text + "  Value must be zero or greater and less than 100.", "  Recycled Asphalt Percentage Error");

                        if (this.txtRAPct.Enabled == true)
                        {
                            this.txtRAPct.Focus();
                        }
                    }

                    else
                    {
                        // As in the DA test, 100 is exempt although it measures as three digits.
                        double textlength = txtRAPct.Text.Length;
                        double pctvalue = Convert.ToDouble(txtRAPct.Text.Substring(0, Convert.ToInt32(textlength)));
                        double decimalpos = txtRAPct.Text.IndexOf(".") + 1;
                        double decimalvalue = Convert.ToDouble(txtRAPct.Text.Substring(Convert.ToInt32(decimalpos), Convert.ToInt32(textlength) - Convert.ToInt32(decimalpos)));
                        if ((Convert.ToString(decimalvalue).Length > 2 || (decimalpos > 0 && textlength - decimalpos > 2)) && pctvalue != 100)
                        {
                            MessageBox.Show("Only 2 decimal places allowed for Recycled Aspahlt Percentage; " + txtRAPct.Text, " Recycled Aspahlt Percentage Entry Error");
                            txtRAPct.Focus();
                            Globals.gbOk2Save = false;
                        }
                    }
                }

            }
        }

                private void txtRAPct_LostFocus(object sender, EventArgs e)
                {
                    this.txtRAPct_Validate();
                }

                /// <summary>
                /// Opening the picker's drop-down counts as choosing a date: gbdatechanged becomes
                /// true, and textBox1, which is shown after a refused duplicate, is hidden again.
                /// </summary>
                private void dateTimePicker1_DropDown(object sender, EventArgs e)
                {
                    if (gbdatechanged == false)
                    {
                        this.gbdatechanged = true;
                        this.textBox1.Visible = false;
                        
                    }
                    else
                    {
                        this.textBox1.Visible = false;
                    }

                }

      

                private void RADASetup_FormClosed(object sender, FormClosedEventArgs e)
                {
                }

        /// <summary>
        /// Duplicate check for the date in the hidden picker, run when its drop-down closes. A
        /// duplicate clears gbOk2Save and gbdatechanged and brings textBox1 to the front, so
        /// ValidateRADASave refuses to save until a new date is picked.
        /// </summary>
        private void dateTimePicker1_validate()
        {
            int intcount;
            string strTR2;
            string str_fld;

            Globals.gsDBMS = "Oracle";

            // Value carries the time of day, so it is turned into a short date string and back to
            // leave midnight of the same day; 03/07/21 14:30 becomes 03/07/21 00:00 before the
            // equality query.
            System.DateTime dt_fld = dateTimePicker1.Value ;
            str_fld = dt_fld.ToShortDateString();
            dt_fld = System.Convert.ToDateTime(str_fld);

            OracleConnection mycon = new OracleConnection(Globals.gStrConnectionString);
            strTR2 = "SELECT COUNT(*) as count FROM T_GARLAREL_PADJ_ASPHALT "
            + "Where CONT_ID = :cont_id AND PRJ_NBR = :prj_nbr AND LN_ITM_NBR = :ln_itm_nbr AND ASPHALT_T = 'RADA' ";

            if (Globals.gsDBMS == "Oracle")
            {
                   strTR2 = strTR2 + "AND ASPHALT_DT = :asphalt_dt";
                  }
            else
            {
                strTR2 = strTR2 + "AND ASPHALT_DT = :asphalt_dt ";
            }
            mycon.Open();
            OracleCommand mysql = mycon.CreateCommand();
            mysql.CommandText = strTR2;
            mysql.Parameters.Add("cont_id", OracleType.Char).Value = Globals.gStrContract;
            mysql.Parameters.Add("prj_nbr", OracleType.Char).Value = Globals.gsCurRADAProject;
            mysql.Parameters.Add("ln_itm_nbr", OracleType.Char).Value = Globals.gsCurRADALineNumber;
            if (Globals.gsDBMS == "Oracle")
            {
                mysql.Parameters.Add("asphalt_dt", OracleType.DateTime).Value = dt_fld;
            }
            else
            {
                mysql.Parameters.AddWithValue("asphalt_dt", Globals.gsSYBDate);
            }
            OracleDataReader mydatareader = mysql.ExecuteReader();
            mydatareader.Read();
            intcount = Convert.ToInt16(mydatareader["count"].ToString());
            if (intcount > 0)
            {
                MessageBox.Show("Duplicate Mix Design Asphalt date entry; " + dt_fld.ToShortDateString(), ". Mix Design Asphalt Percentage Error");
                dateTimePicker1.Focus();
                Globals.gbOk2Save = false;

                gbdatechanged = false;
                textBox1.Visible = true;
                textBox1.BringToFront();
            }

            mycon.Close();
                }




        /// <summary>
        /// Runs when focus leaves the date box. The text of the empty mask, or a blank date with
        /// both percentages "0", is accepted without comment. Any other text must pass the parent's
        /// isValidDate, or it is cleared, its mask reset and focus returned. A valid date goes on
        /// only to comparisons against txtRADADate that end the method in every case, so duplicates
        /// are caught at save time by CheckDate_new.
        /// </summary>
        private void maskedTextBox1_validate()
        {
            string str_fld;

            Globals.gsDBMS = "Oracle";



            if (maskedTextBox1.Text == "  /  /" || (maskedTextBox1.Text == "" && txtDAPct.Text == "0" && txtRAPct.Text == "0")) 
            {

            }



            else
            {
                str_fld = maskedTextBox1.Text;

                if (m_parentform.isValidDate(str_fld) == false)
                {
                    MessageBox.Show("Invalid Mix Design Asphalt date entry; " + str_fld + ".Please enter with leading zeroes as; mm/dd/yy.", " Mix Design Asphalt Percentage Error");
                    this.maskedTextBox1.Text = "";
                    this.maskedTextBox1.Mask = "00/00/00";
                    maskedTextBox1.Focus();
                    maskedTextBox1.SelectAll();

                }

                else
                {
                    System.DateTime dt_fld = System.Convert.ToDateTime(maskedTextBox1.Text);
                    
                    if (txtRADADate.Text == "")
                    {
                        return;
                    }

                    else
                    {
                        str_fld = txtRADADate.Text; 
                        System.DateTime row_dt = System.Convert.ToDateTime(str_fld);

                        if (dt_fld == row_dt)
                        {
                            return;
                        }
                    }

                }


            }

        }






        #region "Format flexgrid"
        /// <summary>
        /// CloseUp fires after a date is picked from the drop-down, so the duplicate check runs
        /// once per pick.
        /// </summary>
        private void dateTimePicker1_CloseUp(object sender, EventArgs e)
        {
            dateTimePicker1_validate();
        }

        /// <summary>
        /// Toggles the run-time calendar and brings it in front of the controls it overlaps.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CalendarSel.Visible = !CalendarSel.Visible;
            CalendarSel.BringToFront();
        }

        private void maskedTextBox1_Leave(object sender, EventArgs e)
        {
            maskedTextBox1_validate();
        }

        /// <summary>
        /// Selecting all on entry lets a typed value replace the old one rather than append to it.
        /// </summary>
        private void txtDAPct_Enter(object sender, EventArgs e)
        {
            txtDAPct.SelectAll();
        }

        private void txtRAPct_Enter(object sender, EventArgs e)
        {
            txtRAPct.SelectAll();
        }

        /// <summary>
        /// Offers to save whenever Save is enabled, which the shown code does only in the New and
        /// Open states. No lets the form close. Yes cancels the close, then runs the same
        /// validation and write as the Save option, leaving the form open either way so the result
        /// can be seen or the entry corrected.
        /// </summary>
        private void RADASetup_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (saveToolStripButton.Enabled == true )
            {
                    DialogResult iResult1;

                    iResult1 = MessageBox.Show("Would you like to save changes before closing?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (iResult1 == DialogResult.No)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;

                        ValidateRADASave_new();

                        if (Globals.gbOk2Save == true)
                        {

                            if (txtRADASeqNbr.Text == "" && Globals.giSeqNbr != 1)
                            {
                                ACItmSQL("New");
                                
                            }
                            else
                            {
                                ACItmSQL("Update");
                            }

                            this.Form_load();
                            this.dataGridView1.Location = new System.Drawing.Point(0, 170);
                            ClearDetails();

                            saveToolStripButton.Enabled = false;
                            saveToolStripMenuItem.Enabled = false;
                            closeToolStripMenuItem.Enabled = false;
                            closeToolStripButton.Enabled = false;

                            this.SetACMenuToolBar("Close");
                            ClearDetails();
                            m_parentform.grdCurRADA_Load();
                            bNew = false;


                        }

                    }
               }
            
        }

        /// <summary>
        /// Disposes the designer components. The run-time calendar sits in this.Controls and is
        /// disposed with the other child controls by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each grid column takes its data through a DataPropertyName that matches
        /// a Form_load alias; only DA%, RA% and Date are visible, and DA and RA use the "N2"
        /// format. The grid starts at y=209 until the constructor moves it, and CellClick and
        /// CellContentClick share one handler. The percentage boxes hold at most 6 characters and
        /// validate on Leave, the date box uses the "00/00/00" mask with DateTime as its
        /// ValidatingType, and dateTimePicker1, textBox1, txtRADADate and txtRADASeqNbr start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RADASetup));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.servicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtContract = new System.Windows.Forms.TextBox();
            this.txtRADAItmCd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRADAprj = new System.Windows.Forms.TextBox();
            this.txtRADALnItm = new System.Windows.Forms.TextBox();
            this.txtRADACatg = new System.Windows.Forms.TextBox();
            this.txtRADAUnt = new System.Windows.Forms.TextBox();
            this.txtRADADesc = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtDAPct = new System.Windows.Forms.TextBox();
            this.txtRAPct = new System.Windows.Forms.TextBox();
            this.txtRADADate = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.txtRADASeqNbr = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.closeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.excelToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ExitToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.servicesToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(649, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Enabled = false;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // servicesToolStripMenuItem
            // 
            this.servicesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expToolStripMenuItem});
            this.servicesToolStripMenuItem.Name = "servicesToolStripMenuItem";
            this.servicesToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.servicesToolStripMenuItem.Text = "Services";
            // 
            // expToolStripMenuItem
            // 
            this.expToolStripMenuItem.Name = "expToolStripMenuItem";
            this.expToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.expToolStripMenuItem.Text = "Excel";
            this.expToolStripMenuItem.Click += new System.EventHandler(this.expToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(45, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Contract ID:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(54, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Item Cd:";
            // 
            // txtContract
            // 
            this.txtContract.Enabled = false;
            this.txtContract.Location = new System.Drawing.Point(127, 53);
            this.txtContract.Name = "txtContract";
            this.txtContract.Size = new System.Drawing.Size(100, 20);
            this.txtContract.TabIndex = 3;
            // 
            // txtRADAItmCd
            // 
            this.txtRADAItmCd.Enabled = false;
            this.txtRADAItmCd.Location = new System.Drawing.Point(127, 94);
            this.txtRADAItmCd.Name = "txtRADAItmCd";
            this.txtRADAItmCd.Size = new System.Drawing.Size(100, 20);
            this.txtRADAItmCd.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(248, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Project Nbr:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(248, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Ln Itm Nbr:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(444, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Catg Nbr:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(462, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Units:";
            // 
            // txtRADAprj
            // 
            this.txtRADAprj.Enabled = false;
            this.txtRADAprj.Location = new System.Drawing.Point(338, 53);
            this.txtRADAprj.Name = "txtRADAprj";
            this.txtRADAprj.Size = new System.Drawing.Size(100, 20);
            this.txtRADAprj.TabIndex = 9;
            // 
            // txtRADALnItm
            // 
            this.txtRADALnItm.Enabled = false;
            this.txtRADALnItm.Location = new System.Drawing.Point(340, 94);
            this.txtRADALnItm.Name = "txtRADALnItm";
            this.txtRADALnItm.Size = new System.Drawing.Size(100, 20);
            this.txtRADALnItm.TabIndex = 10;
            // 
            // txtRADACatg
            // 
            this.txtRADACatg.Enabled = false;
            this.txtRADACatg.Location = new System.Drawing.Point(512, 53);
            this.txtRADACatg.Name = "txtRADACatg";
            this.txtRADACatg.Size = new System.Drawing.Size(100, 20);
            this.txtRADACatg.TabIndex = 11;
            // 
            // txtRADAUnt
            // 
            this.txtRADAUnt.Enabled = false;
            this.txtRADAUnt.Location = new System.Drawing.Point(512, 94);
            this.txtRADAUnt.Name = "txtRADAUnt";
            this.txtRADAUnt.Size = new System.Drawing.Size(100, 20);
            this.txtRADAUnt.TabIndex = 12;
            this.txtRADAUnt.TextChanged += new System.EventHandler(this.txtRADAUnt_TextChanged);
            // 
            // txtRADADesc
            // 
            this.txtRADADesc.Enabled = false;
            this.txtRADADesc.Location = new System.Drawing.Point(73, 144);
            this.txtRADADesc.Name = "txtRADADesc";
            this.txtRADADesc.Size = new System.Drawing.Size(523, 20);
            this.txtRADADesc.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(13, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Desc:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(12, 187);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Mix Design (DA) Pct:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(228, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Recycled (RA) Pct:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(444, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(38, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Date:";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column5});
            this.dataGridView1.Location = new System.Drawing.Point(0, 209);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(649, 220);
            this.dataGridView1.TabIndex = 18;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "MIX_DSGN_AC_P";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "DA%";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "RECYC_AC_P";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "RA%";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "ASPHALT_DT";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column3.HeaderText = "Date";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 200;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "PRJ_NBR";
            this.Column4.HeaderText = "Project";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Visible = false;
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "CATG_NBR";
            this.Column6.HeaderText = "Catg Nbr";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Visible = false;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "LN_ITM_NBR";
            this.Column7.HeaderText = "Line Item Number";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Visible = false;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "ITM_CD";
            this.Column8.HeaderText = "Item Cd";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Visible = false;
            // 
            // Column9
            // 
            this.Column9.DataPropertyName = "DESC1";
            this.Column9.HeaderText = "Description";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Visible = false;
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "UNT_T";
            this.Column10.HeaderText = "unit Type";
            this.Column10.Name = "Column10";
            this.Column10.ReadOnly = true;
            this.Column10.Visible = false;
            // 
            // Column11
            // 
            this.Column11.DataPropertyName = "ASPHALT_SEQ_NBR";
            this.Column11.HeaderText = "Asphalt Seq Nbr";
            this.Column11.Name = "Column11";
            this.Column11.ReadOnly = true;
            this.Column11.Visible = false;
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "SORT_DATE";
            this.Column5.HeaderText = "Sort Date";
            this.Column5.Name = "Column5";
            this.Column5.Visible = false;
            // 
            // txtDAPct
            // 
            this.txtDAPct.Location = new System.Drawing.Point(143, 12);
            this.txtDAPct.MaxLength = 6;
            this.txtDAPct.Name = "txtDAPct";
            this.txtDAPct.Size = new System.Drawing.Size(67, 20);
            this.txtDAPct.TabIndex = 19;
            this.txtDAPct.Leave += new System.EventHandler(this.txtDAPct_LostFocus);
            this.txtDAPct.Enter += new System.EventHandler(this.txtDAPct_Enter);
            // 
            // txtRAPct
            // 
            this.txtRAPct.Location = new System.Drawing.Point(359, 13);
            this.txtRAPct.MaxLength = 6;
            this.txtRAPct.Name = "txtRAPct";
            this.txtRAPct.Size = new System.Drawing.Size(67, 20);
            this.txtRAPct.TabIndex = 20;
            this.txtRAPct.Leave += new System.EventHandler(this.txtRAPct_LostFocus);
            this.txtRAPct.Enter += new System.EventHandler(this.txtRAPct_Enter);
            // 
            // txtRADADate
            // 
            this.txtRADADate.Enabled = false;
            this.txtRADADate.Location = new System.Drawing.Point(447, 120);
            this.txtRADADate.Name = "txtRADADate";
            this.txtRADADate.Size = new System.Drawing.Size(67, 20);
            this.txtRADADate.TabIndex = 21;
            this.txtRADADate.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.maskedTextBox1);
            this.groupBox1.Controls.Add(this.txtRAPct);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtDAPct);
            this.groupBox1.Location = new System.Drawing.Point(0, 170);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(649, 40);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(547, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 23);
            this.button1.TabIndex = 26;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Location = new System.Drawing.Point(488, 9);
            this.maskedTextBox1.Mask = "00/00/00";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(70, 20);
            this.maskedTextBox1.TabIndex = 21;
            this.maskedTextBox1.ValidatingType = typeof(System.DateTime);
            this.maskedTextBox1.Leave += new System.EventHandler(this.maskedTextBox1_Leave);
            // 
            // txtRADASeqNbr
            // 
            this.txtRADASeqNbr.Enabled = false;
            this.txtRADASeqNbr.Location = new System.Drawing.Point(540, 120);
            this.txtRADASeqNbr.Name = "txtRADASeqNbr";
            this.txtRADASeqNbr.Size = new System.Drawing.Size(72, 20);
            this.txtRADASeqNbr.TabIndex = 23;
            this.txtRADASeqNbr.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(279, 120);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(65, 20);
            this.textBox1.TabIndex = 22;
            this.textBox1.Visible = false;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(350, 120);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(84, 20);
            this.dateTimePicker1.TabIndex = 21;
            this.dateTimePicker1.Visible = false;
            this.dateTimePicker1.DropDown += new System.EventHandler(this.dateTimePicker1_DropDown);
            this.dateTimePicker1.CloseUp += new System.EventHandler(this.dateTimePicker1_CloseUp);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.closeToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator,
            this.toolStripSeparator1,
            this.DeleteToolStripButton,
            this.excelToolStripButton,
            this.ExitToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(649, 25);
            this.toolStrip1.TabIndex = 24;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolStripButton.Tag = "New";
            this.newToolStripButton.Text = "&New";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Tag = "Open";
            this.openToolStripButton.Text = "&Open";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // closeToolStripButton
            // 
            this.closeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.closeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripButton.Image")));
            this.closeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeToolStripButton.Name = "closeToolStripButton";
            this.closeToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.closeToolStripButton.Tag = "Close";
            this.closeToolStripButton.Click += new System.EventHandler(this.closeToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Tag = "Save";
            this.saveToolStripButton.Text = "&Save";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // DeleteToolStripButton
            // 
            this.DeleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DeleteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteToolStripButton.Image")));
            this.DeleteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.DeleteToolStripButton.Name = "DeleteToolStripButton";
            this.DeleteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.DeleteToolStripButton.Tag = "Delete";
            this.DeleteToolStripButton.Text = "Delete";
            this.DeleteToolStripButton.Click += new System.EventHandler(this.DeleteToolStripButton_Click);
            // 
            // excelToolStripButton
            // 
            this.excelToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.excelToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("excelToolStripButton.Image")));
            this.excelToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.excelToolStripButton.Name = "excelToolStripButton";
            this.excelToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.excelToolStripButton.Tag = "Excel";
            this.excelToolStripButton.Text = "Excel";
            this.excelToolStripButton.Click += new System.EventHandler(this.excelToolStripButton_Click);
            // 
            // ExitToolStripButton
            // 
            this.ExitToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ExitToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ExitToolStripButton.Image")));
            this.ExitToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitToolStripButton.Name = "ExitToolStripButton";
            this.ExitToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.ExitToolStripButton.Tag = "Exit";
            this.ExitToolStripButton.Text = "Exit";
            this.ExitToolStripButton.Click += new System.EventHandler(this.ExitToolStripButton_Click);
            // 
            // RADASetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 459);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtRADASeqNbr);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.txtRADADate);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtRADADesc);
            this.Controls.Add(this.txtRADAUnt);
            this.Controls.Add(this.txtRADACatg);
            this.Controls.Add(this.txtRADALnItm);
            this.Controls.Add(this.txtRADAprj);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRADAItmCd);
            this.Controls.Add(this.txtContract);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "RADASetup";
            this.Text = "Mix Design Percent Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RADASetup_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RADASetup_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion "Format flexgrid"
    }
}
