namespace Credential_Safe.Views
{
    partial class Dashboard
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
            this.components = new System.ComponentModel.Container();
            SmartControls.LVISorter lviSorter1 = new SmartControls.LVISorter();
            SmartControls.LVISorter lviSorter2 = new SmartControls.LVISorter();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dashboard));
            this.label1 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFileTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.loadFileTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.exportFileTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.updatePathTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.changeKeyTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.recentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cardsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRecordTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.editRecordTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.viewRecordTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRecordTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.Action1TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.Action2TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.Action3TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCredentialPath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LVContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctAddRecordTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ctEditRecordTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ctViewRecordTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ctDeleteRecordTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ctAction1TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ctAction2TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.ctAction3TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this._tbSearch = new System.Windows.Forms.TextBox();
            this.tbNumberLoaded = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbLastModified = new System.Windows.Forms.TextBox();
            this.DashboardTabs = new System.Windows.Forms.TabControl();
            this.tabCredentials = new System.Windows.Forms.TabPage();
            this._lvCredentials = new Credential_Safe.Controls.RecordList();
            this.tabCards = new System.Windows.Forms.TabPage();
            this._lvCards = new Credential_Safe.Controls.RecordList();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNewFile = new SmartControls.SmartButton();
            this.btnAddRecord = new SmartControls.SmartButton();
            this.btnLoadFile = new SmartControls.SmartButton();
            this.btnChangeKey = new SmartControls.SmartButton();
            this.btnAction2 = new SmartControls.SmartButton();
            this.btnViewRecord = new SmartControls.SmartButton();
            this.btnExportFile = new SmartControls.SmartButton();
            this.btnHelp = new SmartControls.SmartButton();
            this.btnEditRecord = new SmartControls.SmartButton();
            this.btnAction1 = new SmartControls.SmartButton();
            this.btnAction3 = new SmartControls.SmartButton();
            this.btnAbout = new SmartControls.SmartButton();
            this.btnSettings = new SmartControls.SmartButton();
            this.btnDeleteRecord = new SmartControls.SmartButton();
            this.btnClear = new SmartControls.SmartButton();
            this.menuStrip1.SuspendLayout();
            this.LVContextMenu.SuspendLayout();
            this.DashboardTabs.SuspendLayout();
            this.tabCredentials.SuspendLayout();
            this.tabCards.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(341, 37);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Search";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.cardsToolStripMenuItem,
            this.settingsTSMI,
            this.helpTSMI,
            this.aboutTSMI,
            this.registerToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(731, 25);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "Register";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFileTSMI,
            this.loadFileTSMI,
            this.exportFileTSMI,
            this.updatePathTSMI,
            this.changeKeyTSMI,
            this.recentToolStripMenuItem,
            this.toolStripSeparator1,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 21);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newFileTSMI
            // 
            this.newFileTSMI.Image = global::Credential_Safe.Properties.Resources.NewFile_32x32;
            this.newFileTSMI.Name = "newFileTSMI";
            this.newFileTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newFileTSMI.Size = new System.Drawing.Size(244, 22);
            this.newFileTSMI.Text = "New Credential File";
            // 
            // loadFileTSMI
            // 
            this.loadFileTSMI.BackColor = System.Drawing.SystemColors.Control;
            this.loadFileTSMI.Image = global::Credential_Safe.Properties.Resources.Load_32x32;
            this.loadFileTSMI.Name = "loadFileTSMI";
            this.loadFileTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.loadFileTSMI.Size = new System.Drawing.Size(244, 22);
            this.loadFileTSMI.Text = "Load Credential File";
            // 
            // exportFileTSMI
            // 
            this.exportFileTSMI.Enabled = false;
            this.exportFileTSMI.Image = global::Credential_Safe.Properties.Resources.Export2_32x32;
            this.exportFileTSMI.Name = "exportFileTSMI";
            this.exportFileTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.exportFileTSMI.Size = new System.Drawing.Size(244, 22);
            this.exportFileTSMI.Text = "Export Credential FIle";
            // 
            // updatePathTSMI
            // 
            this.updatePathTSMI.BackColor = System.Drawing.SystemColors.Control;
            this.updatePathTSMI.Enabled = false;
            this.updatePathTSMI.Image = global::Credential_Safe.Properties.Resources.Edit_32x32;
            this.updatePathTSMI.Name = "updatePathTSMI";
            this.updatePathTSMI.Size = new System.Drawing.Size(244, 22);
            this.updatePathTSMI.Text = "Update Credential Path";
            // 
            // changeKeyTSMI
            // 
            this.changeKeyTSMI.Enabled = false;
            this.changeKeyTSMI.Image = global::Credential_Safe.Properties.Resources.Key_32x32;
            this.changeKeyTSMI.Name = "changeKeyTSMI";
            this.changeKeyTSMI.Size = new System.Drawing.Size(244, 22);
            this.changeKeyTSMI.Text = "Change Master Key";
            // 
            // recentToolStripMenuItem
            // 
            this.recentToolStripMenuItem.Image = global::Credential_Safe.Properties.Resources.Recent_48x48;
            this.recentToolStripMenuItem.Name = "recentToolStripMenuItem";
            this.recentToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.recentToolStripMenuItem.Text = "Recent Files";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(241, 6);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.quitToolStripMenuItem.Image = global::Credential_Safe.Properties.Resources.Delete_32x32;
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // cardsToolStripMenuItem
            // 
            this.cardsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRecordTSMI,
            this.editRecordTSMI,
            this.viewRecordTSMI,
            this.deleteRecordTSMI,
            this.Action1TSMI,
            this.Action2TSMI,
            this.Action3TSMI});
            this.cardsToolStripMenuItem.Name = "cardsToolStripMenuItem";
            this.cardsToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.cardsToolStripMenuItem.Text = "&Records";
            // 
            // addRecordTSMI
            // 
            this.addRecordTSMI.Enabled = false;
            this.addRecordTSMI.Image = global::Credential_Safe.Properties.Resources.Add_32x32;
            this.addRecordTSMI.Name = "addRecordTSMI";
            this.addRecordTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A)));
            this.addRecordTSMI.Size = new System.Drawing.Size(208, 22);
            this.addRecordTSMI.Text = "Add Record";
            // 
            // editRecordTSMI
            // 
            this.editRecordTSMI.Enabled = false;
            this.editRecordTSMI.Image = global::Credential_Safe.Properties.Resources.Edit_32x32;
            this.editRecordTSMI.Name = "editRecordTSMI";
            this.editRecordTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E)));
            this.editRecordTSMI.Size = new System.Drawing.Size(208, 22);
            this.editRecordTSMI.Text = "Edit Record";
            // 
            // viewRecordTSMI
            // 
            this.viewRecordTSMI.Enabled = false;
            this.viewRecordTSMI.Image = global::Credential_Safe.Properties.Resources.ViewFile_32x32;
            this.viewRecordTSMI.Name = "viewRecordTSMI";
            this.viewRecordTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.V)));
            this.viewRecordTSMI.Size = new System.Drawing.Size(208, 22);
            this.viewRecordTSMI.Text = "View Record";
            // 
            // deleteRecordTSMI
            // 
            this.deleteRecordTSMI.Enabled = false;
            this.deleteRecordTSMI.Image = global::Credential_Safe.Properties.Resources.trash_32x32;
            this.deleteRecordTSMI.Name = "deleteRecordTSMI";
            this.deleteRecordTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
            this.deleteRecordTSMI.Size = new System.Drawing.Size(208, 22);
            this.deleteRecordTSMI.Text = "Delete Record";
            // 
            // Action1TSMI
            // 
            this.Action1TSMI.Enabled = false;
            this.Action1TSMI.Image = global::Credential_Safe.Properties.Resources.Browser_32x32;
            this.Action1TSMI.Name = "Action1TSMI";
            this.Action1TSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D1)));
            this.Action1TSMI.Size = new System.Drawing.Size(208, 22);
            this.Action1TSMI.Text = "Visit URL";
            // 
            // Action2TSMI
            // 
            this.Action2TSMI.Enabled = false;
            this.Action2TSMI.Image = global::Credential_Safe.Properties.Resources.CopyU_32x32;
            this.Action2TSMI.Name = "Action2TSMI";
            this.Action2TSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D2)));
            this.Action2TSMI.Size = new System.Drawing.Size(208, 22);
            this.Action2TSMI.Text = "Copy Username";
            // 
            // Action3TSMI
            // 
            this.Action3TSMI.Enabled = false;
            this.Action3TSMI.Image = global::Credential_Safe.Properties.Resources.CopyP_32x32;
            this.Action3TSMI.Name = "Action3TSMI";
            this.Action3TSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D3)));
            this.Action3TSMI.Size = new System.Drawing.Size(208, 22);
            this.Action3TSMI.Text = "Copy Password";
            // 
            // settingsTSMI
            // 
            this.settingsTSMI.Name = "settingsTSMI";
            this.settingsTSMI.Size = new System.Drawing.Size(66, 21);
            this.settingsTSMI.Text = "&Settings";
            // 
            // helpTSMI
            // 
            this.helpTSMI.Name = "helpTSMI";
            this.helpTSMI.Size = new System.Drawing.Size(47, 21);
            this.helpTSMI.Text = "&Help";
            // 
            // aboutTSMI
            // 
            this.aboutTSMI.Name = "aboutTSMI";
            this.aboutTSMI.Size = new System.Drawing.Size(55, 21);
            this.aboutTSMI.Text = "A&bout";
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.registerToolStripMenuItem.Text = "Re&gister";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 405);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 17);
            this.label3.TabIndex = 18;
            this.label3.Text = "Path";
            // 
            // tbCredentialPath
            // 
            this.tbCredentialPath.BackColor = System.Drawing.SystemColors.Control;
            this.tbCredentialPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCredentialPath.Location = new System.Drawing.Point(44, 403);
            this.tbCredentialPath.Name = "tbCredentialPath";
            this.tbCredentialPath.ReadOnly = true;
            this.tbCredentialPath.Size = new System.Drawing.Size(451, 25);
            this.tbCredentialPath.TabIndex = 19;
            this.tbCredentialPath.TabStop = false;
            this.tbCredentialPath.Text = "No file loaded. Create a credential file, or Load an existing credential file.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(607, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 17);
            this.label5.TabIndex = 21;
            this.label5.Text = "____________________";
            // 
            // LVContextMenu
            // 
            this.LVContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctAddRecordTSMI,
            this.ctEditRecordTSMI,
            this.ctViewRecordTSMI,
            this.ctDeleteRecordTSMI,
            this.ctAction1TSMI,
            this.ctAction2TSMI,
            this.ctAction3TSMI});
            this.LVContextMenu.Name = "LVContextMenu";
            this.LVContextMenu.Size = new System.Drawing.Size(186, 158);
            // 
            // ctAddRecordTSMI
            // 
            this.ctAddRecordTSMI.Enabled = false;
            this.ctAddRecordTSMI.Image = global::Credential_Safe.Properties.Resources.Add_32x32;
            this.ctAddRecordTSMI.Name = "ctAddRecordTSMI";
            this.ctAddRecordTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A)));
            this.ctAddRecordTSMI.Size = new System.Drawing.Size(185, 22);
            this.ctAddRecordTSMI.Text = "Add Record";
            // 
            // ctEditRecordTSMI
            // 
            this.ctEditRecordTSMI.BackColor = System.Drawing.SystemColors.Control;
            this.ctEditRecordTSMI.Enabled = false;
            this.ctEditRecordTSMI.Image = global::Credential_Safe.Properties.Resources.Edit_32x32;
            this.ctEditRecordTSMI.Name = "ctEditRecordTSMI";
            this.ctEditRecordTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E)));
            this.ctEditRecordTSMI.Size = new System.Drawing.Size(185, 22);
            this.ctEditRecordTSMI.Text = "Edit Record";
            // 
            // ctViewRecordTSMI
            // 
            this.ctViewRecordTSMI.Enabled = false;
            this.ctViewRecordTSMI.Image = global::Credential_Safe.Properties.Resources.ViewFile_32x32;
            this.ctViewRecordTSMI.Name = "ctViewRecordTSMI";
            this.ctViewRecordTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.V)));
            this.ctViewRecordTSMI.Size = new System.Drawing.Size(185, 22);
            this.ctViewRecordTSMI.Text = "View Record";
            // 
            // ctDeleteRecordTSMI
            // 
            this.ctDeleteRecordTSMI.Enabled = false;
            this.ctDeleteRecordTSMI.Image = global::Credential_Safe.Properties.Resources.trash_32x32;
            this.ctDeleteRecordTSMI.Name = "ctDeleteRecordTSMI";
            this.ctDeleteRecordTSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
            this.ctDeleteRecordTSMI.Size = new System.Drawing.Size(185, 22);
            this.ctDeleteRecordTSMI.Text = "Delete Record";
            // 
            // ctAction1TSMI
            // 
            this.ctAction1TSMI.BackColor = System.Drawing.SystemColors.Control;
            this.ctAction1TSMI.Enabled = false;
            this.ctAction1TSMI.Image = global::Credential_Safe.Properties.Resources.Browser_32x32;
            this.ctAction1TSMI.Name = "ctAction1TSMI";
            this.ctAction1TSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D1)));
            this.ctAction1TSMI.Size = new System.Drawing.Size(185, 22);
            this.ctAction1TSMI.Text = "Action 1";
            // 
            // ctAction2TSMI
            // 
            this.ctAction2TSMI.BackColor = System.Drawing.SystemColors.Control;
            this.ctAction2TSMI.Enabled = false;
            this.ctAction2TSMI.Image = global::Credential_Safe.Properties.Resources.CopyU_32x32;
            this.ctAction2TSMI.Name = "ctAction2TSMI";
            this.ctAction2TSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D2)));
            this.ctAction2TSMI.Size = new System.Drawing.Size(185, 22);
            this.ctAction2TSMI.Text = "Action 2";
            // 
            // ctAction3TSMI
            // 
            this.ctAction3TSMI.Enabled = false;
            this.ctAction3TSMI.Image = global::Credential_Safe.Properties.Resources.CopyP_32x32;
            this.ctAction3TSMI.Name = "ctAction3TSMI";
            this.ctAction3TSMI.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D3)));
            this.ctAction3TSMI.Size = new System.Drawing.Size(185, 22);
            this.ctAction3TSMI.Text = "Action 3";
            // 
            // _tbSearch
            // 
            this._tbSearch.Enabled = false;
            this._tbSearch.Location = new System.Drawing.Point(389, 30);
            this._tbSearch.Name = "_tbSearch";
            this._tbSearch.Size = new System.Drawing.Size(200, 25);
            this._tbSearch.TabIndex = 25;
            this._tbSearch.Text = "No file loaded.";
            // 
            // tbNumberLoaded
            // 
            this.tbNumberLoaded.BackColor = System.Drawing.SystemColors.Control;
            this.tbNumberLoaded.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbNumberLoaded.Location = new System.Drawing.Point(190, 37);
            this.tbNumberLoaded.Name = "tbNumberLoaded";
            this.tbNumberLoaded.ReadOnly = true;
            this.tbNumberLoaded.Size = new System.Drawing.Size(152, 18);
            this.tbNumberLoaded.TabIndex = 28;
            this.tbNumberLoaded.TabStop = false;
            this.tbNumberLoaded.Text = "0 credential(s) loaded.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(502, 405);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 17);
            this.label6.TabIndex = 30;
            this.label6.Text = "Last Modified";
            // 
            // tbLastModified
            // 
            this.tbLastModified.BackColor = System.Drawing.SystemColors.Control;
            this.tbLastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLastModified.Location = new System.Drawing.Point(595, 403);
            this.tbLastModified.Name = "tbLastModified";
            this.tbLastModified.ReadOnly = true;
            this.tbLastModified.Size = new System.Drawing.Size(131, 25);
            this.tbLastModified.TabIndex = 31;
            this.tbLastModified.TabStop = false;
            this.tbLastModified.Text = "No file loaded.";
            // 
            // DashboardTabs
            // 
            this.DashboardTabs.Controls.Add(this.tabCredentials);
            this.DashboardTabs.Controls.Add(this.tabCards);
            this.DashboardTabs.ImageList = this.imageList1;
            this.DashboardTabs.Location = new System.Drawing.Point(10, 32);
            this.DashboardTabs.Multiline = true;
            this.DashboardTabs.Name = "DashboardTabs";
            this.DashboardTabs.SelectedIndex = 0;
            this.DashboardTabs.Size = new System.Drawing.Size(614, 368);
            this.DashboardTabs.TabIndex = 33;
            this.DashboardTabs.Tag = "";
            // 
            // tabCredentials
            // 
            this.tabCredentials.Controls.Add(this._lvCredentials);
            this.tabCredentials.Controls.Add(this.label5);
            this.tabCredentials.ImageIndex = 0;
            this.tabCredentials.Location = new System.Drawing.Point(4, 26);
            this.tabCredentials.Name = "tabCredentials";
            this.tabCredentials.Padding = new System.Windows.Forms.Padding(3);
            this.tabCredentials.Size = new System.Drawing.Size(606, 338);
            this.tabCredentials.TabIndex = 0;
            this.tabCredentials.Tag = "credential(s)";
            this.tabCredentials.Text = "Credentials";
            this.tabCredentials.UseVisualStyleBackColor = true;
            // 
            // _lvCredentials
            // 
            this._lvCredentials.AssociatedControls = null;
            this._lvCredentials.AssociatedItemControls = null;
            this._lvCredentials.AssociatedItemTSMI = null;
            this._lvCredentials.AssociatedTSMI = null;
            this._lvCredentials.AtLeastOneItemRequired = false;
            this._lvCredentials.ColumnHeaderColor = System.Drawing.Color.LightGray;
            this._lvCredentials.ColumnSizes = null;
            this._lvCredentials.EvenRowColor = System.Drawing.Color.Empty;
            this._lvCredentials.FieldDescriptor = null;
            this._lvCredentials.FullRowSelect = true;
            this._lvCredentials.GridLines = true;
            this._lvCredentials.HideSelection = false;
            this._lvCredentials.InvalidColor = System.Drawing.Color.Empty;
            this._lvCredentials.Location = new System.Drawing.Point(3, 4);
            this._lvCredentials.Name = "_lvCredentials";
            this._lvCredentials.OddRowColor = System.Drawing.Color.LightGray;
            this._lvCredentials.OwnerDraw = true;
            this._lvCredentials.RecordType = 0;
            this._lvCredentials.SelectionRequired = false;
            this._lvCredentials.Size = new System.Drawing.Size(598, 328);
            lviSorter1.DataTypes = null;
            lviSorter1.Order = System.Windows.Forms.SortOrder.Ascending;
            lviSorter1.SortingColumn = 0;
            this._lvCredentials.Sorter = lviSorter1;
            this._lvCredentials.SortOnAdd = true;
            this._lvCredentials.TabIndex = 1;
            this._lvCredentials.Tag = "credential(s)";
            this._lvCredentials.ToolTipText = null;
            this._lvCredentials.UniqueKeys = false;
            this._lvCredentials.UseCompatibleStateImageBehavior = false;
            this._lvCredentials.View = System.Windows.Forms.View.Details;
            // 
            // tabCards
            // 
            this.tabCards.Controls.Add(this._lvCards);
            this.tabCards.ImageIndex = 1;
            this.tabCards.Location = new System.Drawing.Point(4, 26);
            this.tabCards.Name = "tabCards";
            this.tabCards.Padding = new System.Windows.Forms.Padding(3);
            this.tabCards.Size = new System.Drawing.Size(606, 338);
            this.tabCards.TabIndex = 1;
            this.tabCards.Tag = "card(s)";
            this.tabCards.Text = "Cards";
            this.tabCards.UseVisualStyleBackColor = true;
            // 
            // _lvCards
            // 
            this._lvCards.AssociatedControls = null;
            this._lvCards.AssociatedItemControls = null;
            this._lvCards.AssociatedItemTSMI = null;
            this._lvCards.AssociatedTSMI = null;
            this._lvCards.AtLeastOneItemRequired = false;
            this._lvCards.ColumnHeaderColor = System.Drawing.Color.LightGray;
            this._lvCards.ColumnSizes = null;
            this._lvCards.EvenRowColor = System.Drawing.Color.Empty;
            this._lvCards.FieldDescriptor = null;
            this._lvCards.FullRowSelect = true;
            this._lvCards.GridLines = true;
            this._lvCards.HideSelection = false;
            this._lvCards.InvalidColor = System.Drawing.Color.Empty;
            this._lvCards.Location = new System.Drawing.Point(3, 4);
            this._lvCards.Name = "_lvCards";
            this._lvCards.OddRowColor = System.Drawing.Color.LightGray;
            this._lvCards.OwnerDraw = true;
            this._lvCards.RecordType = 0;
            this._lvCards.SelectionRequired = false;
            this._lvCards.Size = new System.Drawing.Size(598, 328);
            lviSorter2.DataTypes = null;
            lviSorter2.Order = System.Windows.Forms.SortOrder.Ascending;
            lviSorter2.SortingColumn = 0;
            this._lvCards.Sorter = lviSorter2;
            this._lvCards.SortOnAdd = true;
            this._lvCards.TabIndex = 0;
            this._lvCards.Tag = "card(s)";
            this._lvCards.ToolTipText = null;
            this._lvCards.UniqueKeys = false;
            this._lvCards.UseCompatibleStateImageBehavior = false;
            this._lvCards.View = System.Windows.Forms.View.Details;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.Add(global::Credential_Safe.Properties.Resources.credential_32x32);
            this.imageList1.Images.Add(global::Credential_Safe.Properties.Resources.creditcard_32x32);
            this.imageList1.Images.SetKeyName(0, "credential_32x32.png");
            this.imageList1.Images.SetKeyName(1, "creditcard_32x32.png");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnNewFile);
            this.panel1.Controls.Add(this.btnAddRecord);
            this.panel1.Controls.Add(this.btnLoadFile);
            this.panel1.Controls.Add(this.btnChangeKey);
            this.panel1.Controls.Add(this.btnAction2);
            this.panel1.Controls.Add(this.btnViewRecord);
            this.panel1.Controls.Add(this.btnExportFile);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnEditRecord);
            this.panel1.Controls.Add(this.btnAction1);
            this.panel1.Controls.Add(this.btnAction3);
            this.panel1.Controls.Add(this.btnAbout);
            this.panel1.Controls.Add(this.btnSettings);
            this.panel1.Controls.Add(this.btnDeleteRecord);
            this.panel1.Location = new System.Drawing.Point(623, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(103, 368);
            this.panel1.TabIndex = 34;
            // 
            // btnNewFile
            // 
            this.btnNewFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNewFile.BGImageColor = null;
            this.btnNewFile.BGImageGray = null;
            this.btnNewFile.FlatAppearance.BorderSize = 0;
            this.btnNewFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewFile.Image = global::Credential_Safe.Properties.Resources.NewFile_32x32;
            this.btnNewFile.Location = new System.Drawing.Point(2, 2);
            this.btnNewFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnNewFile.Name = "btnNewFile";
            this.btnNewFile.Size = new System.Drawing.Size(48, 48);
            this.btnNewFile.TabIndex = 3;
            this.btnNewFile.ToolTipText = "New Credential File";
            this.btnNewFile.UseVisualStyleBackColor = true;
            // 
            // btnAddRecord
            // 
            this.btnAddRecord.BGImageColor = null;
            this.btnAddRecord.BGImageGray = null;
            this.btnAddRecord.Enabled = false;
            this.btnAddRecord.FlatAppearance.BorderSize = 0;
            this.btnAddRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRecord.Image = global::Credential_Safe.Properties.Resources.Add_32x32;
            this.btnAddRecord.Location = new System.Drawing.Point(2, 106);
            this.btnAddRecord.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddRecord.Name = "btnAddRecord";
            this.btnAddRecord.Size = new System.Drawing.Size(48, 48);
            this.btnAddRecord.TabIndex = 6;
            this.btnAddRecord.ToolTipText = "Add Record (Alt + A)";
            this.btnAddRecord.UseVisualStyleBackColor = true;
            // 
            // btnLoadFile
            // 
            this.btnLoadFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadFile.BGImageColor = null;
            this.btnLoadFile.BGImageGray = null;
            this.btnLoadFile.FlatAppearance.BorderSize = 0;
            this.btnLoadFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadFile.Image = global::Credential_Safe.Properties.Resources.Load_32x32;
            this.btnLoadFile.Location = new System.Drawing.Point(53, 2);
            this.btnLoadFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnLoadFile.Name = "btnLoadFile";
            this.btnLoadFile.Size = new System.Drawing.Size(48, 48);
            this.btnLoadFile.TabIndex = 4;
            this.btnLoadFile.ToolTipText = "Load Credential File";
            this.btnLoadFile.UseVisualStyleBackColor = true;
            // 
            // btnChangeKey
            // 
            this.btnChangeKey.BGImageColor = null;
            this.btnChangeKey.BGImageGray = null;
            this.btnChangeKey.Enabled = false;
            this.btnChangeKey.FlatAppearance.BorderSize = 0;
            this.btnChangeKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeKey.Image = global::Credential_Safe.Properties.Resources.Key_32x32;
            this.btnChangeKey.Location = new System.Drawing.Point(2, 54);
            this.btnChangeKey.Margin = new System.Windows.Forms.Padding(2);
            this.btnChangeKey.Name = "btnChangeKey";
            this.btnChangeKey.Size = new System.Drawing.Size(48, 48);
            this.btnChangeKey.TabIndex = 5;
            this.btnChangeKey.ToolTipText = "Change Master Key";
            this.btnChangeKey.UseVisualStyleBackColor = true;
            // 
            // btnAction2
            // 
            this.btnAction2.BGImageColor = null;
            this.btnAction2.BGImageGray = null;
            this.btnAction2.Enabled = false;
            this.btnAction2.FlatAppearance.BorderSize = 0;
            this.btnAction2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAction2.Image = global::Credential_Safe.Properties.Resources.CopyU_32x32;
            this.btnAction2.Location = new System.Drawing.Point(2, 210);
            this.btnAction2.Margin = new System.Windows.Forms.Padding(2);
            this.btnAction2.Name = "btnAction2";
            this.btnAction2.Size = new System.Drawing.Size(48, 48);
            this.btnAction2.TabIndex = 8;
            this.btnAction2.ToolTipText = "";
            this.btnAction2.UseVisualStyleBackColor = true;
            // 
            // btnViewRecord
            // 
            this.btnViewRecord.BGImageColor = null;
            this.btnViewRecord.BGImageGray = null;
            this.btnViewRecord.Enabled = false;
            this.btnViewRecord.FlatAppearance.BorderSize = 0;
            this.btnViewRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewRecord.Image = global::Credential_Safe.Properties.Resources.ViewFile_32x32;
            this.btnViewRecord.Location = new System.Drawing.Point(4, 158);
            this.btnViewRecord.Margin = new System.Windows.Forms.Padding(2);
            this.btnViewRecord.Name = "btnViewRecord";
            this.btnViewRecord.Size = new System.Drawing.Size(48, 48);
            this.btnViewRecord.TabIndex = 29;
            this.btnViewRecord.ToolTipText = "View Record";
            this.btnViewRecord.UseVisualStyleBackColor = true;
            // 
            // btnExportFile
            // 
            this.btnExportFile.BGImageColor = null;
            this.btnExportFile.BGImageGray = null;
            this.btnExportFile.Enabled = false;
            this.btnExportFile.FlatAppearance.BorderSize = 0;
            this.btnExportFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportFile.Image = global::Credential_Safe.Properties.Resources.Export2_32x32;
            this.btnExportFile.Location = new System.Drawing.Point(53, 54);
            this.btnExportFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnExportFile.Name = "btnExportFile";
            this.btnExportFile.Size = new System.Drawing.Size(48, 48);
            this.btnExportFile.TabIndex = 13;
            this.btnExportFile.ToolTipText = "Export Records";
            this.btnExportFile.UseVisualStyleBackColor = true;
            // 
            // btnHelp
            // 
            this.btnHelp.BGImageColor = null;
            this.btnHelp.BGImageGray = null;
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Image = global::Credential_Safe.Properties.Resources.Help_32x32;
            this.btnHelp.Location = new System.Drawing.Point(53, 314);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(48, 48);
            this.btnHelp.TabIndex = 27;
            this.btnHelp.ToolTipText = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // btnEditRecord
            // 
            this.btnEditRecord.BGImageColor = null;
            this.btnEditRecord.BGImageGray = null;
            this.btnEditRecord.Enabled = false;
            this.btnEditRecord.FlatAppearance.BorderSize = 0;
            this.btnEditRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditRecord.Image = global::Credential_Safe.Properties.Resources.Edit_32x32;
            this.btnEditRecord.Location = new System.Drawing.Point(53, 106);
            this.btnEditRecord.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditRecord.Name = "btnEditRecord";
            this.btnEditRecord.Size = new System.Drawing.Size(48, 48);
            this.btnEditRecord.TabIndex = 7;
            this.btnEditRecord.ToolTipText = "Edit Record (Alt + E)";
            this.btnEditRecord.UseVisualStyleBackColor = true;
            // 
            // btnAction1
            // 
            this.btnAction1.BGImageColor = null;
            this.btnAction1.BGImageGray = null;
            this.btnAction1.Enabled = false;
            this.btnAction1.FlatAppearance.BorderSize = 0;
            this.btnAction1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAction1.Image = global::Credential_Safe.Properties.Resources.Browser_32x32;
            this.btnAction1.Location = new System.Drawing.Point(55, 158);
            this.btnAction1.Margin = new System.Windows.Forms.Padding(2);
            this.btnAction1.Name = "btnAction1";
            this.btnAction1.Size = new System.Drawing.Size(46, 48);
            this.btnAction1.TabIndex = 10;
            this.btnAction1.ToolTipText = "";
            this.btnAction1.UseVisualStyleBackColor = true;
            // 
            // btnAction3
            // 
            this.btnAction3.BGImageColor = null;
            this.btnAction3.BGImageGray = null;
            this.btnAction3.Enabled = false;
            this.btnAction3.FlatAppearance.BorderSize = 0;
            this.btnAction3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAction3.Image = global::Credential_Safe.Properties.Resources.CopyP_32x32;
            this.btnAction3.Location = new System.Drawing.Point(53, 210);
            this.btnAction3.Margin = new System.Windows.Forms.Padding(2);
            this.btnAction3.Name = "btnAction3";
            this.btnAction3.Size = new System.Drawing.Size(48, 48);
            this.btnAction3.TabIndex = 9;
            this.btnAction3.ToolTipText = "";
            this.btnAction3.UseVisualStyleBackColor = true;
            // 
            // btnAbout
            // 
            this.btnAbout.BGImageColor = null;
            this.btnAbout.BGImageGray = null;
            this.btnAbout.FlatAppearance.BorderSize = 0;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Image = global::Credential_Safe.Properties.Resources.About_32x32;
            this.btnAbout.Location = new System.Drawing.Point(2, 314);
            this.btnAbout.Margin = new System.Windows.Forms.Padding(2);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(48, 48);
            this.btnAbout.TabIndex = 22;
            this.btnAbout.ToolTipText = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            // 
            // btnSettings
            // 
            this.btnSettings.BGImageColor = null;
            this.btnSettings.BGImageGray = null;
            this.btnSettings.FlatAppearance.BorderSize = 0;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Image = global::Credential_Safe.Properties.Resources.Settings_32x32;
            this.btnSettings.Location = new System.Drawing.Point(53, 262);
            this.btnSettings.Margin = new System.Windows.Forms.Padding(2);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(48, 48);
            this.btnSettings.TabIndex = 26;
            this.btnSettings.ToolTipText = "Adjust Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            // 
            // btnDeleteRecord
            // 
            this.btnDeleteRecord.BGImageColor = null;
            this.btnDeleteRecord.BGImageGray = null;
            this.btnDeleteRecord.Enabled = false;
            this.btnDeleteRecord.FlatAppearance.BorderSize = 0;
            this.btnDeleteRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteRecord.Image = global::Credential_Safe.Properties.Resources.trash_32x32;
            this.btnDeleteRecord.Location = new System.Drawing.Point(2, 262);
            this.btnDeleteRecord.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteRecord.Name = "btnDeleteRecord";
            this.btnDeleteRecord.Size = new System.Drawing.Size(48, 48);
            this.btnDeleteRecord.TabIndex = 11;
            this.btnDeleteRecord.ToolTipText = "Delete Record (Alt + D)";
            this.btnDeleteRecord.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.BackgroundImage = global::Credential_Safe.Properties.Resources.Clear;
            this.btnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClear.BGImageColor = null;
            this.btnClear.BGImageGray = null;
            this.btnClear.Enabled = false;
            this.btnClear.Location = new System.Drawing.Point(590, 29);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(27, 27);
            this.btnClear.TabIndex = 24;
            this.btnClear.ToolTipText = null;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 433);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tbNumberLoaded);
            this.Controls.Add(this._tbSearch);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DashboardTabs);
            this.Controls.Add(this.tbLastModified);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbCredentialPath);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(747, 472);
            this.MinimumSize = new System.Drawing.Size(747, 472);
            this.Name = "Dashboard";
            this.Text = "Credential Safe";
            this.Controls.SetChildIndex(this.menuStrip1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.tbCredentialPath, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.tbLastModified, 0);
            this.Controls.SetChildIndex(this.DashboardTabs, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this._tbSearch, 0);
            this.Controls.SetChildIndex(this.tbNumberLoaded, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.LVContextMenu.ResumeLayout(false);
            this.DashboardTabs.ResumeLayout(false);
            this.tabCredentials.ResumeLayout(false);
            this.tabCredentials.PerformLayout();
            this.tabCards.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updatePathTSMI;
        private System.Windows.Forms.ToolStripMenuItem changeKeyTSMI;
        private System.Windows.Forms.ToolStripMenuItem helpTSMI;
        private System.Windows.Forms.ToolStripMenuItem aboutTSMI;
        private System.Windows.Forms.ToolStripMenuItem newFileTSMI;
        private System.Windows.Forms.ToolStripMenuItem loadFileTSMI;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbCredentialPath;
        private System.Windows.Forms.Label label5;
        private SmartControls.SmartButton btnAction2;
        private SmartControls.SmartButton btnAction3;
        private SmartControls.SmartButton btnAddRecord;
        private SmartControls.SmartButton btnEditRecord;
        private SmartControls.SmartButton btnDeleteRecord;
        private SmartControls.SmartButton btnChangeKey;
        private SmartControls.SmartButton btnAction1;
        private SmartControls.SmartButton btnLoadFile;
        private SmartControls.SmartButton btnNewFile;
        private SmartControls.SmartButton btnExportFile;
        private SmartControls.SmartButton btnAbout;
        private System.Windows.Forms.ToolStripMenuItem exportFileTSMI;
        private System.Windows.Forms.ContextMenuStrip LVContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ctAddRecordTSMI;
        private System.Windows.Forms.ToolStripMenuItem ctEditRecordTSMI;
        private System.Windows.Forms.ToolStripMenuItem ctDeleteRecordTSMI;
        private System.Windows.Forms.ToolStripMenuItem ctAction2TSMI;
        private System.Windows.Forms.ToolStripMenuItem ctAction3TSMI;
        private System.Windows.Forms.ToolStripMenuItem ctAction1TSMI;
        private SmartControls.SmartButton btnClear;
        private System.Windows.Forms.TextBox _tbSearch;
        private System.Windows.Forms.ToolStripMenuItem recentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private SmartControls.SmartButton btnSettings;
        private System.Windows.Forms.ToolStripMenuItem settingsTSMI;
        private SmartControls.SmartButton btnHelp;
        private System.Windows.Forms.TextBox tbNumberLoaded;
        private SmartControls.SmartButton btnViewRecord;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbLastModified;
        private System.Windows.Forms.TabControl DashboardTabs;
        private System.Windows.Forms.TabPage tabCredentials;
        private System.Windows.Forms.TabPage tabCards;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem cardsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addRecordTSMI;
        private System.Windows.Forms.ToolStripMenuItem editRecordTSMI;
        private System.Windows.Forms.ToolStripMenuItem viewRecordTSMI;
        private System.Windows.Forms.ToolStripMenuItem Action2TSMI;
        private System.Windows.Forms.ToolStripMenuItem Action1TSMI;
        private System.Windows.Forms.ToolStripMenuItem deleteRecordTSMI;
        private Credential_Safe.Controls.RecordList _lvCredentials;
        private Credential_Safe.Controls.RecordList _lvCards;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem Action3TSMI;
        private System.Windows.Forms.ToolStripMenuItem ctViewRecordTSMI;
        private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
    }
}
