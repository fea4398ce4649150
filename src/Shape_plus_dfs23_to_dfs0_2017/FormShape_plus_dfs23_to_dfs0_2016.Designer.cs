namespace EvnoMex
{
    partial class FormShape_plus_dfs23_to_dfs0_2016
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShape_plus_dfs23_to_dfs0_2016));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.licenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_Dfs23In = new System.Windows.Forms.GroupBox();
            this.comboBox_Dfs23Item = new System.Windows.Forms.ComboBox();
            this.label_Dfs23Item = new System.Windows.Forms.Label();
            this.comboBox_Dfs23PathIn = new System.Windows.Forms.ComboBox();
            this.textBox_Dfs23ProjIn = new System.Windows.Forms.TextBox();
            this.label_Dfs23ProjIn = new System.Windows.Forms.Label();
            this.label_Dfs23PathIn = new System.Windows.Forms.Label();
            this.textBox_Dfs23NameIn = new System.Windows.Forms.TextBox();
            this.button_Dfs23FileIn = new System.Windows.Forms.Button();
            this.label_Dfs23NameIn = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog_Dfs23FileIn = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSHP = new System.Windows.Forms.TabPage();
            this.groupBox_FieldSel = new System.Windows.Forms.GroupBox();
            this.comboBox_StationName = new System.Windows.Forms.ComboBox();
            this.label_StationName = new System.Windows.Forms.Label();
            this.comboBox_layerIndex = new System.Windows.Forms.ComboBox();
            this.checkBox_layerIndex = new System.Windows.Forms.CheckBox();
            this.label_field = new System.Windows.Forms.Label();
            this.label_prefix = new System.Windows.Forms.Label();
            this.label_suffix = new System.Windows.Forms.Label();
            this.textBox_dfs0NameEnd = new System.Windows.Forms.TextBox();
            this.checkBox_dfs0Name = new System.Windows.Forms.CheckBox();
            this.textBox_dfs0NameStart = new System.Windows.Forms.TextBox();
            this.comboBox_dfs0Name = new System.Windows.Forms.ComboBox();
            this.groupBox_ShpIn = new System.Windows.Forms.GroupBox();
            this.comboBox_ShpPathIn = new System.Windows.Forms.ComboBox();
            this.textBox_ShpProjIn = new System.Windows.Forms.TextBox();
            this.label_ShpProjIn = new System.Windows.Forms.Label();
            this.textBox_ShpRowsIn = new System.Windows.Forms.TextBox();
            this.label_ShpRowsIn = new System.Windows.Forms.Label();
            this.label_ShpPathIn = new System.Windows.Forms.Label();
            this.textBox_ShpNameIn = new System.Windows.Forms.TextBox();
            this.button_ShpFileIn = new System.Windows.Forms.Button();
            this.label_ShpNameIn = new System.Windows.Forms.Label();
            this.tabPageDFS2 = new System.Windows.Forms.TabPage();
            this.groupBox_layerIndex = new System.Windows.Forms.GroupBox();
            this.comboBox_Convention = new System.Windows.Forms.ComboBox();
            this.label_Convention = new System.Windows.Forms.Label();
            this.label_DefaultLayerIndex = new System.Windows.Forms.Label();
            this.numericUpDown_DefaultLayerIndex = new System.Windows.Forms.NumericUpDown();
            this.button_createDfs0 = new System.Windows.Forms.Button();
            this.groupBox_MissingData = new System.Windows.Forms.GroupBox();
            this.comboBox_RM = new System.Windows.Forms.ComboBox();
            this.label_RM = new System.Windows.Forms.Label();
            this.textBox_RM_Description = new System.Windows.Forms.TextBox();
            this.openFileDialog_ShpFileIn = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.groupBox_Dfs23In.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageSHP.SuspendLayout();
            this.groupBox_FieldSel.SuspendLayout();
            this.groupBox_ShpIn.SuspendLayout();
            this.tabPageDFS2.SuspendLayout();
            this.groupBox_layerIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DefaultLayerIndex)).BeginInit();
            this.groupBox_MissingData.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.licenseToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menuStrip1.Size = new System.Drawing.Size(592, 24);
            this.menuStrip1.TabIndex = 48;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // licenseToolStripMenuItem
            // 
            this.licenseToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.licenseToolStripMenuItem.Tag = "100";
            this.licenseToolStripMenuItem.Text = "About";
            this.licenseToolStripMenuItem.Click += new System.EventHandler(this.licenseToolStripMenuItem_Click);
            // 
            // groupBox_Dfs23In
            // 
            this.groupBox_Dfs23In.Controls.Add(this.comboBox_Dfs23Item);
            this.groupBox_Dfs23In.Controls.Add(this.label_Dfs23Item);
            this.groupBox_Dfs23In.Controls.Add(this.comboBox_Dfs23PathIn);
            this.groupBox_Dfs23In.Controls.Add(this.textBox_Dfs23ProjIn);
            this.groupBox_Dfs23In.Controls.Add(this.label_Dfs23ProjIn);
            this.groupBox_Dfs23In.Controls.Add(this.label_Dfs23PathIn);
            this.groupBox_Dfs23In.Controls.Add(this.textBox_Dfs23NameIn);
            this.groupBox_Dfs23In.Controls.Add(this.button_Dfs23FileIn);
            this.groupBox_Dfs23In.Controls.Add(this.label_Dfs23NameIn);
            this.groupBox_Dfs23In.Location = new System.Drawing.Point(6, 6);
            this.groupBox_Dfs23In.Name = "groupBox_Dfs23In";
            this.groupBox_Dfs23In.Size = new System.Drawing.Size(570, 124);
            this.groupBox_Dfs23In.TabIndex = 1;
            this.groupBox_Dfs23In.TabStop = false;
            this.groupBox_Dfs23In.Text = "Input dfs2/dfs3 File";
            // 
            // comboBox_Dfs23Item
            // 
            this.comboBox_Dfs23Item.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Dfs23Item.FormattingEnabled = true;
            this.comboBox_Dfs23Item.Location = new System.Drawing.Point(68, 70);
            this.comboBox_Dfs23Item.MaxDropDownItems = 10;
            this.comboBox_Dfs23Item.Name = "comboBox_Dfs23Item";
            this.comboBox_Dfs23Item.Size = new System.Drawing.Size(350, 21);
            this.comboBox_Dfs23Item.TabIndex = 4;
            // 
            // label_Dfs23Item
            // 
            this.label_Dfs23Item.AutoSize = true;
            this.label_Dfs23Item.Location = new System.Drawing.Point(8, 73);
            this.label_Dfs23Item.Name = "label_Dfs23Item";
            this.label_Dfs23Item.Size = new System.Drawing.Size(30, 13);
            this.label_Dfs23Item.TabIndex = 59;
            this.label_Dfs23Item.Text = "Item:";
            // 
            // comboBox_Dfs23PathIn
            // 
            this.comboBox_Dfs23PathIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Dfs23PathIn.FormattingEnabled = true;
            this.comboBox_Dfs23PathIn.Location = new System.Drawing.Point(68, 44);
            this.comboBox_Dfs23PathIn.MaxDropDownItems = 4;
            this.comboBox_Dfs23PathIn.Name = "comboBox_Dfs23PathIn";
            this.comboBox_Dfs23PathIn.Size = new System.Drawing.Size(489, 21);
            this.comboBox_Dfs23PathIn.TabIndex = 3;
            this.comboBox_Dfs23PathIn.SelectedIndexChanged += new System.EventHandler(this.comboBox_Dfs23PathIn_SelectedIndexChanged);
            // 
            // textBox_Dfs23ProjIn
            // 
            this.textBox_Dfs23ProjIn.Location = new System.Drawing.Point(95, 96);
            this.textBox_Dfs23ProjIn.Name = "textBox_Dfs23ProjIn";
            this.textBox_Dfs23ProjIn.ReadOnly = true;
            this.textBox_Dfs23ProjIn.Size = new System.Drawing.Size(310, 20);
            this.textBox_Dfs23ProjIn.TabIndex = 5;
            // 
            // label_Dfs23ProjIn
            // 
            this.label_Dfs23ProjIn.AutoSize = true;
            this.label_Dfs23ProjIn.Location = new System.Drawing.Point(8, 99);
            this.label_Dfs23ProjIn.Name = "label_Dfs23ProjIn";
            this.label_Dfs23ProjIn.Size = new System.Drawing.Size(81, 13);
            this.label_Dfs23ProjIn.TabIndex = 0;
            this.label_Dfs23ProjIn.Text = "Map Projection:";
            // 
            // label_Dfs23PathIn
            // 
            this.label_Dfs23PathIn.AutoSize = true;
            this.label_Dfs23PathIn.Location = new System.Drawing.Point(8, 50);
            this.label_Dfs23PathIn.Name = "label_Dfs23PathIn";
            this.label_Dfs23PathIn.Size = new System.Drawing.Size(32, 13);
            this.label_Dfs23PathIn.TabIndex = 0;
            this.label_Dfs23PathIn.Text = "Path:";
            // 
            // textBox_Dfs23NameIn
            // 
            this.textBox_Dfs23NameIn.Location = new System.Drawing.Point(68, 20);
            this.textBox_Dfs23NameIn.Name = "textBox_Dfs23NameIn";
            this.textBox_Dfs23NameIn.ReadOnly = true;
            this.textBox_Dfs23NameIn.Size = new System.Drawing.Size(437, 20);
            this.textBox_Dfs23NameIn.TabIndex = 1;
            // 
            // button_Dfs23FileIn
            // 
            this.button_Dfs23FileIn.Location = new System.Drawing.Point(511, 18);
            this.button_Dfs23FileIn.Name = "button_Dfs23FileIn";
            this.button_Dfs23FileIn.Size = new System.Drawing.Size(37, 22);
            this.button_Dfs23FileIn.TabIndex = 2;
            this.button_Dfs23FileIn.Text = "...";
            this.button_Dfs23FileIn.UseVisualStyleBackColor = true;
            this.button_Dfs23FileIn.Click += new System.EventHandler(this.button_Dfs23FileIn_Click);
            // 
            // label_Dfs23NameIn
            // 
            this.label_Dfs23NameIn.AutoSize = true;
            this.label_Dfs23NameIn.Location = new System.Drawing.Point(8, 24);
            this.label_Dfs23NameIn.Name = "label_Dfs23NameIn";
            this.label_Dfs23NameIn.Size = new System.Drawing.Size(57, 13);
            this.label_Dfs23NameIn.TabIndex = 0;
            this.label_Dfs23NameIn.Text = "File Name:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 356);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(592, 22);
            this.statusStrip1.TabIndex = 51;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel1.Text = "...";
            // 
            // openFileDialog_Dfs23FileIn
            // 
            this.openFileDialog_Dfs23FileIn.DefaultExt = "*.dfs*";
            this.openFileDialog_Dfs23FileIn.FileName = "*.dfs*";
            this.openFileDialog_Dfs23FileIn.Filter = "dfs2 files|*.dfs2|dfs3 files|*.dfs3|dfs files|*.dfs*|All files|*.*";
            this.openFileDialog_Dfs23FileIn.FilterIndex = 3;
            this.openFileDialog_Dfs23FileIn.Title = "dfs2/dfs3 file with input grid";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageSHP);
            this.tabControl1.Controls.Add(this.tabPageDFS2);
            this.tabControl1.Location = new System.Drawing.Point(0, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(594, 327);
            this.tabControl1.TabIndex = 52;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageSHP
            // 
            this.tabPageSHP.Controls.Add(this.groupBox_FieldSel);
            this.tabPageSHP.Controls.Add(this.groupBox_ShpIn);
            this.tabPageSHP.Location = new System.Drawing.Point(4, 22);
            this.tabPageSHP.Name = "tabPageSHP";
            this.tabPageSHP.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSHP.Size = new System.Drawing.Size(586, 301);
            this.tabPageSHP.TabIndex = 0;
            this.tabPageSHP.Text = "Shape File";
            this.tabPageSHP.UseVisualStyleBackColor = true;
            // 
            // groupBox_FieldSel
            // 
            this.groupBox_FieldSel.Controls.Add(this.comboBox_StationName);
            this.groupBox_FieldSel.Controls.Add(this.label_StationName);
            this.groupBox_FieldSel.Controls.Add(this.comboBox_layerIndex);
            this.groupBox_FieldSel.Controls.Add(this.checkBox_layerIndex);
            this.groupBox_FieldSel.Controls.Add(this.label_field);
            this.groupBox_FieldSel.Controls.Add(this.label_prefix);
            this.groupBox_FieldSel.Controls.Add(this.label_suffix);
            this.groupBox_FieldSel.Controls.Add(this.textBox_dfs0NameEnd);
            this.groupBox_FieldSel.Controls.Add(this.checkBox_dfs0Name);
            this.groupBox_FieldSel.Controls.Add(this.textBox_dfs0NameStart);
            this.groupBox_FieldSel.Controls.Add(this.comboBox_dfs0Name);
            this.groupBox_FieldSel.Location = new System.Drawing.Point(8, 112);
            this.groupBox_FieldSel.Name = "groupBox_FieldSel";
            this.groupBox_FieldSel.Size = new System.Drawing.Size(570, 129);
            this.groupBox_FieldSel.TabIndex = 2;
            this.groupBox_FieldSel.TabStop = false;
            this.groupBox_FieldSel.Text = "Field/column selection";
            // 
            // comboBox_StationName
            // 
            this.comboBox_StationName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StationName.FormattingEnabled = true;
            this.comboBox_StationName.Location = new System.Drawing.Point(265, 36);
            this.comboBox_StationName.MaxDropDownItems = 2;
            this.comboBox_StationName.Name = "comboBox_StationName";
            this.comboBox_StationName.Size = new System.Drawing.Size(140, 21);
            this.comboBox_StationName.TabIndex = 0;
            // 
            // label_StationName
            // 
            this.label_StationName.AutoSize = true;
            this.label_StationName.Location = new System.Drawing.Point(7, 39);
            this.label_StationName.Name = "label_StationName";
            this.label_StationName.Size = new System.Drawing.Size(74, 13);
            this.label_StationName.TabIndex = 67;
            this.label_StationName.Text = "Station Name:";
            // 
            // comboBox_layerIndex
            // 
            this.comboBox_layerIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_layerIndex.FormattingEnabled = true;
            this.comboBox_layerIndex.Location = new System.Drawing.Point(264, 96);
            this.comboBox_layerIndex.MaxDropDownItems = 2;
            this.comboBox_layerIndex.Name = "comboBox_layerIndex";
            this.comboBox_layerIndex.Size = new System.Drawing.Size(140, 21);
            this.comboBox_layerIndex.TabIndex = 6;
            this.comboBox_layerIndex.SelectedIndexChanged += new System.EventHandler(this.comboBox_layerIndex_SelectedIndexChanged);
            // 
            // checkBox_layerIndex
            // 
            this.checkBox_layerIndex.AutoSize = true;
            this.checkBox_layerIndex.Location = new System.Drawing.Point(6, 98);
            this.checkBox_layerIndex.Name = "checkBox_layerIndex";
            this.checkBox_layerIndex.Size = new System.Drawing.Size(119, 17);
            this.checkBox_layerIndex.TabIndex = 5;
            this.checkBox_layerIndex.Text = "Dfs3 Z-Layer Index:";
            this.checkBox_layerIndex.UseVisualStyleBackColor = true;
            this.checkBox_layerIndex.CheckedChanged += new System.EventHandler(this.checkBox_layerIndex_CheckedChanged);
            // 
            // label_field
            // 
            this.label_field.AutoSize = true;
            this.label_field.Location = new System.Drawing.Point(302, 16);
            this.label_field.Name = "label_field";
            this.label_field.Size = new System.Drawing.Size(68, 13);
            this.label_field.TabIndex = 55;
            this.label_field.Text = "Field/column";
            // 
            // label_prefix
            // 
            this.label_prefix.AutoSize = true;
            this.label_prefix.Location = new System.Drawing.Point(171, 16);
            this.label_prefix.Name = "label_prefix";
            this.label_prefix.Size = new System.Drawing.Size(32, 13);
            this.label_prefix.TabIndex = 54;
            this.label_prefix.Text = "prefix";
            // 
            // label_suffix
            // 
            this.label_suffix.AutoSize = true;
            this.label_suffix.Location = new System.Drawing.Point(473, 16);
            this.label_suffix.Name = "label_suffix";
            this.label_suffix.Size = new System.Drawing.Size(31, 13);
            this.label_suffix.TabIndex = 53;
            this.label_suffix.Text = "suffix";
            // 
            // textBox_dfs0NameEnd
            // 
            this.textBox_dfs0NameEnd.Location = new System.Drawing.Point(409, 66);
            this.textBox_dfs0NameEnd.Name = "textBox_dfs0NameEnd";
            this.textBox_dfs0NameEnd.Size = new System.Drawing.Size(154, 20);
            this.textBox_dfs0NameEnd.TabIndex = 4;
            this.textBox_dfs0NameEnd.Text = ".dfs0";
            this.textBox_dfs0NameEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBox_dfs0Name
            // 
            this.checkBox_dfs0Name.AutoSize = true;
            this.checkBox_dfs0Name.Location = new System.Drawing.Point(6, 68);
            this.checkBox_dfs0Name.Name = "checkBox_dfs0Name";
            this.checkBox_dfs0Name.Size = new System.Drawing.Size(101, 17);
            this.checkBox_dfs0Name.TabIndex = 1;
            this.checkBox_dfs0Name.Text = "Dfs0 File Name:";
            this.checkBox_dfs0Name.UseVisualStyleBackColor = true;
            this.checkBox_dfs0Name.CheckedChanged += new System.EventHandler(this.checkBox_dfs0Name_CheckedChanged);
            // 
            // textBox_dfs0NameStart
            // 
            this.textBox_dfs0NameStart.Location = new System.Drawing.Point(107, 66);
            this.textBox_dfs0NameStart.Name = "textBox_dfs0NameStart";
            this.textBox_dfs0NameStart.Size = new System.Drawing.Size(154, 20);
            this.textBox_dfs0NameStart.TabIndex = 2;
            this.textBox_dfs0NameStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // comboBox_dfs0Name
            // 
            this.comboBox_dfs0Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_dfs0Name.FormattingEnabled = true;
            this.comboBox_dfs0Name.Location = new System.Drawing.Point(265, 66);
            this.comboBox_dfs0Name.MaxDropDownItems = 2;
            this.comboBox_dfs0Name.Name = "comboBox_dfs0Name";
            this.comboBox_dfs0Name.Size = new System.Drawing.Size(140, 21);
            this.comboBox_dfs0Name.TabIndex = 3;
            this.comboBox_dfs0Name.SelectedIndexChanged += new System.EventHandler(this.comboBox_dfs0Name_SelectedIndexChanged);
            // 
            // groupBox_ShpIn
            // 
            this.groupBox_ShpIn.Controls.Add(this.comboBox_ShpPathIn);
            this.groupBox_ShpIn.Controls.Add(this.textBox_ShpProjIn);
            this.groupBox_ShpIn.Controls.Add(this.label_ShpProjIn);
            this.groupBox_ShpIn.Controls.Add(this.textBox_ShpRowsIn);
            this.groupBox_ShpIn.Controls.Add(this.label_ShpRowsIn);
            this.groupBox_ShpIn.Controls.Add(this.label_ShpPathIn);
            this.groupBox_ShpIn.Controls.Add(this.textBox_ShpNameIn);
            this.groupBox_ShpIn.Controls.Add(this.button_ShpFileIn);
            this.groupBox_ShpIn.Controls.Add(this.label_ShpNameIn);
            this.groupBox_ShpIn.Location = new System.Drawing.Point(6, 6);
            this.groupBox_ShpIn.Name = "groupBox_ShpIn";
            this.groupBox_ShpIn.Size = new System.Drawing.Size(570, 100);
            this.groupBox_ShpIn.TabIndex = 1;
            this.groupBox_ShpIn.TabStop = false;
            this.groupBox_ShpIn.Text = "Input Shape File";
            // 
            // comboBox_ShpPathIn
            // 
            this.comboBox_ShpPathIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShpPathIn.FormattingEnabled = true;
            this.comboBox_ShpPathIn.Location = new System.Drawing.Point(68, 45);
            this.comboBox_ShpPathIn.MaxDropDownItems = 4;
            this.comboBox_ShpPathIn.Name = "comboBox_ShpPathIn";
            this.comboBox_ShpPathIn.Size = new System.Drawing.Size(489, 21);
            this.comboBox_ShpPathIn.TabIndex = 3;
            this.comboBox_ShpPathIn.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShpPathIn_SelectedIndexChanged);
            // 
            // textBox_ShpProjIn
            // 
            this.textBox_ShpProjIn.Location = new System.Drawing.Point(96, 71);
            this.textBox_ShpProjIn.Name = "textBox_ShpProjIn";
            this.textBox_ShpProjIn.ReadOnly = true;
            this.textBox_ShpProjIn.Size = new System.Drawing.Size(310, 20);
            this.textBox_ShpProjIn.TabIndex = 4;
            // 
            // label_ShpProjIn
            // 
            this.label_ShpProjIn.AutoSize = true;
            this.label_ShpProjIn.Location = new System.Drawing.Point(9, 74);
            this.label_ShpProjIn.Name = "label_ShpProjIn";
            this.label_ShpProjIn.Size = new System.Drawing.Size(81, 13);
            this.label_ShpProjIn.TabIndex = 0;
            this.label_ShpProjIn.Text = "Map Projection:";
            // 
            // textBox_ShpRowsIn
            // 
            this.textBox_ShpRowsIn.Location = new System.Drawing.Point(506, 71);
            this.textBox_ShpRowsIn.Name = "textBox_ShpRowsIn";
            this.textBox_ShpRowsIn.ReadOnly = true;
            this.textBox_ShpRowsIn.Size = new System.Drawing.Size(50, 20);
            this.textBox_ShpRowsIn.TabIndex = 5;
            // 
            // label_ShpRowsIn
            // 
            this.label_ShpRowsIn.AutoSize = true;
            this.label_ShpRowsIn.Location = new System.Drawing.Point(415, 74);
            this.label_ShpRowsIn.Name = "label_ShpRowsIn";
            this.label_ShpRowsIn.Size = new System.Drawing.Size(89, 13);
            this.label_ShpRowsIn.TabIndex = 0;
            this.label_ShpRowsIn.Text = "Number of Rows:";
            // 
            // label_ShpPathIn
            // 
            this.label_ShpPathIn.AutoSize = true;
            this.label_ShpPathIn.Location = new System.Drawing.Point(8, 51);
            this.label_ShpPathIn.Name = "label_ShpPathIn";
            this.label_ShpPathIn.Size = new System.Drawing.Size(32, 13);
            this.label_ShpPathIn.TabIndex = 0;
            this.label_ShpPathIn.Text = "Path:";
            // 
            // textBox_ShpNameIn
            // 
            this.textBox_ShpNameIn.Location = new System.Drawing.Point(68, 21);
            this.textBox_ShpNameIn.Name = "textBox_ShpNameIn";
            this.textBox_ShpNameIn.ReadOnly = true;
            this.textBox_ShpNameIn.Size = new System.Drawing.Size(437, 20);
            this.textBox_ShpNameIn.TabIndex = 1;
            // 
            // button_ShpFileIn
            // 
            this.button_ShpFileIn.Location = new System.Drawing.Point(511, 19);
            this.button_ShpFileIn.Name = "button_ShpFileIn";
            this.button_ShpFileIn.Size = new System.Drawing.Size(37, 22);
            this.button_ShpFileIn.TabIndex = 2;
            this.button_ShpFileIn.Text = "...";
            this.button_ShpFileIn.UseVisualStyleBackColor = true;
            this.button_ShpFileIn.Click += new System.EventHandler(this.button_ShpFileIn_Click);
            // 
            // label_ShpNameIn
            // 
            this.label_ShpNameIn.AutoSize = true;
            this.label_ShpNameIn.Location = new System.Drawing.Point(8, 25);
            this.label_ShpNameIn.Name = "label_ShpNameIn";
            this.label_ShpNameIn.Size = new System.Drawing.Size(57, 13);
            this.label_ShpNameIn.TabIndex = 0;
            this.label_ShpNameIn.Text = "File Name:";
            // 
            // tabPageDFS2
            // 
            this.tabPageDFS2.Controls.Add(this.groupBox_layerIndex);
            this.tabPageDFS2.Controls.Add(this.button_createDfs0);
            this.tabPageDFS2.Controls.Add(this.groupBox_MissingData);
            this.tabPageDFS2.Controls.Add(this.groupBox_Dfs23In);
            this.tabPageDFS2.Location = new System.Drawing.Point(4, 22);
            this.tabPageDFS2.Name = "tabPageDFS2";
            this.tabPageDFS2.Size = new System.Drawing.Size(586, 301);
            this.tabPageDFS2.TabIndex = 3;
            this.tabPageDFS2.Text = "dfs2/dfs3 File";
            this.tabPageDFS2.UseVisualStyleBackColor = true;
            // 
            // groupBox_layerIndex
            // 
            this.groupBox_layerIndex.Controls.Add(this.comboBox_Convention);
            this.groupBox_layerIndex.Controls.Add(this.label_Convention);
            this.groupBox_layerIndex.Controls.Add(this.label_DefaultLayerIndex);
            this.groupBox_layerIndex.Controls.Add(this.numericUpDown_DefaultLayerIndex);
            this.groupBox_layerIndex.Enabled = false;
            this.groupBox_layerIndex.Location = new System.Drawing.Point(6, 237);
            this.groupBox_layerIndex.Name = "groupBox_layerIndex";
            this.groupBox_layerIndex.Size = new System.Drawing.Size(473, 55);
            this.groupBox_layerIndex.TabIndex = 3;
            this.groupBox_layerIndex.TabStop = false;
            this.groupBox_layerIndex.Text = "Dfs3 Z-Layer Index selection";
            // 
            // comboBox_Convention
            // 
            this.comboBox_Convention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Convention.FormattingEnabled = true;
            this.comboBox_Convention.Items.AddRange(new object[] {
            "Index = 0 corresponds to bottom layer",
            "Index = 1 corresponds to top layer"});
            this.comboBox_Convention.Location = new System.Drawing.Point(73, 23);
            this.comboBox_Convention.MaxDropDownItems = 2;
            this.comboBox_Convention.Name = "comboBox_Convention";
            this.comboBox_Convention.Size = new System.Drawing.Size(220, 21);
            this.comboBox_Convention.TabIndex = 1;
            this.comboBox_Convention.SelectedIndexChanged += new System.EventHandler(this.comboBox_Convention_SelectedIndexChanged);
            // 
            // label_Convention
            // 
            this.label_Convention.AutoSize = true;
            this.label_Convention.Location = new System.Drawing.Point(8, 26);
            this.label_Convention.Name = "label_Convention";
            this.label_Convention.Size = new System.Drawing.Size(64, 13);
            this.label_Convention.TabIndex = 66;
            this.label_Convention.Text = "Convention:";
            // 
            // label_DefaultLayerIndex
            // 
            this.label_DefaultLayerIndex.AutoSize = true;
            this.label_DefaultLayerIndex.Location = new System.Drawing.Point(308, 26);
            this.label_DefaultLayerIndex.Name = "label_DefaultLayerIndex";
            this.label_DefaultLayerIndex.Size = new System.Drawing.Size(102, 13);
            this.label_DefaultLayerIndex.TabIndex = 59;
            this.label_DefaultLayerIndex.Text = "Default Layer Index:";
            // 
            // numericUpDown_DefaultLayerIndex
            // 
            this.numericUpDown_DefaultLayerIndex.Location = new System.Drawing.Point(414, 24);
            this.numericUpDown_DefaultLayerIndex.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_DefaultLayerIndex.Name = "numericUpDown_DefaultLayerIndex";
            this.numericUpDown_DefaultLayerIndex.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_DefaultLayerIndex.TabIndex = 2;
            this.numericUpDown_DefaultLayerIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_createDfs0
            // 
            this.button_createDfs0.Enabled = false;
            this.button_createDfs0.Location = new System.Drawing.Point(496, 257);
            this.button_createDfs0.Name = "button_createDfs0";
            this.button_createDfs0.Size = new System.Drawing.Size(80, 35);
            this.button_createDfs0.TabIndex = 4;
            this.button_createDfs0.Text = "Create the dfs0 file";
            this.button_createDfs0.UseVisualStyleBackColor = true;
            this.button_createDfs0.Click += new System.EventHandler(this.button_createDfs0_Click);
            // 
            // groupBox_MissingData
            // 
            this.groupBox_MissingData.Controls.Add(this.comboBox_RM);
            this.groupBox_MissingData.Controls.Add(this.label_RM);
            this.groupBox_MissingData.Controls.Add(this.textBox_RM_Description);
            this.groupBox_MissingData.Location = new System.Drawing.Point(6, 136);
            this.groupBox_MissingData.Name = "groupBox_MissingData";
            this.groupBox_MissingData.Size = new System.Drawing.Size(570, 95);
            this.groupBox_MissingData.TabIndex = 2;
            this.groupBox_MissingData.TabStop = false;
            this.groupBox_MissingData.Text = "Spatial Interpolation";
            // 
            // comboBox_RM
            // 
            this.comboBox_RM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RM.FormattingEnabled = true;
            this.comboBox_RM.Items.AddRange(new object[] {
            "Nearest Neighbor",
            "Bilinear Interpolation"});
            this.comboBox_RM.Location = new System.Drawing.Point(59, 19);
            this.comboBox_RM.MaxDropDownItems = 2;
            this.comboBox_RM.Name = "comboBox_RM";
            this.comboBox_RM.Size = new System.Drawing.Size(188, 21);
            this.comboBox_RM.TabIndex = 1;
            this.comboBox_RM.SelectedIndexChanged += new System.EventHandler(this.comboBox_RM_SelectedIndexChanged);
            // 
            // label_RM
            // 
            this.label_RM.AutoSize = true;
            this.label_RM.Location = new System.Drawing.Point(7, 22);
            this.label_RM.Name = "label_RM";
            this.label_RM.Size = new System.Drawing.Size(46, 13);
            this.label_RM.TabIndex = 64;
            this.label_RM.Text = "Method:";
            // 
            // textBox_RM_Description
            // 
            this.textBox_RM_Description.Location = new System.Drawing.Point(10, 46);
            this.textBox_RM_Description.Multiline = true;
            this.textBox_RM_Description.Name = "textBox_RM_Description";
            this.textBox_RM_Description.ReadOnly = true;
            this.textBox_RM_Description.Size = new System.Drawing.Size(554, 35);
            this.textBox_RM_Description.TabIndex = 2;
            // 
            // openFileDialog_ShpFileIn
            // 
            this.openFileDialog_ShpFileIn.DefaultExt = "*.shp";
            this.openFileDialog_ShpFileIn.FileName = "*.shp";
            this.openFileDialog_ShpFileIn.Filter = "shape files|*.shp|All files|*.*";
            this.openFileDialog_ShpFileIn.Title = "Shape file to process";
            // 
            // FormShape_plus_dfs23_to_dfs0_2016
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 378);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(608, 417);
            this.MinimumSize = new System.Drawing.Size(608, 417);
            this.Name = "FormShape_plus_dfs23_to_dfs0";
            this.Text = "Convert a Point Shape File and a Dfs2/Dfs3 File into Dfs0 File(s)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormShape_plus_dfs23_to_dfs0_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormShape_plus_dfs23_to_dfs0_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox_Dfs23In.ResumeLayout(false);
            this.groupBox_Dfs23In.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageSHP.ResumeLayout(false);
            this.groupBox_FieldSel.ResumeLayout(false);
            this.groupBox_FieldSel.PerformLayout();
            this.groupBox_ShpIn.ResumeLayout(false);
            this.groupBox_ShpIn.PerformLayout();
            this.tabPageDFS2.ResumeLayout(false);
            this.groupBox_layerIndex.ResumeLayout(false);
            this.groupBox_layerIndex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DefaultLayerIndex)).EndInit();
            this.groupBox_MissingData.ResumeLayout(false);
            this.groupBox_MissingData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem licenseToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox_Dfs23In;
        private System.Windows.Forms.Label label_Dfs23PathIn;
        private System.Windows.Forms.TextBox textBox_Dfs23NameIn;
        private System.Windows.Forms.Button button_Dfs23FileIn;
        private System.Windows.Forms.Label label_Dfs23NameIn;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Dfs23FileIn;
        private System.Windows.Forms.TextBox textBox_Dfs23ProjIn;
        private System.Windows.Forms.Label label_Dfs23ProjIn;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSHP;
        private System.Windows.Forms.TabPage tabPageDFS2;
        private System.Windows.Forms.GroupBox groupBox_ShpIn;
        private System.Windows.Forms.Label label_ShpPathIn;
        private System.Windows.Forms.TextBox textBox_ShpNameIn;
        private System.Windows.Forms.Button button_ShpFileIn;
        private System.Windows.Forms.Label label_ShpNameIn;
        private System.Windows.Forms.TextBox textBox_ShpProjIn;
        private System.Windows.Forms.Label label_ShpProjIn;
        private System.Windows.Forms.TextBox textBox_ShpRowsIn;
        private System.Windows.Forms.Label label_ShpRowsIn;
        private System.Windows.Forms.OpenFileDialog openFileDialog_ShpFileIn;
        private System.Windows.Forms.ComboBox comboBox_Dfs23PathIn;
        private System.Windows.Forms.ComboBox comboBox_ShpPathIn;
        private System.Windows.Forms.GroupBox groupBox_FieldSel;
        private System.Windows.Forms.Label label_field;
        private System.Windows.Forms.Label label_prefix;
        private System.Windows.Forms.Label label_suffix;
        private System.Windows.Forms.TextBox textBox_dfs0NameEnd;
        private System.Windows.Forms.CheckBox checkBox_dfs0Name;
        private System.Windows.Forms.TextBox textBox_dfs0NameStart;
        private System.Windows.Forms.ComboBox comboBox_dfs0Name;
        private System.Windows.Forms.Button button_createDfs0;
        private System.Windows.Forms.GroupBox groupBox_MissingData;
        private System.Windows.Forms.ComboBox comboBox_RM;
        private System.Windows.Forms.Label label_RM;
        private System.Windows.Forms.TextBox textBox_RM_Description;
        private System.Windows.Forms.ComboBox comboBox_layerIndex;
        private System.Windows.Forms.CheckBox checkBox_layerIndex;
        private System.Windows.Forms.GroupBox groupBox_layerIndex;
        private System.Windows.Forms.ComboBox comboBox_Convention;
        private System.Windows.Forms.Label label_Convention;
        private System.Windows.Forms.Label label_DefaultLayerIndex;
        private System.Windows.Forms.NumericUpDown numericUpDown_DefaultLayerIndex;
        private System.Windows.Forms.ComboBox comboBox_StationName;
        private System.Windows.Forms.Label label_StationName;
        private System.Windows.Forms.ComboBox comboBox_Dfs23Item;
        private System.Windows.Forms.Label label_Dfs23Item;
    }
}
