/*
 * Maintains invoice price entries, each a date and a price stored as one row of
 * T_GARLAREL_PADJ_ASPHALT, for the contract, project, category, line item and type held in
 * Globals. On construction Form_load queries those rows into the grid newest first, and the first
 * row is copied into the price and masked date fields. Clicking a row loads it and sets
 * Globals.giSeqNbr, the sequence number that every later lookup, update and delete keys on. Except
 * Exit, menu items and toolbar buttons route through MenuToolbarSelected, which moves the grid
 * between y 161 (browsing) and 207 (editing) and calls SetAntiToolBar to enable the commands for
 * that state. Save checks the date for duplicates and validates the price, then inserts when bNew
 * is set or updates otherwise, and reloads both this grid and the parent form's grid; AllowOpen
 * locks an entry whose date matches an adjustment date in T_GARLAREL_PADJ_ITM.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.IO;
using System.Windows.Forms;
using System.Drawing;


namespace PricPayAdj
{
    /// <summary>
    /// The selection being edited and the current sequence number live in Globals, not in the form.
    /// Form_load reads them during construction and again after each save or delete, so those
    /// Globals must be set before the form is created.
    /// </summary>
    public class frmAntiInvSetup : Form
    {
        /// <summary>
        /// Receives a copy of maskedTextBox1's text on every change once Date_control_init has
        /// attached the handler; nothing in this class reads it back.
        /// </summary>
        public string value;   
        /// <summary>
        /// Pop-up calendar created in Date_control_init. button1 shows and hides it, and choosing a
        /// day writes that day as MM/dd/yy into maskedTextBox1.
        /// </summary>
        MonthCalendar CalendarSel;
        /// <summary>
        /// True from the New command until a save or a row selection. AntiItmSQL inserts while it
        /// is true and updates otherwise, and CheckDate_new skips its same-date shortcut while it
        /// is true.
        /// </summary>
        bool bNew;
        /// <summary>
        /// Set to "New" only in SetAntiToolBar's New case. The Close command reads it: when it is
        /// "New" and the price box is empty, Close returns to browsing without offering to save.
        /// </summary>
        string gbMOption;
        /// <summary>
        /// Set true when dateTimePicker1 drops down, and false on New and when CheckDate finds a
        /// duplicate. ValidateAntiSave refuses a save while it is false.
        /// </summary>
        bool gbdatechanged;
        /// <summary>
        /// Parent tab form, supplied through the parentform setter. Date validation, Excel export
        /// and the reload of the parent's grid after a save or delete all go through it, so it
        /// stays null until the caller sets it.
        /// </summary>
        private PricPayAdj_tabs m_parentform;

        /// <summary>
        /// Releases designer components when disposing is true. InitializeComponent never assigns
        /// components, so the null check skips that step and only base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The grid's five columns bind by DataPropertyName to the aliases in
        /// Form_load's query: Column10, Column11 and Column9 are hidden, Column3 shows the date
        /// text, and Column1 shows the price in N2 format. CellClick, not CellContentClick, is
        /// wired to dataGridView1_CellContentClick, so a click anywhere in a cell selects the row.
        /// maskedTextBox1 takes the date under the mask 00/00/00, and txtAntiInvPric takes at most
        /// 12 characters. txtRADADate, txtRADASeqNbr, txtPGInvPrc, txtPGInvdt, textBox1 and
        /// dateTimePicker1 are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAntiInvSetup));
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
            this.txtType = new System.Windows.Forms.TextBox();
            this.txtRADADesc = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtRADADate = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtAntiInvPric = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.txtRADASeqNbr = new System.Windows.Forms.TextBox();
            this.txtPGInvPrc = new System.Windows.Forms.TextBox();
            this.txtPGInvdt = new System.Windows.Forms.TextBox();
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
            this.menuStrip1.Size = new System.Drawing.Size(658, 24);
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
            this.label1.Location = new System.Drawing.Point(47, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Contract ID:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(54, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Item Cd:";
            // 
            // txtContract
            // 
            this.txtContract.Enabled = false;
            this.txtContract.Location = new System.Drawing.Point(129, 52);
            this.txtContract.Name = "txtContract";
            this.txtContract.Size = new System.Drawing.Size(100, 20);
            this.txtContract.TabIndex = 3;
            // 
            // txtRADAItmCd
            // 
            this.txtRADAItmCd.Enabled = false;
            this.txtRADAItmCd.Location = new System.Drawing.Point(127, 85);
            this.txtRADAItmCd.Name = "txtRADAItmCd";
            this.txtRADAItmCd.Size = new System.Drawing.Size(100, 20);
            this.txtRADAItmCd.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(250, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Project Nbr:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(248, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Ln Itm Nbr:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(446, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Catg Nbr:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(462, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Type:";
            // 
            // txtRADAprj
            // 
            this.txtRADAprj.Enabled = false;
            this.txtRADAprj.Location = new System.Drawing.Point(340, 52);
            this.txtRADAprj.Name = "txtRADAprj";
            this.txtRADAprj.Size = new System.Drawing.Size(100, 20);
            this.txtRADAprj.TabIndex = 9;
            // 
            // txtRADALnItm
            // 
            this.txtRADALnItm.Enabled = false;
            this.txtRADALnItm.Location = new System.Drawing.Point(340, 85);
            this.txtRADALnItm.Name = "txtRADALnItm";
            this.txtRADALnItm.Size = new System.Drawing.Size(100, 20);
            this.txtRADALnItm.TabIndex = 10;
            // 
            // txtRADACatg
            // 
            this.txtRADACatg.Enabled = false;
            this.txtRADACatg.Location = new System.Drawing.Point(514, 52);
            this.txtRADACatg.Name = "txtRADACatg";
            this.txtRADACatg.Size = new System.Drawing.Size(100, 20);
            this.txtRADACatg.TabIndex = 11;
            // 
            // txtType
            // 
            this.txtType.Enabled = false;
            this.txtType.Location = new System.Drawing.Point(512, 85);
            this.txtType.Name = "txtType";
            this.txtType.Size = new System.Drawing.Size(100, 20);
            this.txtType.TabIndex = 12;
            // 
            // txtRADADesc
            // 
            this.txtRADADesc.Enabled = false;
            this.txtRADADesc.Location = new System.Drawing.Point(73, 135);
            this.txtRADADesc.Name = "txtRADADesc";
            this.txtRADADesc.Size = new System.Drawing.Size(523, 20);
            this.txtRADADesc.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(13, 138);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Desc:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(9, 21);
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
            this.Column10,
            this.Column11,
            this.Column9,
            this.Column3,
            this.Column1});
            this.dataGridView1.Location = new System.Drawing.Point(7, 201);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(646, 265);
            this.dataGridView1.TabIndex = 18;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // Column10
            // 
            this.Column10.DataPropertyName = "ASPHALT_T";
            this.Column10.HeaderText = "Asphalt Type";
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
            // Column9
            // 
            this.Column9.DataPropertyName = "DESC1";
            this.Column9.HeaderText = "Description";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.Visible = false;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "ASPHALT_DT";
            this.Column3.HeaderText = "Date";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "PG_INV_PRIC";
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column1.HeaderText = "Invoice Price";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // txtRADADate
            // 
            this.txtRADADate.Location = new System.Drawing.Point(447, 111);
            this.txtRADADate.Name = "txtRADADate";
            this.txtRADADate.Size = new System.Drawing.Size(67, 20);
            this.txtRADADate.TabIndex = 21;
            this.txtRADADate.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.maskedTextBox1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.txtAntiInvPric);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Location = new System.Drawing.Point(0, 161);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(649, 40);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Location = new System.Drawing.Point(50, 17);
            this.maskedTextBox1.Mask = "00/00/00";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(70, 20);
            this.maskedTextBox1.TabIndex = 19;
            this.maskedTextBox1.ValidatingType = typeof(System.DateTime);
            this.maskedTextBox1.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.maskedTextBox1_MaskInputRejected);
            this.maskedTextBox1.Leave += new System.EventHandler(this.maskedTextBox1_Leave);
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(116, 15);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 23);
            this.button1.TabIndex = 21;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(465, 13);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(66, 20);
            this.textBox1.TabIndex = 24;
            this.textBox1.Visible = false;
            // 
            // txtAntiInvPric
            // 
            this.txtAntiInvPric.Location = new System.Drawing.Point(284, 14);
            this.txtAntiInvPric.MaxLength = 12;
            this.txtAntiInvPric.Name = "txtAntiInvPric";
            this.txtAntiInvPric.Size = new System.Drawing.Size(83, 20);
            this.txtAntiInvPric.TabIndex = 20;
            this.txtAntiInvPric.TextChanged += new System.EventHandler(this.txtAntiInvPric_TextChanged);
            this.txtAntiInvPric.Enter += new System.EventHandler(this.txtAntiInvPric_Enter);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(234, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "Price:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(557, 13);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(86, 20);
            this.dateTimePicker1.TabIndex = 22;
            this.dateTimePicker1.Visible = false;
            this.dateTimePicker1.DropDown += new System.EventHandler(this.dateTimePicker1_DropDown);
            this.dateTimePicker1.CloseUp += new System.EventHandler(this.dateTimePicker1_CloseUp);
            // 
            // txtRADASeqNbr
            // 
            this.txtRADASeqNbr.Location = new System.Drawing.Point(540, 111);
            this.txtRADASeqNbr.Name = "txtRADASeqNbr";
            this.txtRADASeqNbr.Size = new System.Drawing.Size(72, 20);
            this.txtRADASeqNbr.TabIndex = 23;
            this.txtRADASeqNbr.Visible = false;
            // 
            // txtPGInvPrc
            // 
            this.txtPGInvPrc.Location = new System.Drawing.Point(7, 111);
            this.txtPGInvPrc.Name = "txtPGInvPrc";
            this.txtPGInvPrc.Size = new System.Drawing.Size(100, 20);
            this.txtPGInvPrc.TabIndex = 24;
            this.txtPGInvPrc.Visible = false;
            // 
            // txtPGInvdt
            // 
            this.txtPGInvdt.Location = new System.Drawing.Point(127, 111);
            this.txtPGInvdt.Name = "txtPGInvdt";
            this.txtPGInvdt.Size = new System.Drawing.Size(100, 20);
            this.txtPGInvdt.TabIndex = 25;
            this.txtPGInvdt.Visible = false;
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
            this.toolStrip1.Size = new System.Drawing.Size(658, 25);
            this.toolStrip1.TabIndex = 26;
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
            this.closeToolStripButton.Text = "Close";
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
            this.ExitToolStripButton.Text = "Close";
            this.ExitToolStripButton.Click += new System.EventHandler(this.ExitToolStripButton_Click);
            // 
            // frmAntiInvSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 459);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.txtPGInvdt);
            this.Controls.Add(this.txtPGInvPrc);
            this.Controls.Add(this.txtRADASeqNbr);
            this.Controls.Add(this.txtRADADate);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtRADADesc);
            this.Controls.Add(this.txtType);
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
            this.Name = "frmAntiInvSetup";
            this.Text = "Liquid Anti-Strip";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAntiInvSetup_FormClosed);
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
        private System.Windows.Forms.TextBox txtType;
        private System.Windows.Forms.TextBox txtRADADesc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtRADADate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripMenuItem servicesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.TextBox txtRADASeqNbr;
        /// <summary>
        /// Hidden picker. CheckDate and ValidateAntiSave read its text, grid clicks set its value,
        /// and its drop-down sets gbdatechanged.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expToolStripMenuItem;
        private System.Windows.Forms.TextBox txtPGInvPrc;
        private System.Windows.Forms.TextBox txtPGInvdt;
        private System.Windows.Forms.TextBox txtAntiInvPric;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton newToolStripButton;
        private ToolStripButton openToolStripButton;
        private ToolStripButton closeToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton DeleteToolStripButton;
        private ToolStripButton excelToolStripButton;
        private ToolStripButton ExitToolStripButton;
        /// <summary>
        /// Hidden, disabled box that CheckDate makes visible after a duplicate date; the picker's
        /// drop-down hides it again.
        /// </summary>
        private TextBox textBox1;
        private DataGridViewTextBoxColumn Column10;
        /// <summary>
        /// Hidden column bound to ASPHALT_SEQ_NBR. Row clicks and grdAntiSetup_Click_new read it by
        /// the name "Column11" to set Globals.giSeqNbr.
        /// </summary>
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column9;
        /// <summary>
        /// Holds the date as mm/dd/yy text, not as a DateTime. Code that compares or loads dates
        /// parses it with Convert.ToDateTime.
        /// </summary>
        private DataGridViewTextBoxColumn Column3;
        /// <summary>
        /// Price column. Its N2 format also shapes the text copied into txtAntiInvPric when a row
        /// is loaded.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// The date field that saves and duplicate checks actually use. Its text is parsed with
        /// Convert.ToDateTime for the insert, the update and the count query.
        /// </summary>
        private MaskedTextBox maskedTextBox1;
        private Button button1;
        #endregion
        /// <summary>
        /// Form_load must run before SetAntiToolBar("Load"), because that case enables Excel export
        /// and the New menu item from the grid's row count. m_parentform is still null at this
        /// point, and none of these calls uses it.
        /// </summary>
        public frmAntiInvSetup()
        {
            
            InitializeComponent();
            Form_load();
            bNew = false;
            SetAntiToolBar("Load");
            // 161 is the browsing position, where the grid overlaps the group box holding the
            // price and date entry (y 161, height 40). Open and New move the grid to 207, below
            // that box, and other methods compare dataGridView1.Top with these numbers to tell
            // which mode is active.
            this.dataGridView1.Location = new System.Drawing.Point(3, 161);
            grdAntiSetup_Click_new();


            // Runs last, so the TextChanged handler it attaches does not fire for the date that
            // grdAntiSetup_Click_new wrote into maskedTextBox1 above.
            Date_control_init();
        }
        /// <summary>
        /// Builds the calendar at (17, 192), hooks its DateSelected event, and adds it to the form
        /// hidden so button1 can show it over the grid.
        /// </summary>
        private void Date_control_init()
        {
            CalendarSel = new MonthCalendar();
            CalendarSel.Location = new Point(17, 192);
            CalendarSel.DateSelected += new DateRangeEventHandler(this.CalendarSel_ChooseDate);
            maskedTextBox1.TextChanged += new System.EventHandler(this.maskedTextBox1_TextChanged);
            this.Controls.AddRange(new Control[] { CalendarSel });
            CalendarSel.Visible = false;
        }
        private void CalendarSel_ChooseDate(object sender, DateRangeEventArgs e)
        {
            // MM/dd/yy gives two zero-padded digits for month, day and year, which fills the
            // 00/00/00 mask exactly. For a single-day pick SelectionEnd is the chosen day.
            string rtn = CalendarSel.SelectionEnd.ToString("MM/dd/yy");
            maskedTextBox1.Text = rtn;
            CalendarSel.Visible = false;
        }

        private void maskedTextBox1_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {

        }

        private void maskedTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Focus goes back to the box after every change, including text set by the calendar,
            // so a picked date can be edited at once.
            value = maskedTextBox1.Text;
            maskedTextBox1.Focus();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Toggling lets a second click hide the calendar. BringToFront keeps it above the grid
            // it overlaps, and Focus lets the keyboard move the selection.
            CalendarSel.Visible = !CalendarSel.Visible;
            CalendarSel.BringToFront();
            CalendarSel.Focus(); 
        }
        private void Form_load()
        {
            string strSQL;
            // Both branches below replace this title. ANT3 as the current unit gives the 307
            // title, and any other unit gives the 411 title.
            this.Text = Globals.gsPGType + " Invoice Price Setup ";
                if (Globals.gsCurRADAUnit == "ANT3")
                {
                    this.Text = "307 Anti-Strip Invoice Price Setup ";
                }
                else
                {
                    this.Text = "411 Anti-Strip Invoice Price Setup ";
                }

                // The date is returned as mm/dd/yy text. Code that reads Column3 parses it back
                // with Convert.ToDateTime. The order names the table's date column, so it follows
                // the calendar, not the text alias.
                strSQL = "SELECT ASPHALT_T, ASPHALT_SEQ_NBR, DESC1, to_char(ASPHALT_DT,'mm/dd/yy') as ASPHALT_DT, PG_INV_PRIC "
                 +" FROM T_GARLAREL_PADJ_ASPHALT Where CONT_ID = :CONT_ID and prj_nbr = :PRJ_NBR"
                 + " and catg_nbr = :CATG_NBR"
                 + " and ln_itm_nbr = :LN_ITM_NBR"
                 + " AND ASPHALT_T = :ASPHALT_T ORDER BY T_GARLAREL_PADJ_ASPHALT.ASPHALT_DT DESC ";

                // The parameters bind by name, so their order here need not match the order of the
                // placeholders in the SQL. Every value comes from Globals, which is why reloading
                // the grid reflects whatever selection those Globals hold at the time.
                GetData(strSQL, this.dataGridView1,
                    new OracleParameter("CONT_ID", Globals.gStrContract),
                    new OracleParameter("PRJ_NBR", Globals.gsCurRADAProject),
                    new OracleParameter("CATG_NBR", Globals.gsCurRADACategory),
                    new OracleParameter("LN_ITM_NBR", Globals.gsCurRADALineNumber),
                    new OracleParameter("ASPHALT_T", Globals.gsCurRADAUnit));

                // The header boxes show the same Globals the query used. Trim removes padding, and
                // a null Global would raise NullReferenceException here.
                this.txtContract.Text = Globals.gStrContract.Trim();
                this.txtRADAprj.Text = Globals.gsCurRADAProject.Trim();
                this.txtRADACatg.Text = Globals.gsCurRADACategory.Trim();
                this.txtRADALnItm.Text = Globals.gsCurRADALineNumber.Trim();
                this.txtRADAItmCd.Text = Globals.gsCurRADAItemCd.Trim();
                this.txtRADADesc.Text = Globals.gsCurRADADesc.Trim();
                this.txtType.Text = Globals.gsCurRADAUnit.Trim();
                // Hidden box that keeps Globals.gsCurPG_inv_prc alongside the other selection
                // values.
                this.txtPGInvPrc.Text = Globals.gsCurPG_inv_prc.Trim();

      }
        /// <summary>
        /// Runs any SELECT with the given parameters and binds the first result table to the given
        /// grid. It opens its own connection and closes it after Fill. The grid's columns pick
        /// their data by DataPropertyName, so the query's column aliases must match those names.
        /// </summary>
        private void GetData(string StrSQL1, DataGridView dataGridname, params OracleParameter[] sqlParams)
        {
            OracleDataAdapter MyAdapter = new OracleDataAdapter();
            OracleConnection MyConnection = new OracleConnection(Globals.gStrConnectionString);
            OracleCommand MyCommand = new OracleCommand();
            MyCommand.CommandText = StrSQL1;
            foreach (OracleParameter sqlParam in sqlParams)
            {
                MyCommand.Parameters.Add(sqlParam);
            }
            MyAdapter.SelectCommand = MyCommand;
            MyAdapter.SelectCommand.Connection = MyConnection;
            MyConnection.ConnectionString = Globals.gStrConnectionString;
            MyConnection.Open();
            DataSet ds = new DataSet();
            MyAdapter.Fill(ds);
            // The row height and font are set again on each load, so every refresh looks the same.
            dataGridname.RowTemplate.Height = 15;
            dataGridname.DefaultCellStyle.Font = new Font("Arial", 9.5F, GraphicsUnit.Pixel);
            // Binding to DefaultView replaces the previous data, so a reload leaves the row
            // selection at the top.
            dataGridname.DataSource = ds.Tables[0].DefaultView;
            MyConnection.Close();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("New");
        }

        /// <summary>
        /// Works out the next free sequence number for the current selection. For example, if the
        /// highest stored number is 4, txtRADASeqNbr gets "4" and Globals.giSeqNbr becomes 5. If no
        /// row matches, MAX returns one row with a null, the text reads "0" and giSeqNbr becomes 1.
        /// </summary>
        private void GetMaxAntiSeqNbr()
        {
            string strSql;
            OracleConnection conn;
            OracleCommand cmd;
            OracleDataReader dr;
            strSql = "Select max(ASPHALT_SEQ_NBR) As MaxSeqNbr From T_GARLAREL_PADJ_ASPHALT "
                + "Where CONT_ID = :CONT_ID and asphalt_t = :ASPHALT_T"
                + " and prj_nbr = :PRJ_NBR and ln_itm_nbr = :LN_ITM_NBR"
                + " and catg_nbr = :CATG_NBR";

            conn = new OracleConnection(Globals.gStrConnectionString);
            conn.Open();
            cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.Parameters.AddWithValue("CONT_ID", Globals.gStrContract);
            cmd.Parameters.AddWithValue("ASPHALT_T", Globals.gsCurRADAUnit);
            cmd.Parameters.AddWithValue("PRJ_NBR", Globals.gsCurRADAProject);
            cmd.Parameters.AddWithValue("LN_ITM_NBR", Globals.gsCurRADALineNumber);
            cmd.Parameters.AddWithValue("CATG_NBR", Globals.gsCurRADACategory);
            dr = cmd.ExecuteReader();
            // MAX without GROUP BY always returns exactly one row, so this Read finds that row
            // even when the selection has no entries; the empty-string test below handles the null
            // case.
            dr.Read();
            Globals.giSeqNbr = 0;
            if (dr.HasRows)
            {
                if (dr["MaxSeqNbr"].ToString() != "")
                {
                    Globals.giSeqNbr = System.Convert.ToInt32(dr["MaxSeqNbr"].ToString());
                }
            }
            // The text box records the old maximum, before the increment below.
            this.txtRADASeqNbr.Text = Convert.ToString( Globals.giSeqNbr);
            if (Globals.giSeqNbr == 0)
            {
                Globals.giSeqNbr = 1;
            }
            else
            {
                Globals.giSeqNbr = Globals.giSeqNbr + 1;
            }
            conn.Close();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Save");
        }

        /// <summary>
        /// Price check used by Save. gbOk2Save starts true and each failure sets it false, so the
        /// caller reads it afterwards. An empty or non-numeric entry is reported and cleared, a
        /// zero price is reported but kept, and more than two decimal places is refused. When every
        /// check passes, the price is parsed into Globals.gSngDAPct.
        /// </summary>
        private void ValidateAntiSave_new()
        {
            Globals.gbOk2Save = true;
            if (txtAntiInvPric.Text == "" || (Globals.IsNumeric(txtAntiInvPric.Text) == false))
            {
                System.Windows.Forms.MessageBox.Show("Invalid Anti-Strip Invoice Price Entry; " + this.txtAntiInvPric.Text + " value must be numeric dollar amount ", " Anti-Strip Invoice Price Entry");
                txtAntiInvPric.Focus();
                txtAntiInvPric.Text = "";
                Globals.gbOk2Save = false;
            }
            else
            {
                double textlength;
                double decimalpos;             // Decimal position.
                double decimalvalue;
                double price = System.Convert.ToDouble(txtAntiInvPric.Text);
                // The comparison is on the parsed value, so "0", "0.00" and "00" are all refused
                // as zero.
                if (price == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Anti-Strip Invoice Price Entry; " + txtAntiInvPric.Text + " value must be non-Zero value. ", " Anti-Strip Invoice Price Entry");
                    txtAntiInvPric.Focus();
                    Globals.gbOk2Save = false;
                }
                else
                {
                    textlength = this.txtAntiInvPric.Text.Length;
                    // decimalpos is the 1-based position of the point, or 0 when there is none.
                    // For "12.345", textlength is 6 and decimalpos is 3, so the fraction "345" has
                    // 3 digits and is refused. "12.5" passes. "12." passes because textlength is
                    // not greater than decimalpos.
                    decimalpos = this.txtAntiInvPric.Text.IndexOf(".") + 1;
                    if ((textlength > decimalpos) && (decimalpos != 0))
                    {
                        decimalvalue = System.Convert.ToDouble(this.txtAntiInvPric.Text.Substring((int)decimalpos, System.Convert.ToInt32(textlength) - (int)decimalpos));
                        string decimaltext = this.txtAntiInvPric.Text.Substring((int)decimalpos, System.Convert.ToInt32(textlength) - (int)decimalpos);
                        if (decimaltext.Length > 2)
                        {
                            System.Windows.Forms.MessageBox.Show("Only 2 decimal places allowed for Invoice Price; " + txtAntiInvPric.Text, " Asphalt Content Invoice Entry Error");
                            txtAntiInvPric.Focus();
                            Globals.gbOk2Save = false;
                            return;
                        }
                    }
                    // Globals.gSngDAPct holds the validated price. The insert and update read the
                    // text box again rather than this field.
                    Globals.gSngDAPct = System.Convert.ToDouble(this.txtAntiInvPric.Text);
                }
            }
        }
        /// <summary>
        /// Same checks as ValidateAntiSave_new, plus a date rule. The date rule requires
        /// gbdatechanged to be true, so the picker must have been dropped down since the last New
        /// or duplicate result.
        /// </summary>
        private void ValidateAntiSave()
        {
            Globals.gbOk2Save = true;
            if (txtAntiInvPric.Text == "" || (Globals.IsNumeric(txtAntiInvPric.Text) == false))
            {
                System.Windows.Forms.MessageBox.Show("Invalid Anti-Strip Invoice Price Entry; " + txtAntiInvPric.Text+ " value must be numeric dollar amount.", " Anti-Strip Invoice Price Entry");
                txtAntiInvPric.Focus();
                txtAntiInvPric.Text = "";
                Globals.gbOk2Save = false;
            }
            else
            {
                double textlength;
                double decimalpos;             // Decimal position.
                System.DateTime dateC;
                double decimalvalue;
                double price = System.Convert.ToDouble(txtAntiInvPric.Text);
                if (price == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Anti-Strip Invoice Price Entry; " + txtAntiInvPric.Text +" value must be non-Zero value. ", " Anti-Strip Invoice Price Entry");
                    txtAntiInvPric.Focus();
                    Globals.gbOk2Save = false;
                }
                else
                {
                    // The picker's text is parsed before the gbdatechanged test, so text that does
                    // not parse throws here whichever way that test goes.
                    dateC = System.Convert.ToDateTime(this.dateTimePicker1.Text);
                    if (!gbdatechanged)
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Anti-Strip Invoice Price date entry. Please enter correct date ");
                        dateTimePicker1.Focus();
                        Globals.gbOk2Save = false;
                    }
                    else
                    {
                        textlength = this.txtAntiInvPric.Text.Length;
                        decimalpos = this.txtAntiInvPric.Text.IndexOf(".") + 1;
                        if ((textlength > decimalpos) && (decimalpos != 0))
                        {
                            decimalvalue = System.Convert.ToDouble(this.txtAntiInvPric.Text.Substring((int)decimalpos, System.Convert.ToInt32(textlength) - (int)decimalpos));
                            string decimaltext = this.txtAntiInvPric.Text.Substring((int)decimalpos, System.Convert.ToInt32(textlength) - (int)decimalpos);
                            if (decimaltext.Length > 2)
                            {
                                System.Windows.Forms.MessageBox.Show("Only 2 decimal places allowed for Invoice Price; " + txtAntiInvPric.Text, " Asphalt Content Invoice Entry Error");
                                txtAntiInvPric.Focus();
                                Globals.gbOk2Save = false;
                                return;
                            }
                        }
                        Globals.gSngDAPct = System.Convert.ToDouble(this.txtAntiInvPric.Text);
                    }
                }
            }
        }
        /// <summary>
        /// Writes the entry for Globals.giSeqNbr, then removes leftover rows. The first query's
        /// result goes only into a local variable, while the choice between insert and update comes
        /// from bNew.
        /// </summary>
        private void AntiItmSQL()
        {
            OracleConnection conn;
            OracleCommand cmd;
            OracleDataReader dr;
            OracleConnection conn2;
            OracleCommand cmd2;
            OracleDataReader dr2;
            string strSql;
            bool b_new;


            strSql = "SELECT CONT_ID, PRJ_NBR, LN_ITM_NBR, ASPHALT_SEQ_NBR, ASPHALT_T, CATG_NBR, ITM_CD, DESC1, "
                    + "UNT_T, ASPHALT_DT, PG_INV_PRIC, RECYC_AC_P, MIX_DSGN_AC_P "
                    + "FROM T_GARLAREL_PADJ_ASPHALT Where CONT_ID = :CONT_ID AND ASPHALT_SEQ_NBR = :ASPHALT_SEQ_NBR"
                    + " AND ASPHALT_T = :ASPHALT_T and prj_nbr = :PRJ_NBR"
                    + " and ln_itm_nbr = :LN_ITM_NBR and catg_nbr = :CATG_NBR";

            conn = new OracleConnection(Globals.gStrConnectionString);
            conn.Open();
            cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.Parameters.AddWithValue("CONT_ID", Globals.gStrContract);
            cmd.Parameters.AddWithValue("ASPHALT_SEQ_NBR", Globals.giSeqNbr);
            cmd.Parameters.AddWithValue("ASPHALT_T", Globals.gsCurRADAUnit.Trim());
            cmd.Parameters.AddWithValue("PRJ_NBR", Globals.gsCurRADAProject);
            cmd.Parameters.AddWithValue("LN_ITM_NBR", Globals.gsCurRADALineNumber);
            cmd.Parameters.AddWithValue("CATG_NBR", Globals.gsCurRADACategory);
            dr = cmd.ExecuteReader();
            b_new = dr.HasRows;
            conn.Close();
            dr.Dispose();
            // bNew, set by the New command, decides between insert and update. Clearing it
            // afterwards makes a second Save on the same entry an update.
            if (bNew)
            {
                ACItmSQL_insert();
            }
            else
            {
                ACItmSQL_update();
            }
            bNew = false;
            // Back to the browsing position, with the entry box covered.
            this.dataGridView1.Location = new System.Drawing.Point(3, 161);
            // Deletes rows for this selection whose date and price are both null, which is the
            // state AntiItemupdate leaves a row in. The next save therefore removes those rows.
            strSql = "Delete FROM T_GARLAREL_PADJ_ASPHALT Where CONT_ID = :CONT_ID AND asphalt_dt is null and pg_inv_pric is null"
                + " and asphalt_t = :ASPHALT_T and prj_nbr = :PRJ_NBR  and ln_itm_nbr = :LN_ITM_NBR"
                + "   and catg_nbr = :CATG_NBR";
            conn2 = new OracleConnection(Globals.gStrConnectionString);
            conn2.Open();
            cmd2 = conn2.CreateCommand();
            cmd2.CommandText = strSql;
            cmd2.Parameters.AddWithValue("CONT_ID", Globals.gStrContract);
            cmd2.Parameters.AddWithValue("ASPHALT_T", Globals.gsCurRADAUnit.Trim());
            cmd2.Parameters.AddWithValue("PRJ_NBR", Globals.gsCurRADAProject);
            cmd2.Parameters.AddWithValue("LN_ITM_NBR", Globals.gsCurRADALineNumber);
            cmd2.Parameters.AddWithValue("CATG_NBR", Globals.gsCurRADACategory);
            dr2 = cmd2.ExecuteReader();
            conn2.Close();
            dr2.Dispose();
        }
        /// <summary>
        /// Sets the date and price of the row keyed by Globals.giSeqNbr and the selection Globals.
        /// An OracleException is shown in a message box, so the caller carries on and reloads
        /// either way.
        /// </summary>
        private void ACItmSQL_update()
        {
            string strSql;
            // Both values are parsed before the try block, so bad date or price text raises a
            // format error instead of the message box.
            System.DateTime dateValue = System.Convert.ToDateTime(maskedTextBox1.Text);
            double invPrice = System.Convert.ToDouble(txtAntiInvPric.Text);


            // CONT_ID is trimmed on both sides of this comparison, while the other key columns are
            // compared as stored.
            strSql = "UPDATE T_GARLAREL_PADJ_ASPHALT SET ASPHALT_DT = :ASPHALT_DT, "
                                + "PG_INV_PRIC = :PG_INV_PRIC "
                                + "Where trim(CONT_ID) = :CONT_ID AND ASPHALT_SEQ_NBR = :ASPHALT_SEQ_NBR"
                                + " AND ASPHALT_T = :ASPHALT_T and prj_nbr = :PRJ_NBR"
                                + " and ln_itm_nbr = :LN_ITM_NBR"
                                + " and catg_nbr = :CATG_NBR";
            try
            {
                OracleConnection connUpdate;
                OracleCommand cmdUpdate;
                OracleDataReader drUpdate;
                connUpdate = new OracleConnection(Globals.gStrConnectionString);
                connUpdate.Open();
                cmdUpdate = connUpdate.CreateCommand();
                cmdUpdate.CommandText = strSql;
                cmdUpdate.Parameters.AddWithValue("ASPHALT_DT", dateValue);
                cmdUpdate.Parameters.AddWithValue("PG_INV_PRIC", invPrice);
                cmdUpdate.Parameters.AddWithValue("CONT_ID", Globals.gStrContract.Trim());
                cmdUpdate.Parameters.AddWithValue("ASPHALT_SEQ_NBR", Globals.giSeqNbr);
                cmdUpdate.Parameters.AddWithValue("ASPHALT_T", Globals.gsCurRADAUnit);
                cmdUpdate.Parameters.AddWithValue("PRJ_NBR", Globals.gsCurRADAProject);
                cmdUpdate.Parameters.AddWithValue("LN_ITM_NBR", Globals.gsCurRADALineNumber);
                cmdUpdate.Parameters.AddWithValue("CATG_NBR", Globals.gsCurRADACategory);
                drUpdate = cmdUpdate.ExecuteReader();
                connUpdate.Close();
                drUpdate.Dispose();
            }
            catch (OracleException E)
            {
                System.Windows.Forms.MessageBox.Show("Error on update " + E.Message);
                return;
            }
        }
        /// <summary>
        /// Adds a new row with sequence Globals.giSeqNbr. The values follow the column order that
        /// AllowOpen selects, so the single space falls in the UNT_T position and the two nulls in
        /// RECYC_AC_P and MIX_DSGN_AC_P. Item code and description come from Globals, and date and
        /// price come from the entry fields.
        /// </summary>
        private void ACItmSQL_insert()
        {
            string strSql;
            System.DateTime dateValue = System.Convert.ToDateTime(maskedTextBox1.Text);
            // Adding or reordering a column in T_GARLAREL_PADJ_ASPHALT breaks this statement until
            // the value list is changed to match.
            strSql = "INSERT  INTO T_GARLAREL_PADJ_ASPHALT VALUES ( "
                                    + ":CONT_ID, :PRJ_NBR"
                                    + ", :LN_ITM_NBR, "
                                    + ":ASPHALT_T, :ASPHALT_SEQ_NBR, "
                                    + ":CATG_NBR, :ITM_CD, "
                                    + ":DESC1, " + "' ', "
                                    + " :ASPHALT_DT, "
                                    + ":PG_INV_PRIC" + "," + "null" + "," 
                                    + "null" + ")";
            try
            {
                OracleConnection connInsert;
                OracleCommand cmdInsert;
                OracleDataReader drInsert;
                connInsert = new OracleConnection(Globals.gStrConnectionString);
                connInsert.Open();
                cmdInsert = connInsert.CreateCommand();
                cmdInsert.CommandText = strSql;
                cmdInsert.Parameters.AddWithValue("CONT_ID", Globals.gStrContract);
                cmdInsert.Parameters.AddWithValue("PRJ_NBR", Globals.gsCurRADAProject);
                cmdInsert.Parameters.AddWithValue("LN_ITM_NBR", Globals.gsCurRADALineNumber);
                cmdInsert.Parameters.AddWithValue("ASPHALT_T", Globals.gsCurRADAUnit.Trim());
                cmdInsert.Parameters.AddWithValue("ASPHALT_SEQ_NBR", Globals.giSeqNbr);
                cmdInsert.Parameters.AddWithValue("CATG_NBR", Globals.gsCurRADACategory);
                cmdInsert.Parameters.AddWithValue("ITM_CD", Globals.gsCurRADAItemCd);
                cmdInsert.Parameters.AddWithValue("DESC1", Globals.gsCurRADADesc);
                cmdInsert.Parameters.AddWithValue("ASPHALT_DT", dateValue);
                cmdInsert.Parameters.AddWithValue("PG_INV_PRIC", System.Convert.ToDouble(this.txtAntiInvPric.Text));
                drInsert = cmdInsert.ExecuteReader();
                connInsert.Close();
                drInsert.Dispose();
            }
            catch (OracleException E)
            {
                System.Windows.Forms.MessageBox.Show("Error on update " + E.Message);
                return;
            }
        }
        /// <summary>
        /// Loads the clicked row into the entry fields and sets the shared sequence number. It then
        /// runs AllowOpen, which may lock the fields if the entry's date is used in an adjustment.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            System.DateTime dateValue;
            int iRowNbr = this.dataGridView1.CurrentCell.RowIndex;
            // Column11 holds ASPHALT_SEQ_NBR. A row with "3" there sets giSeqNbr to 3, which every
            // later key lookup uses.
            Globals.giSeqNbr = System.Convert.ToInt32(this.dataGridView1.Rows[iRowNbr].Cells["Column11"].FormattedValue.ToString());
            this.txtRADASeqNbr.Text = System.Convert.ToString( Globals.giSeqNbr);
            // The same cell is parsed again as Int16, so a value above 32767 raises
            // OverflowException here.
            int iSeqNbr = System.Convert.ToInt16(this.dataGridView1.Rows[iRowNbr].Cells["Column11"].FormattedValue.ToString());
            // Both branches pick the toolbar state from the grid's position in the same way. The
            // second branch also copies iSeqNbr into giSeqNbr.
            if (Globals.giSeqNbr == iSeqNbr)
            {
                // At Top 161 the form is browsing, so the click enables only Open. At 207 an Open
                // or New is in progress, and the editing state is kept.
                if (this.dataGridView1.Top == 161)
                {
                    SetAntiToolBar("Click");
                }
                else
                {
                    SetAntiToolBar("Open");
                }
            }
            else
            {
                if (this.dataGridView1.Top == 161)
                {
                    SetAntiToolBar("Click");
                }
                else
                {
                    SetAntiToolBar("Open");
                }
                Globals.giSeqNbr = iSeqNbr;
            }
            // FormattedValue applies the N2 format, so a stored 12.5 arrives as 12.50, with the
            // culture's separators.
            if (this.dataGridView1.Rows[iRowNbr].Cells["Column1"].FormattedValue.ToString() != "")
            {
                this.txtAntiInvPric.Text = this.dataGridView1.Rows[iRowNbr].Cells["Column1"].FormattedValue.ToString();
            }
            if (this.dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString() != "")
            {
                // The mm/dd/yy text from the query is parsed back, then written to both date
                // controls. The masked box gets the MM/dd/yy form that fits its mask.
                dateValue = System.Convert.ToDateTime(this.dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString());
                dateTimePicker1.Value = dateValue;
                maskedTextBox1.Text = dateValue.ToString("MM/dd/yy");
            }
            bNew = false;
            // Runs after the fields are filled, so a locked entry still shows its values but
            // cannot be edited.
            AllowOpen();
        }
        /// <summary>
        /// Accepts the masked date for a save or returns false with a message. Invalid text is
        /// refused by the parent form's isValidDate and cleared. With an empty grid the date is
        /// accepted. While editing an existing entry, a date equal to the selected row's date is
        /// accepted without a query. Otherwise any stored row with that date for the same selection
        /// is treated as a duplicate; for example, changing an entry to a date another row already
        /// has gives a count of 1 and returns false.
        /// </summary>
        private bool CheckDate_new()
        {
            string strSql;
            int intcount;

            string str_fld = maskedTextBox1.Text;
            // This call needs m_parentform, so parentform must be set before any save or picker
            // close.
            if (m_parentform.isValidDate(str_fld) == false)
            {
                System.Windows.Forms.MessageBox.Show("Invalid Anti-Strip invoice date entry;  " + maskedTextBox1.Text, "  Anti-Strip Invoice Price Error");
                maskedTextBox1.Focus();
                maskedTextBox1.Text = "";
                maskedTextBox1.Mask = "00/00/00";
                return false;
            }
            System.DateTime dt_fld = System.Convert.ToDateTime(str_fld);

            // With no rows there is no CurrentCell to read, so the method returns before reaching
            // it.
            if (this.dataGridView1.RowCount == 0)
            { return true; }

            int iRowNbr = this.dataGridView1.CurrentCell.RowIndex;
            string rowString = this.dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString();
            if (rowString != "")
            {
                System.DateTime row_dt;
                row_dt = System.Convert.ToDateTime(rowString);
                // The shortcut applies only outside New: a new entry whose date equals the
                // selected row's date still goes to the count query and is refused.
                if ((dt_fld == row_dt )  && (!bNew))
                {
                    return true;
                }
            }

            strSql = "select count(*) as count from t_garlarel_padj_asphalt where " +
                    " cont_id = :CONT_ID" +
                    " and asphalt_t = :ASPHALT_T and prj_nbr = :PRJ_NBR" +
                    " and ln_itm_nbr = :LN_ITM_NBR and catg_nbr = :CATG_NBR" +
                    " and ASPHALT_DT = :ASPHALT_DT " ;
                     
            OracleConnection conn = new OracleConnection(Globals.gStrConnectionString);
            conn.Open();
            OracleCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.Parameters.AddWithValue("CONT_ID", Globals.gStrContract);
            cmd.Parameters.AddWithValue("ASPHALT_T", Globals.gsCurRADAUnit);
            cmd.Parameters.AddWithValue("PRJ_NBR", Globals.gsCurRADAProject);
            cmd.Parameters.AddWithValue("LN_ITM_NBR", Globals.gsCurRADALineNumber);
            cmd.Parameters.AddWithValue("CATG_NBR", Globals.gsCurRADACategory);
            cmd.Parameters.AddWithValue("ASPHALT_DT", dt_fld);
            OracleDataReader dr = cmd.ExecuteReader();
            // COUNT(*) returns one row even when nothing matches, so the loop body runs once and a
            // zero count falls through to true.
            while (dr.Read())
            {
                intcount = System.Convert.ToInt32(dr["count"].ToString());
                if (intcount > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Duplicate Anti-Strip date entry; " + maskedTextBox1.Text, " Anti-Strip Invoice Price Error");
                    maskedTextBox1.Text = "";
                    maskedTextBox1.Mask = "00/00/00";
                    maskedTextBox1.Focus();
                    conn.Close();
                    return false;
                }
            }
            conn.Close();
            return true;
        }
        /// <summary>
        /// Duplicate check on dateTimePicker1 instead of the masked box. It skips isValidDate. On a
        /// duplicate it clears gbdatechanged and shows textBox1, so ValidateAntiSave will refuse
        /// until the picker is dropped down again.
        /// </summary>
        private bool CheckDate()
        {
            string strSql;
            int intcount;
            System.DateTime dt_fld = System.Convert.ToDateTime(dateTimePicker1.Text);

            if (this.dataGridView1.RowCount == 0)
            { return true; }

            int iRowNbr = this.dataGridView1.CurrentCell.RowIndex;
            string rowString = this.dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString();
            // Same shortcut as CheckDate_new, with bNew tested alongside the empty-text check.
            if ((rowString != "")  && (!bNew))
            {
                System.DateTime row_dt;
                row_dt = System.Convert.ToDateTime(rowString);
                if (dt_fld == row_dt)
                {
                    return true;
                }
            }
            strSql = "select count(*) as count from t_garlarel_padj_asphalt where " +
                    " cont_id = :CONT_ID" +
                    " and asphalt_t = :ASPHALT_T and prj_nbr = :PRJ_NBR" +
                    " and ln_itm_nbr = :LN_ITM_NBR and catg_nbr = :CATG_NBR" +
                    " and ASPHALT_DT = :ASPHALT_DT ";

            OracleConnection conn = new OracleConnection(Globals.gStrConnectionString);
            conn.Open();
            OracleCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.Parameters.AddWithValue("CONT_ID", Globals.gStrContract);
            cmd.Parameters.AddWithValue("ASPHALT_T", Globals.gsCurRADAUnit);
            cmd.Parameters.AddWithValue("PRJ_NBR", Globals.gsCurRADAProject);
            cmd.Parameters.AddWithValue("LN_ITM_NBR", Globals.gsCurRADALineNumber);
            cmd.Parameters.AddWithValue("CATG_NBR", Globals.gsCurRADACategory);
            cmd.Parameters.AddWithValue("ASPHALT_DT", dt_fld);
            OracleDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                intcount = System.Convert.ToInt32(dr["count"].ToString());
                if (intcount > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Duplicate Anti-Strip date entry; " + dt_fld, " Anti-Strip Invoice Price Error");
                    dateTimePicker1.Focus();
                    gbdatechanged = false;
                    textBox1.Visible = true;
                    textBox1.BringToFront();
                    return false;
                }
            }
            conn.Close();
            return true;
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Delete");
        }

        /// <summary>
        /// Decides whether the current entry (by giSeqNbr) may still be edited. If its stored date
        /// equals any PADJ_ASPHALT_DT in T_GARLAREL_PADJ_ITM for the same contract, with PRIC_INDX_T
        /// matching the entry's type, the entry is treated as used in an adjustment. The toolbar is
        /// then set to NoOpen and the price and date fields are disabled.
        /// </summary>
        private void AllowOpen()
        {
            string strSql, sPadjType, sPadjDate;
            System.DateTime dEntryDate, dAdjDate;
            bool bOpen = true;

            strSql = "SELECT CONT_ID, PRJ_NBR, LN_ITM_NBR, ASPHALT_T, ASPHALT_SEQ_NBR,"
                    + "CATG_NBR, ITM_CD, DESC1, UNT_T, ASPHALT_DT, PG_INV_PRIC, RECYC_AC_P, MIX_DSGN_AC_P "
                    + "FROM T_GARLAREL_PADJ_ASPHALT Where CONT_ID = :CONT_ID AND ASPHALT_SEQ_NBR = :ASPHALT_SEQ_NBR"
                    + " AND ASPHALT_T = :ASPHALT_T and prj_nbr = "
                    + ":PRJ_NBR and ln_itm_nbr = :LN_ITM_NBR"
                    + " and catg_nbr = :CATG_NBR";

            OracleConnection conn = new OracleConnection(Globals.gStrConnectionString);
            conn.Open();
            OracleCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            cmd.Parameters.AddWithValue("CONT_ID", Globals.gStrContract);
            cmd.Parameters.AddWithValue("ASPHALT_SEQ_NBR", Globals.giSeqNbr);
            cmd.Parameters.AddWithValue("ASPHALT_T", Globals.gsCurRADAUnit.Trim());
            cmd.Parameters.AddWithValue("PRJ_NBR", Globals.gsCurRADAProject);
            cmd.Parameters.AddWithValue("LN_ITM_NBR", Globals.gsCurRADALineNumber);
            cmd.Parameters.AddWithValue("CATG_NBR", Globals.gsCurRADACategory);
            OracleDataReader dr = cmd.ExecuteReader();
            bool bTR = dr.HasRows;
            sPadjType = "";
            sPadjDate = "";
            dr.Read();
            // Today is only a placeholder. The comparison below runs only when a stored date was
            // found and parsed into dEntryDate.
            dEntryDate = System.DateTime.Now.Date;
            if (bTR)
            {
                if (dr["ASPHALT_DT"].ToString() != "")
                {
                    dEntryDate = System.Convert.ToDateTime(dr["ASPHALT_DT"].ToString());
                    sPadjType = dr["ASPHALT_T"].ToString();
                    sPadjDate = dr["ASPHALT_DT"].ToString();
                }
            }
            if (sPadjDate != "")
            {
                // Reads every adjustment date for the contract whose PRIC_INDX_T equals this
                // entry's ASPHALT_T. One match is enough to lock the entry.
                strSql = "SELECT PADJ_ASPHALT_DT FROM T_GARLAREL_PADJ_ITM Where CONT_ID = :CONT_ID AND PRIC_INDX_T = :PRIC_INDX_T "
                                          + "ORDER BY PADJ_ASPHALT_DT DESC";
                OracleConnection conn2 = new OracleConnection(Globals.gStrConnectionString);
                conn2.Open();
                OracleCommand cmd2 = conn2.CreateCommand();
                cmd2.CommandText = strSql;
                cmd2.Parameters.AddWithValue("CONT_ID", Globals.gStrContract);
                cmd2.Parameters.AddWithValue("PRIC_INDX_T", sPadjType);
                OracleDataReader dr2 = cmd2.ExecuteReader();
                while (dr2.Read())
                {
                    dAdjDate = System.Convert.ToDateTime(dr2["PADJ_ASPHALT_DT"].ToString());
                    // The comparison covers the full DateTime, so a time of day other than
                    // midnight on either side prevents a match.
                    if (dAdjDate == dEntryDate)
                    {
                        bOpen = false;
                    }
                }
                conn2.Close();
            }
            conn.Close();
            if (bOpen)
            {
                // Open's toolbar is applied only in editing mode (Top 207). When browsing, the
                // toolbar set by the caller is left as it is.
                if (this.dataGridView1.Top == 207)
                {
                    SetAntiToolBar("Open");
                }
                txtAntiInvPric.Enabled = true;
                maskedTextBox1.Enabled = true;
            }
            else
            {
                // SetAntiToolBar("NoOpen") enables txtAntiInvPric, so the field must be disabled
                // after that call. Reversing these lines would leave the price editable on a
                // locked entry.
                SetAntiToolBar("NoOpen");
                txtAntiInvPric.Enabled = false;
                maskedTextBox1.Enabled = false;
            }
        }
        /// <summary>
        /// Maps a mode name to enabled states for the paired menu items and toolbar buttons. The
        /// names handled are Load, Close, New, Open, Click and NoOpen; any other name changes only
        /// the Exit menu item. None of the cases touches the Exit toolbar button.
        /// </summary>
        private void SetAntiToolBar(string sOption)
        {
            int dgvRowCount;
            dgvRowCount = this.dataGridView1.RowCount;
            // Exit stays available in every state.
            exitToolStripMenuItem.Enabled = true;
            switch (sOption)
            {
                case "Load":
                // Load and Close leave the Delete items as they were.
                case "Close":
                    this.openToolStripButton.Enabled = false;
                    this.openToolStripMenuItem.Enabled = false;
                    this.newToolStripButton.Enabled = true;
                    this.newToolStripMenuItem.Enabled = true;
                    this.closeToolStripMenuItem.Enabled = false;
                    this.closeToolStripButton.Enabled = false;
                    this.saveToolStripButton.Enabled = false;
                    this.saveToolStripMenuItem.Enabled = false;
                    // In Load and Close, Excel export and the New menu item are enabled only when
                    // the grid has rows. The New toolbar button stays enabled whatever the row
                    // count.
                    if (dgvRowCount > 0)
                    {
                        this.excelToolStripButton.Enabled = true;
                        this.newToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        this.excelToolStripButton.Enabled = false;
                        this.newToolStripMenuItem.Enabled = false;
                    }
                    txtAntiInvPric.Enabled = true;
                    break;
                // New and Open share the editing state: Save, Close and Delete are on, and Open,
                // New and Excel are off.
                case "New":
                case "Open":
                    this.openToolStripButton.Enabled = false;
                    this.openToolStripMenuItem.Enabled = false;
                    this.closeToolStripMenuItem.Enabled = true;
                    this.closeToolStripButton.Enabled = true;
                    this.deleteToolStripMenuItem.Enabled = true;
                    this.DeleteToolStripButton.Enabled = true;
                    this.excelToolStripButton.Enabled = false;
                    this.newToolStripMenuItem.Enabled = false;
                    this.saveToolStripButton.Enabled = true;
                    this.saveToolStripMenuItem.Enabled = true;
                    this.maskedTextBox1.Enabled = true;
                    txtAntiInvPric.Enabled = true;
                    // Only New resets the date flag and records "New" as the last mode for the
                    // Close command.
                    if (sOption == "New")
                    {
                        gbdatechanged = false;
                        gbMOption = sOption;
                    }
                    break;
                // Browsing with a row selected, only Open is offered, along with Exit.
                case "Click":
                    this.openToolStripButton.Enabled = true;
                    this.openToolStripMenuItem.Enabled = true;
                    this.closeToolStripMenuItem.Enabled = false;
                    this.closeToolStripButton.Enabled = false;
                    this.DeleteToolStripButton.Enabled = false;
                    this.deleteToolStripMenuItem.Enabled = false;
                    this.excelToolStripButton.Enabled = false;
                    this.newToolStripMenuItem.Enabled = false;
                    this.saveToolStripButton.Enabled = false;
                    this.saveToolStripMenuItem.Enabled = false;
                    txtAntiInvPric.Enabled = true;

                    break;
                // Used for an entry whose date appears in an adjustment: every command except Exit
                // is turned off. AllowOpen disables the entry fields after this call.
                case "NoOpen":
                    this.openToolStripButton.Enabled = false;
                    this.openToolStripMenuItem.Enabled = false;
                    this.closeToolStripMenuItem.Enabled = false;
                    this.closeToolStripButton.Enabled = false;
                    this.DeleteToolStripButton.Enabled = false;
                    this.deleteToolStripMenuItem.Enabled = false;
                    this.excelToolStripButton.Enabled = false;
                    this.newToolStripMenuItem.Enabled = false;
                    this.saveToolStripButton.Enabled = false;
                    this.saveToolStripMenuItem.Enabled = false;
                    txtAntiInvPric.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Copies row 0's price and date into txtAntiInvPric and the hidden picker, then runs
        /// AllowOpen. It leaves Globals.giSeqNbr unchanged, so the lock check uses whatever entry
        /// that already names, and it reads row 0 without checking that the grid has rows.
        /// </summary>
        private void grdAntiSetup_Click()
        {
            System.DateTime dateValue;
            int iRowNbr = 0;
            if (this.dataGridView1.Rows[iRowNbr].Cells["Column1"].FormattedValue.ToString() != "")
            {
                this.txtAntiInvPric.Text = this.dataGridView1.Rows[iRowNbr].Cells["Column1"].FormattedValue.ToString();
            }
            if (this.dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString() != "")
            {
                dateValue = System.Convert.ToDateTime(this.dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString());
                dateTimePicker1.Value = dateValue;
            }
            AllowOpen();
        }
        /// <summary>
        /// Loads the first grid row into the price and masked date fields and runs the lock check
        /// on its sequence number with bNew cleared. The mask is set again before the MM/dd/yy
        /// text is written. An empty grid leaves the fields blank.
        /// </summary>
        private void grdAntiSetup_Click_new()
        {
            System.DateTime dateValue;
            int iRowNbr = 0;
            if (this.dataGridView1.RowCount == 0)
            { return; }
            // The first row is the latest date, because Form_load sorts descending, so
            // construction starts on the most recent entry.
            Globals.giSeqNbr = System.Convert.ToInt32(this.dataGridView1.Rows[iRowNbr].Cells["Column11"].FormattedValue.ToString());
            if (this.dataGridView1.Rows[iRowNbr].Cells["Column1"].FormattedValue.ToString() != "")
            {
                this.txtAntiInvPric.Text = this.dataGridView1.Rows[iRowNbr].Cells["Column1"].FormattedValue.ToString();
            }
            if (this.dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString() != "")
            {
                dateValue = System.Convert.ToDateTime(this.dataGridView1.Rows[iRowNbr].Cells["Column3"].FormattedValue.ToString());
                // The masked box is written three times: the default DateTime text, then the mask
                // is set, then the MM/dd/yy text that the mask expects.
                maskedTextBox1.Text = Convert.ToString(dateValue);
                maskedTextBox1.Mask = "00/00/00";
                maskedTextBox1.Text = dateValue.ToString("MM/dd/yy");
            }
            bNew = false;
            AllowOpen();
        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Open");
        }

        private void openToolStripButton_Click(object sender, EventArgs e)
        {
            openToolStripMenuItem_Click(sender, e);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Close");
        }

        private void newToolStripButton_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("New");
        }

        private void closeToolStripButton_Click(object sender, EventArgs e)
        {
            closeToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Deletes the row keyed by Globals.giSeqNbr and the selection Globals, showing any
        /// OracleException, then reloads the grid through Form_load in either case.
        /// </summary>
        private void AntiItmDelSQL()
        {
            string strSql;
            OracleConnection conn;
            OracleCommand cmd;
            OracleDataReader dr;

            strSql = "Delete FROM T_GARLAREL_PADJ_ASPHALT Where CONT_ID = :CONT_ID "
                    + "AND ASPHALT_SEQ_NBR = :ASPHALT_SEQ_NBR and asphalt_t = "
                    + ":ASPHALT_T and prj_nbr    = :PRJ_NBR and ln_itm_nbr = "
                    + ":LN_ITM_NBR and catg_nbr   = :CATG_NBR";

            try
            {
                conn = new OracleConnection(Globals.gStrConnectionString);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = strSql;
                cmd.Parameters.AddWithValue("CONT_ID", Globals.gStrContract);
                cmd.Parameters.AddWithValue("ASPHALT_SEQ_NBR", Globals.giSeqNbr);
                cmd.Parameters.AddWithValue("ASPHALT_T", Globals.gsCurRADAUnit);
                cmd.Parameters.AddWithValue("PRJ_NBR", Globals.gsCurRADAProject);
                cmd.Parameters.AddWithValue("LN_ITM_NBR", Globals.gsCurRADALineNumber);
                cmd.Parameters.AddWithValue("CATG_NBR", Globals.gsCurRADACategory);
                dr = cmd.ExecuteReader();
                conn.Close();
                dr.Dispose();
            }
            catch (OracleException E)
            {
                System.Windows.Forms.MessageBox.Show("Error on Delete " + E.Message);
            }
            Form_load();
        }
        /// <summary>
        /// Keeps the row keyed by Globals.giSeqNbr but nulls its date and price, then reloads the
        /// grid. AntiItmSQL's cleanup deletes rows in that state on the next save.
        /// </summary>
        private void AntiItemupdate()
        {
            string strSql;
            OracleConnection conn;
            OracleCommand cmd;
            OracleDataReader dr;

            strSql = "update T_GARLAREL_PADJ_ASPHALT set asphalt_dt = null, pg_inv_pric = null Where CONT_ID       = :CONT_ID "
                    + "AND ASPHALT_SEQ_NBR = :ASPHALT_SEQ_NBR and asphalt_t = "
                    + ":ASPHALT_T and prj_nbr    = :PRJ_NBR and ln_itm_nbr = "
                    + ":LN_ITM_NBR and catg_nbr   = :CATG_NBR";

            try
            {
                conn = new OracleConnection(Globals.gStrConnectionString);
                conn.Open();
                cmd = conn.CreateCommand();
                cmd.CommandText = strSql;
                cmd.Parameters.AddWithValue("CONT_ID", Globals.gStrContract);
                cmd.Parameters.AddWithValue("ASPHALT_SEQ_NBR", Globals.giSeqNbr);
                cmd.Parameters.AddWithValue("ASPHALT_T", Globals.gsCurRADAUnit);
                cmd.Parameters.AddWithValue("PRJ_NBR", Globals.gsCurRADAProject);
                cmd.Parameters.AddWithValue("LN_ITM_NBR", Globals.gsCurRADALineNumber);
                cmd.Parameters.AddWithValue("CATG_NBR", Globals.gsCurRADACategory);
                dr = cmd.ExecuteReader();
                conn.Close();
                dr.Dispose();
            }
            catch (OracleException E)
            {
                System.Windows.Forms.MessageBox.Show("Error on Update " + E.Message);
            }
            Form_load();
        }
        private void ExitToolStripButton_Click(object sender, EventArgs e)
        {
            exitToolStripMenuItem_Click(sender, e);
        }
     

        private void DeleteToolStripButton_Click(object sender, EventArgs e)
        {
            deleteToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// Carries out a command by name for both the menu and the toolbar. It also moves the grid,
        /// which is the mode flag other methods read from dataGridView1.Top.
        /// </summary>
        private void MenuToolbarSelected(string MnuTbOption)
        {
            DialogResult result1;
            switch (MnuTbOption)
            {
                case "Open":
                    // Moving the grid to 207 exposes the price and date entry for editing the
                    // selected entry. bNew is cleared, so a save updates it.
                    this.dataGridView1.Location = new System.Drawing.Point(4, 207);
                    SetAntiToolBar("Open");
                    bNew = false;
                    break;
                case "Close":
                    // A change is assumed unless the last mode was New and no price was typed. In
                    // that case the form returns to browsing with no prompt.
                    bool ChangeMade = true;
                    if (gbMOption == "New")
                    {
                        ChangeMade = txtAntiInvPric.Text != "";
                    }
                    if (!ChangeMade)
                    {
                        this.dataGridView1.Location = new System.Drawing.Point(3, 161);
                        SetAntiToolBar("Close");
                        break;
                    }
                    // The prompt appears only while Save is enabled, so Close after a successful
                    // save, which turns Save off, just returns to browsing.
                    if (this.saveToolStripButton.Enabled)
                    {
                        result1 = System.Windows.Forms.MessageBox.Show("Would you like to save changes before closing?", "Confrim",
                                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result1 == DialogResult.Yes)
                        {
                            // This Save goes through the same checks, so a refused date or price
                            // leaves the entry unsaved, and Close still continues to browsing.
                            MenuToolbarSelected("Save");
                        }
                    }
                    this.dataGridView1.Location = new System.Drawing.Point(3, 161);
                    SetAntiToolBar("Close");
                    break;
                case "Exit":
                    this.Close();
                    break;
                case "New":
                    this.dataGridView1.Location = new System.Drawing.Point(4, 207);
                    SetAntiToolBar("New");
                    bNew = true;
                    // Computes the next sequence number after bNew is set. The insert on Save then
                    // uses that number.
                    GetMaxAntiSeqNbr();
                    txtAntiInvPric.Enabled = true;
                    txtAntiInvPric.Text = "";
                    maskedTextBox1.Text = "";
                    // The mask is set again after clearing, so the box shows empty 00/00/00 slots
                    // ready for a new date.
                    maskedTextBox1.Mask = "00/00/00";
                    maskedTextBox1.Focus();
                    break;
                case "Delete":
                    result1 = System.Windows.Forms.MessageBox.Show("Delete the selected record?", "Confrim", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result1 == DialogResult.Yes)
                    {
                        // Deletes the entry for Globals.giSeqNbr, reloads this grid, returns to
                        // browsing, clears the price and sequence boxes, then asks the parent form
                        // to reload its grid.
                        AntiItmDelSQL();
                        Form_load();
                        this.dataGridView1.Location = new System.Drawing.Point(3, 161);
                        SetAntiToolBar("Click");
                        ClearDetails();
                        m_parentform.grdAntiInvPric_Load();
                    }
                    break;
                case "Save":
                    // The date check runs first. If it refuses, the price is never validated and
                    // nothing is written.
                    if (!CheckDate_new()) return;
                    ValidateAntiSave_new();
                    if (Globals.gbOk2Save)
                    {
                        // Writes the entry, then reloads this grid and the parent's grid. The
                        // toolbar goes to Close, the price box is cleared, and Save and Close are
                        // turned off so closing will not prompt again.
                        AntiItmSQL();
                        Form_load();
                        SetAntiToolBar("Close");
                        txtAntiInvPric.Text = "";
                        this.saveToolStripButton.Enabled = false;
                        this.saveToolStripMenuItem.Enabled = false;
                        this.closeToolStripMenuItem.Enabled = false;
                        this.closeToolStripButton.Enabled = false;
                        m_parentform.grdAntiInvPric_Load();
                    }
                    break;
                // Hands the grid, its row and column counts, and the "SaveAsExcel" option to the
                // parent form's FlexGrid2Excel.
                case "Excel":
                    string optype = "SaveAsExcel";
                    int rows = this.dataGridView1.RowCount;
                    int cols = this.dataGridView1.ColumnCount;
                    m_parentform.FlexGrid2Excel(this.dataGridView1, rows, cols, optype);
                    break;
            }
        }
        /// <summary>
        /// Write-only link to the parent form. It must be set after construction and before Save,
        /// Delete, Excel or a date check, because those paths call m_parentform.
        /// </summary>
        public PricPayAdj_tabs parentform
        {
            set { this.m_parentform = value; }
        }
        private void expToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Excel");
        }

        private void excelToolStripButton_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Excel");
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            MenuToolbarSelected("Save");
        }
        /// <summary>
        /// Clears only the price and sequence boxes. The masked date keeps its text.
        /// </summary>
        private void ClearDetails()
        {
            this.txtAntiInvPric.Text = ""; 
            this.txtRADASeqNbr.Text = "";
        }
        /// <summary>
        /// Same empty-or-numeric test as the save validators, but it neither clears nor focuses the
        /// box. It only ever sets gbOk2Save to false, so a caller must set it true first.
        /// </summary>
        private void txtAntiInvPric_Validate()
        {
            if (txtAntiInvPric.Text == "" || (Globals.IsNumeric(txtAntiInvPric.Text) == false))
            {
                System.Windows.Forms.MessageBox.Show("Invalid Anti-Strip Content Invoice Entry Error Invoice Price Entry; " + txtAntiInvPric.Text + " value must be numeric dollar amount.", " Anti-Strip Invoice Price Entry");
                Globals.gbOk2Save = false;
                return;
            }
        }

        /// <summary>
        /// Each drop-down resets the picker to today before the user picks, and marks the date as
        /// changed. textBox1 is hidden in both branches.
        /// </summary>
        private void dateTimePicker1_DropDown(object sender, EventArgs e)
        {
            dateTimePicker1.Value = System.DateTime.Today;
            if (gbdatechanged == false)
            {
                gbdatechanged = true;
                textBox1.Visible = false;
            }
            else
            {
                textBox1.Visible = false;
            }
        }

        /// <summary>
        /// Runs after the form has closed. If Save is still enabled, it offers to run the Save
        /// command, which uses m_parentform.
        /// </summary>
        private void frmAntiInvSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.saveToolStripButton.Enabled)
            {
                DialogResult result1 = System.Windows.Forms.MessageBox.Show("Would you like to save changes before closing?", "Confirm",
                                                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    MenuToolbarSelected("Save");
                }
            }
        }

        /// <summary>
        /// Closing the picker runs the masked-box date check, and its result is not used.
        /// </summary>
        private void dateTimePicker1_CloseUp(object sender, EventArgs e)
        {
            CheckDate_new();
        }

        private void maskedTextBox1_Leave(object sender, EventArgs e)
        {
            if (maskedTextBox1.Text == "" || maskedTextBox1.Text == "  /  /")
            { 
            } 
        }

        private void txtAntiInvPric_Enter(object sender, EventArgs e)
        {
            // Selecting all the text means typing replaces the whole price instead of adding to
            // it.
            this.txtAntiInvPric.SelectAll();
        }

        private void txtAntiInvPric_TextChanged(object sender, EventArgs e)
        {

        }

    }
}
