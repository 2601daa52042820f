namespace DalroTor
{
    using System;
    using System.Windows.Forms;
    using ValdaLor.Forms;

    public partial class MainForm : LocalForm
    {
        /// <summary>
        /// Builds all controls; several menu, toolbar and context items share one click handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.mdiTabStrip = new ValdaLor.MdiTabStrip.MdiTabStrip();
            this.trayContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.trayShowItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.dateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timeLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.userLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.expiryLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.springLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.clockToggleLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainToolbar = new System.Windows.Forms.ToolStrip();
            this.openToolButton = new System.Windows.Forms.ToolStripButton();
            this.calculatorToolButton = new System.Windows.Forms.ToolStripButton();
            this.newToolButton = new System.Windows.Forms.ToolStripButton();
            this.contactsToolButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolButton = new System.Windows.Forms.ToolStripButton();
            this.personsToolButton = new System.Windows.Forms.ToolStripButton();
            this.chartToolButton = new System.Windows.Forms.ToolStripButton();
            this.remindersToolButton = new System.Windows.Forms.ToolStripButton();
            this.usersToolButton = new System.Windows.Forms.ToolStripButton();
            this.aboutToolButton = new System.Windows.Forms.ToolStripButton();
            this.expiryToolButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.converterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.journalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayUpdateItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remindersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ledgerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sellListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayHideItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pageSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valdaLorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangeIconsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.walletMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.signOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.themeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayExitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traySettingsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayBalanceItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayStatusItem = new System.Windows.Forms.ToolStripMenuItem();
            this.largeIconsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.notesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayAboutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallIconsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trialMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hashMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calendarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factorChartItem = new System.Windows.Forms.ToolStripMenuItem();
            this.financeChartItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profileToolItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshContextItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analogClock = new ValdaLor.AnalogClock.Clock();
            ((System.ComponentModel.ISupportInitialize)(this.mdiTabStrip)).BeginInit();
            this.trayContextMenu.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.mainToolbar.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.listContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // trayIcon
            // 
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.StringTable.GetText(411152))));
            this.trayIcon.Text = StringTable.StringTable.GetText(411188);
            this.trayIcon.Visible = true;
            // 
            // mdiTabStrip
            // 
            this.mdiTabStrip.ActiveTabFont = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8F);
            this.mdiTabStrip.AllowDrop = true;
            this.mdiTabStrip.ContextMenuStrip = this.trayContextMenu;
            this.mdiTabStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdiTabStrip.InactiveTabFont = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8F);
            this.mdiTabStrip.Location = new System.Drawing.Point(0, 93);
            this.mdiTabStrip.MdiNewTabImage = null;
            this.mdiTabStrip.MdiWindowState = ValdaLor.MdiTabStrip.MdiChildWindowState.Maximized;
            this.mdiTabStrip.MinimumSize = new System.Drawing.Size(50, 33);
            this.mdiTabStrip.MouseOverTabFont = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 8F);
            this.mdiTabStrip.Name = StringTable.StringTable.GetText(411258);
            this.mdiTabStrip.NewTabToolTipText = StringTable.StringTable.GetText(411286);
            this.mdiTabStrip.Padding = new System.Windows.Forms.Padding(5, 3, 20, 5);
            this.mdiTabStrip.Size = new System.Drawing.Size(934, 35);
            this.mdiTabStrip.TabIndex = 9;
            this.mdiTabStrip.Text = StringTable.StringTable.GetText(411258);
            this.mdiTabStrip.Visible = false;
            this.mdiTabStrip.MdiTabAdded += new ValdaLor.MdiTabStrip.MdiTabStrip.MdiTabAddedEventHandler(this.OnTabAdded);
            this.mdiTabStrip.MdiTabRemoved += new ValdaLor.MdiTabStrip.MdiTabStrip.MdiTabRemovedEventHandler(this.OnTabClosed);
            // 
            // trayContextMenu
            // 
            this.trayContextMenu.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.trayContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trayShowItem});
            this.trayContextMenu.Name = StringTable.StringTable.GetText(411304);
            this.trayContextMenu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trayContextMenu.Size = new System.Drawing.Size(175, 26);
            // 
            // trayShowItem
            // 
            this.trayShowItem.Image = global::DalroTor.Properties.Resources.TrayShowImage;
            this.trayShowItem.Name = StringTable.StringTable.GetText(411342);
            this.trayShowItem.Size = new System.Drawing.Size(174, 22);
            this.trayShowItem.Tag = StringTable.StringTable.GetText(21542);
            this.trayShowItem.Text = StringTable.StringTable.GetText(411382);
            this.trayShowItem.Click += new System.EventHandler(this.CloseAllChildren);
            // 
            // statusBar
            // 
            this.statusBar.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateLabel,
            this.timeLabel,
            this.userLabel,
            this.expiryLabel,
            this.springLabel,
            this.clockToggleLabel});
            this.statusBar.Location = new System.Drawing.Point(0, 389);
            this.statusBar.Name = StringTable.StringTable.GetText(12156);
            this.statusBar.Size = new System.Drawing.Size(934, 22);
            this.statusBar.TabIndex = 5;
            this.statusBar.Text = StringTable.StringTable.GetText(12156);
            // 
            // dateLabel
            // 
            this.dateLabel.Name = StringTable.StringTable.GetText(411422);
            this.dateLabel.Size = new System.Drawing.Size(38, 17);
            this.dateLabel.Text = StringTable.StringTable.GetText(411458);
            // 
            // timeLabel
            // 
            this.timeLabel.Name = StringTable.StringTable.GetText(26474);
            this.timeLabel.Size = new System.Drawing.Size(12, 17);
            this.timeLabel.Text = StringTable.StringTable.GetText(70616);
            // 
            // userLabel
            // 
            this.userLabel.Name = StringTable.StringTable.GetText(411476);
            this.userLabel.Size = new System.Drawing.Size(37, 17);
            this.userLabel.Text = StringTable.StringTable.GetText(408744);
            // 
            // expiryLabel
            // 
            this.expiryLabel.ForeColor = System.Drawing.Color.Red;
            this.expiryLabel.Name = StringTable.StringTable.GetText(411522);
            this.expiryLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // springLabel
            // 
            this.springLabel.Name = StringTable.StringTable.GetText(411568);
            this.springLabel.Size = new System.Drawing.Size(816, 17);
            this.springLabel.Spring = true;
            this.springLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clockToggleLabel
            // 
            this.clockToggleLabel.Image = global::DalroTor.Properties.Resources.ToggleImage;
            this.clockToggleLabel.Name = StringTable.StringTable.GetText(411592);
            this.clockToggleLabel.Size = new System.Drawing.Size(16, 17);
            this.clockToggleLabel.ToolTipText = StringTable.StringTable.GetText(411612);
            this.clockToggleLabel.Click += new System.EventHandler(this.ToggleClockVisibility);
            // 
            // mainToolbar
            // 
            this.mainToolbar.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainToolbar.ImageScalingSize = new System.Drawing.Size(96, 48);
            this.mainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolButton,
            this.calculatorToolButton,
            this.newToolButton,
            this.contactsToolButton,
            this.saveToolButton,
            this.personsToolButton,
            this.chartToolButton,
            this.remindersToolButton,
            this.usersToolButton,
            this.aboutToolButton,
            this.expiryToolButton});
            this.mainToolbar.Location = new System.Drawing.Point(0, 24);
            this.mainToolbar.Name = StringTable.StringTable.GetText(411636);
            this.mainToolbar.Size = new System.Drawing.Size(934, 69);
            this.mainToolbar.TabIndex = 3;
            this.mainToolbar.Text = StringTable.StringTable.GetText(411636);
            // 
            // openToolButton
            // 
            this.openToolButton.Image = global::DalroTor.Properties.Resources.PersonListImage;
            this.openToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolButton.Name = StringTable.StringTable.GetText(411660);
            this.openToolButton.Size = new System.Drawing.Size(52, 66);
            this.openToolButton.Tag = StringTable.StringTable.GetText(411696);
            this.openToolButton.Text = StringTable.StringTable.GetText(150826);
            this.openToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.openToolButton.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // calculatorToolButton
            // 
            this.calculatorToolButton.Image = global::DalroTor.Properties.Resources.BankListImage;
            this.calculatorToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.calculatorToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.calculatorToolButton.Name = StringTable.StringTable.GetText(411706);
            this.calculatorToolButton.Size = new System.Drawing.Size(61, 66);
            this.calculatorToolButton.Tag = StringTable.StringTable.GetText(411742);
            this.calculatorToolButton.Text = StringTable.StringTable.GetText(411752);
            this.calculatorToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.calculatorToolButton.Click += new System.EventHandler(this.OpenBankList);
            // 
            // newToolButton
            // 
            this.newToolButton.Image = global::DalroTor.Properties.Resources.StatusListImage;
            this.newToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.newToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolButton.Name = StringTable.StringTable.GetText(411772);
            this.newToolButton.Size = new System.Drawing.Size(63, 66);
            this.newToolButton.Tag = StringTable.StringTable.GetText(411808);
            this.newToolButton.Text = StringTable.StringTable.GetText(411818);
            this.newToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.newToolButton.Click += new System.EventHandler(this.OpenStatusList);
            // 
            // contactsToolButton
            // 
            this.contactsToolButton.Image = global::DalroTor.Properties.Resources.CurrentListImage;
            this.contactsToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.contactsToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.contactsToolButton.Name = StringTable.StringTable.GetText(411840);
            this.contactsToolButton.Size = new System.Drawing.Size(90, 66);
            this.contactsToolButton.Tag = StringTable.StringTable.GetText(411878);
            this.contactsToolButton.Text = StringTable.StringTable.GetText(411888);
            this.contactsToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.contactsToolButton.Click += new System.EventHandler(this.OpenCurrentList);
            // 
            // saveToolButton
            // 
            this.saveToolButton.Image = global::DalroTor.Properties.Resources.BuyListImage;
            this.saveToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.saveToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolButton.Name = StringTable.StringTable.GetText(411920);
            this.saveToolButton.Size = new System.Drawing.Size(65, 66);
            this.saveToolButton.Tag = StringTable.StringTable.GetText(411956);
            this.saveToolButton.Text = StringTable.StringTable.GetText(411966);
            this.saveToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveToolButton.ToolTipText = StringTable.StringTable.GetText(411994);
            this.saveToolButton.Click += new System.EventHandler(this.OpenBuyList);
            // 
            // personsToolButton
            // 
            this.personsToolButton.Image = global::DalroTor.Properties.Resources.SellListImage;
            this.personsToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.personsToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.personsToolButton.Name = StringTable.StringTable.GetText(412024);
            this.personsToolButton.Size = new System.Drawing.Size(72, 66);
            this.personsToolButton.Tag = StringTable.StringTable.GetText(412060);
            this.personsToolButton.Text = StringTable.StringTable.GetText(412070);
            this.personsToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.personsToolButton.ToolTipText = StringTable.StringTable.GetText(412098);
            this.personsToolButton.Click += new System.EventHandler(this.OpenSellList);
            // 
            // chartToolButton
            // 
            this.chartToolButton.Image = global::DalroTor.Properties.Resources.ProfitReportImage;
            this.chartToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.chartToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.chartToolButton.Name = StringTable.StringTable.GetText(412128);
            this.chartToolButton.Size = new System.Drawing.Size(103, 66);
            this.chartToolButton.Tag = StringTable.StringTable.GetText(412166);
            this.chartToolButton.Text = StringTable.StringTable.GetText(151370);
            this.chartToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.chartToolButton.ToolTipText = StringTable.StringTable.GetText(412176);
            this.chartToolButton.Click += new System.EventHandler(this.OpenProfitReport);
            // 
            // remindersToolButton
            // 
            this.remindersToolButton.Image = global::DalroTor.Properties.Resources.BuyFactorReportImage;
            this.remindersToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.remindersToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.remindersToolButton.Name = StringTable.StringTable.GetText(412222);
            this.remindersToolButton.Size = new System.Drawing.Size(71, 66);
            this.remindersToolButton.Tag = StringTable.StringTable.GetText(412258);
            this.remindersToolButton.Text = StringTable.StringTable.GetText(412268);
            this.remindersToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.remindersToolButton.ToolTipText = StringTable.StringTable.GetText(412292);
            this.remindersToolButton.Click += new System.EventHandler(this.OpenBuyFactorReport);
            // 
            // usersToolButton
            // 
            this.usersToolButton.Image = global::DalroTor.Properties.Resources.SellFactorReportImage;
            this.usersToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.usersToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.usersToolButton.Name = StringTable.StringTable.GetText(412326);
            this.usersToolButton.Size = new System.Drawing.Size(78, 66);
            this.usersToolButton.Tag = StringTable.StringTable.GetText(412362);
            this.usersToolButton.Text = StringTable.StringTable.GetText(412372);
            this.usersToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.usersToolButton.ToolTipText = StringTable.StringTable.GetText(412396);
            this.usersToolButton.Click += new System.EventHandler(this.OpenSellFactorReport);
            // 
            // aboutToolButton
            // 
            this.aboutToolButton.Image = global::DalroTor.Properties.Resources.ToolboxImage;
            this.aboutToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.aboutToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.aboutToolButton.Name = StringTable.StringTable.GetText(412430);
            this.aboutToolButton.Size = new System.Drawing.Size(76, 66);
            this.aboutToolButton.Tag = StringTable.StringTable.GetText(412466);
            this.aboutToolButton.Text = StringTable.StringTable.GetText(412478);
            this.aboutToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.aboutToolButton.Click += new System.EventHandler(this.OpenToolbox);
            // 
            // expiryToolButton
            // 
            this.expiryToolButton.Image = global::DalroTor.Properties.Resources.ActivationImage;
            this.expiryToolButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.expiryToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.expiryToolButton.Name = StringTable.StringTable.GetText(412506);
            this.expiryToolButton.Size = new System.Drawing.Size(86, 66);
            this.expiryToolButton.Tag = StringTable.StringTable.GetText(412534);
            this.expiryToolButton.Text = StringTable.StringTable.GetText(412544);
            this.expiryToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.expiryToolButton.Click += new System.EventHandler(this.ShowActivationDialog);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.remindersMenuItem,
            this.windowMenu,
            this.personsMenuItem,
            this.exportMenuItem,
            this.restoreMenuItem,
            this.languageMenuItem,
            this.traySettingsItem,
            this.largeIconsMenuItem,
            this.viewMenu,
            this.backgroundMenuItem,
            this.editMenu,
            this.factorChartItem,
            this.financeChartItem,
            this.profileToolItem,
            this.logMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = StringTable.StringTable.GetText(412574);
            this.menuStrip1.Size = new System.Drawing.Size(934, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = StringTable.StringTable.GetText(412574);
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.converterMenuItem,
            this.printMenuItem,
            this.historyMenuItem,
            this.journalMenuItem,
            this.trayUpdateItem,
            this.backupMenuItem});
            this.fileMenu.Name = StringTable.StringTable.GetText(412598);
            this.fileMenu.Size = new System.Drawing.Size(50, 20);
            this.fileMenu.Text = StringTable.StringTable.GetText(412648);
            // 
            // newMenuItem
            // 
            this.newMenuItem.Image = global::DalroTor.Properties.Resources.PersonListSmallImage;
            this.newMenuItem.Name = StringTable.StringTable.GetText(412664);
            this.newMenuItem.Size = new System.Drawing.Size(177, 22);
            this.newMenuItem.Text = StringTable.StringTable.GetText(412726);
            this.newMenuItem.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // converterMenuItem
            // 
            this.converterMenuItem.Name = StringTable.StringTable.GetText(412746);
            this.converterMenuItem.Size = new System.Drawing.Size(177, 22);
            this.converterMenuItem.Text = StringTable.StringTable.GetText(412802);
            this.converterMenuItem.Click += new System.EventHandler(this.OpenConverter);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Image = global::DalroTor.Properties.Resources.BankListSmallImage;
            this.printMenuItem.Name = StringTable.StringTable.GetText(412832);
            this.printMenuItem.Size = new System.Drawing.Size(177, 22);
            this.printMenuItem.Text = StringTable.StringTable.GetText(412900);
            this.printMenuItem.Click += new System.EventHandler(this.OpenBankList);
            // 
            // historyMenuItem
            // 
            this.historyMenuItem.Image = global::DalroTor.Properties.Resources.UserListImage;
            this.historyMenuItem.Name = StringTable.StringTable.GetText(412926);
            this.historyMenuItem.Size = new System.Drawing.Size(177, 22);
            this.historyMenuItem.Text = StringTable.StringTable.GetText(412948);
            this.historyMenuItem.Click += new System.EventHandler(this.OpenUserList);
            // 
            // journalMenuItem
            // 
            this.journalMenuItem.Name = StringTable.StringTable.GetText(412972);
            this.journalMenuItem.Size = new System.Drawing.Size(177, 22);
            this.journalMenuItem.Text = StringTable.StringTable.GetText(413034);
            this.journalMenuItem.Click += new System.EventHandler(this.ChangeUserPassword);
            // 
            // trayUpdateItem
            // 
            this.trayUpdateItem.Name = StringTable.StringTable.GetText(413072);
            this.trayUpdateItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F3)));
            this.trayUpdateItem.Size = new System.Drawing.Size(177, 22);
            this.trayUpdateItem.Text = StringTable.StringTable.GetText(413130);
            this.trayUpdateItem.Click += new System.EventHandler(this.RestartApplication);
            // 
            // backupMenuItem
            // 
            this.backupMenuItem.Image = global::DalroTor.Properties.Resources.ExitImage;
            this.backupMenuItem.Name = StringTable.StringTable.GetText(413162);
            this.backupMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.backupMenuItem.Size = new System.Drawing.Size(177, 22);
            this.backupMenuItem.Text = StringTable.StringTable.GetText(409380);
            this.backupMenuItem.Click += new System.EventHandler(this.ExitApplication);
            // 
            // remindersMenuItem
            // 
            this.remindersMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutMenuItem,
            this.reportsMenuItem,
            this.ledgerMenuItem});
            this.remindersMenuItem.Name = StringTable.StringTable.GetText(413208);
            this.remindersMenuItem.Size = new System.Drawing.Size(42, 20);
            this.remindersMenuItem.Text = StringTable.StringTable.GetText(150862);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Image = global::DalroTor.Properties.Resources.ProductGroupImage;
            this.aboutMenuItem.Name = StringTable.StringTable.GetText(413260);
            this.aboutMenuItem.Size = new System.Drawing.Size(136, 22);
            this.aboutMenuItem.Text = StringTable.StringTable.GetText(413300);
            this.aboutMenuItem.Click += new System.EventHandler(this.OpenProductGroupList);
            // 
            // reportsMenuItem
            // 
            this.reportsMenuItem.Name = StringTable.StringTable.GetText(413324);
            this.reportsMenuItem.Size = new System.Drawing.Size(136, 22);
            this.reportsMenuItem.Text = StringTable.StringTable.GetText(413390);
            this.reportsMenuItem.Click += new System.EventHandler(this.OpenProductSubList);
            // 
            // ledgerMenuItem
            // 
            this.ledgerMenuItem.Name = StringTable.StringTable.GetText(413420);
            this.ledgerMenuItem.Size = new System.Drawing.Size(136, 22);
            this.ledgerMenuItem.Text = StringTable.StringTable.GetText(413478);
            this.ledgerMenuItem.Click += new System.EventHandler(this.OpenLedger);
            // 
            // windowMenu
            // 
            this.windowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeMenuItem,
            this.tileHorizontalMenuItem});
            this.windowMenu.Name = StringTable.StringTable.GetText(413498);
            this.windowMenu.Size = new System.Drawing.Size(66, 20);
            this.windowMenu.Text = StringTable.StringTable.GetText(402208);
            // 
            // cascadeMenuItem
            // 
            this.cascadeMenuItem.Image = global::DalroTor.Properties.Resources.IncomeImage;
            this.cascadeMenuItem.Name = StringTable.StringTable.GetText(413544);
            this.cascadeMenuItem.Size = new System.Drawing.Size(130, 22);
            this.cascadeMenuItem.Text = StringTable.StringTable.GetText(413606);
            this.cascadeMenuItem.Click += new System.EventHandler(this.OpenReceiveList);
            // 
            // tileHorizontalMenuItem
            // 
            this.tileHorizontalMenuItem.Image = global::DalroTor.Properties.Resources.PayImage;
            this.tileHorizontalMenuItem.Name = StringTable.StringTable.GetText(413624);
            this.tileHorizontalMenuItem.Size = new System.Drawing.Size(130, 22);
            this.tileHorizontalMenuItem.Text = StringTable.StringTable.GetText(413686);
            this.tileHorizontalMenuItem.Click += new System.EventHandler(this.OpenPayList);
            // 
            // personsMenuItem
            // 
            this.personsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chartMenuItem,
            this.contactsMenuItem,
            this.usersMenuItem,
            this.sellListMenuItem,
            this.trayHideItem,
            this.profileMenuItem});
            this.personsMenuItem.Name = StringTable.StringTable.GetText(413708);
            this.personsMenuItem.Size = new System.Drawing.Size(60, 20);
            this.personsMenuItem.Text = StringTable.StringTable.GetText(413766);
            // 
            // chartMenuItem
            // 
            this.chartMenuItem.Image = global::DalroTor.Properties.Resources.StatusListSmallImage;
            this.chartMenuItem.Name = StringTable.StringTable.GetText(413784);
            this.chartMenuItem.Size = new System.Drawing.Size(162, 22);
            this.chartMenuItem.Text = StringTable.StringTable.GetText(411818);
            this.chartMenuItem.Click += new System.EventHandler(this.OpenStatusList);
            // 
            // contactsMenuItem
            // 
            this.contactsMenuItem.Name = StringTable.StringTable.GetText(413840);
            this.contactsMenuItem.Size = new System.Drawing.Size(162, 22);
            this.contactsMenuItem.Text = StringTable.StringTable.GetText(411888);
            this.contactsMenuItem.Click += new System.EventHandler(this.OpenCurrentList);
            // 
            // usersMenuItem
            // 
            this.usersMenuItem.Image = global::DalroTor.Properties.Resources.IncomeImage;
            this.usersMenuItem.Name = StringTable.StringTable.GetText(413908);
            this.usersMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.usersMenuItem.Size = new System.Drawing.Size(162, 22);
            this.usersMenuItem.Text = StringTable.StringTable.GetText(413984);
            this.usersMenuItem.Click += new System.EventHandler(this.OpenBuyList);
            // 
            // sellListMenuItem
            // 
            this.sellListMenuItem.Image = global::DalroTor.Properties.Resources.PayImage;
            this.sellListMenuItem.Name = StringTable.StringTable.GetText(414004);
            this.sellListMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.sellListMenuItem.Size = new System.Drawing.Size(162, 22);
            this.sellListMenuItem.Text = StringTable.StringTable.GetText(414070);
            this.sellListMenuItem.Click += new System.EventHandler(this.OpenSellList);
            // 
            // trayHideItem
            // 
            this.trayHideItem.Name = StringTable.StringTable.GetText(414090);
            this.trayHideItem.Size = new System.Drawing.Size(162, 22);
            this.trayHideItem.Text = StringTable.StringTable.GetText(414146);
            this.trayHideItem.Click += new System.EventHandler(this.OpenTransferList);
            // 
            // profileMenuItem
            // 
            this.profileMenuItem.Name = StringTable.StringTable.GetText(414170);
            this.profileMenuItem.Size = new System.Drawing.Size(162, 22);
            this.profileMenuItem.Text = StringTable.StringTable.GetText(414238);
            this.profileMenuItem.Click += new System.EventHandler(this.OpenFilterList);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendMenuItem,
            this.printPreviewMenuItem,
            this.pageSetupMenuItem});
            this.exportMenuItem.Name = StringTable.StringTable.GetText(414274);
            this.exportMenuItem.Size = new System.Drawing.Size(59, 20);
            this.exportMenuItem.Text = StringTable.StringTable.GetText(32930);
            // 
            // sendMenuItem
            // 
            this.sendMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetText(414326))));
            this.sendMenuItem.Name = StringTable.StringTable.GetText(414374);
            this.sendMenuItem.Size = new System.Drawing.Size(201, 22);
            this.sendMenuItem.Text = StringTable.StringTable.GetText(414410);
            this.sendMenuItem.Click += new System.EventHandler(this.OpenMainSettings);
            // 
            // printPreviewMenuItem
            // 
            this.printPreviewMenuItem.Name = StringTable.StringTable.GetText(414444);
            this.printPreviewMenuItem.Size = new System.Drawing.Size(201, 22);
            this.printPreviewMenuItem.Text = StringTable.StringTable.GetText(414502);
            this.printPreviewMenuItem.Click += new System.EventHandler(this.OpenPrintSettings);
            // 
            // pageSetupMenuItem
            // 
            this.pageSetupMenuItem.Name = StringTable.StringTable.GetText(414552);
            this.pageSetupMenuItem.Size = new System.Drawing.Size(201, 22);
            this.pageSetupMenuItem.Text = StringTable.StringTable.GetText(414622);
            this.pageSetupMenuItem.Click += new System.EventHandler(this.OpenPageSetup);
            // 
            // restoreMenuItem
            // 
            this.restoreMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitMenuItem,
            this.valdaLorMenuItem,
            this.checkUpdateMenuItem,
            this.arrangeIconsMenuItem,
            this.closeAllMenuItem,
            this.walletMenuItem,
            this.signOutMenuItem});
            this.restoreMenuItem.Name = StringTable.StringTable.GetText(414668);
            this.restoreMenuItem.Size = new System.Drawing.Size(84, 20);
            this.restoreMenuItem.Text = StringTable.StringTable.GetText(414720);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Image = global::DalroTor.Properties.Resources.ReportImage;
            this.exitMenuItem.Name = StringTable.StringTable.GetText(414748);
            this.exitMenuItem.Size = new System.Drawing.Size(199, 22);
            this.exitMenuItem.Text = StringTable.StringTable.GetText(150912);
            this.exitMenuItem.Click += new System.EventHandler(this.OpenPersonReport);
            // 
            // valdaLorMenuItem
            // 
            this.valdaLorMenuItem.Name = StringTable.StringTable.GetText(414806);
            this.valdaLorMenuItem.Size = new System.Drawing.Size(199, 22);
            this.valdaLorMenuItem.Text = StringTable.StringTable.GetText(151224);
            this.valdaLorMenuItem.Click += new System.EventHandler(this.OpenProductReport);
            // 
            // checkUpdateMenuItem
            // 
            this.checkUpdateMenuItem.Name = StringTable.StringTable.GetText(414866);
            this.checkUpdateMenuItem.Size = new System.Drawing.Size(199, 22);
            this.checkUpdateMenuItem.Text = StringTable.StringTable.GetText(151250);
            this.checkUpdateMenuItem.Click += new System.EventHandler(this.OpenProductKardexReport);
            // 
            // arrangeIconsMenuItem
            // 
            this.arrangeIconsMenuItem.Name = StringTable.StringTable.GetText(414934);
            this.arrangeIconsMenuItem.Size = new System.Drawing.Size(199, 22);
            this.arrangeIconsMenuItem.Text = StringTable.StringTable.GetText(151290);
            this.arrangeIconsMenuItem.Click += new System.EventHandler(this.OpenBankReport);
            // 
            // closeAllMenuItem
            // 
            this.closeAllMenuItem.Name = StringTable.StringTable.GetText(415004);
            this.closeAllMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.closeAllMenuItem.Size = new System.Drawing.Size(199, 22);
            this.closeAllMenuItem.Text = StringTable.StringTable.GetText(151370);
            this.closeAllMenuItem.Click += new System.EventHandler(this.OpenProfitReport);
            // 
            // walletMenuItem
            // 
            this.walletMenuItem.Name = StringTable.StringTable.GetText(415068);
            this.walletMenuItem.Size = new System.Drawing.Size(199, 22);
            this.walletMenuItem.Text = StringTable.StringTable.GetText(151430);
            this.walletMenuItem.Click += new System.EventHandler(this.OpenCurrentReport);
            // 
            // signOutMenuItem
            // 
            this.signOutMenuItem.Name = StringTable.StringTable.GetText(415140);
            this.signOutMenuItem.Size = new System.Drawing.Size(199, 22);
            this.signOutMenuItem.Text = StringTable.StringTable.GetText(151474);
            this.signOutMenuItem.Click += new System.EventHandler(this.OpenFilterReport);
            // 
            // languageMenuItem
            // 
            this.languageMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.themeMenuItem,
            this.fontMenuItem,
            this.optionsMenuItem,
            this.settingsMenuItem,
            this.trayExitItem,
            this.accountMenuItem,
            this.importMenuItem});
            this.languageMenuItem.Name = StringTable.StringTable.GetText(415218);
            this.languageMenuItem.Size = new System.Drawing.Size(95, 20);
            this.languageMenuItem.Text = StringTable.StringTable.GetText(415278);
            // 
            // themeMenuItem
            // 
            this.themeMenuItem.Image = global::DalroTor.Properties.Resources.ReportImage;
            this.themeMenuItem.Name = StringTable.StringTable.GetText(415306);
            this.themeMenuItem.Size = new System.Drawing.Size(177, 22);
            this.themeMenuItem.Text = StringTable.StringTable.GetText(152488);
            this.themeMenuItem.Click += new System.EventHandler(this.OpenReceivedReport);
            // 
            // fontMenuItem
            // 
            this.fontMenuItem.Name = StringTable.StringTable.GetText(415370);
            this.fontMenuItem.Size = new System.Drawing.Size(177, 22);
            this.fontMenuItem.Text = StringTable.StringTable.GetText(151566);
            this.fontMenuItem.Click += new System.EventHandler(this.OpenPayReport);
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Name = StringTable.StringTable.GetText(415434);
            this.optionsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.optionsMenuItem.Size = new System.Drawing.Size(177, 22);
            this.optionsMenuItem.Text = StringTable.StringTable.GetText(151600);
            this.optionsMenuItem.Click += new System.EventHandler(this.OpenBuyFactorReport);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Name = StringTable.StringTable.GetText(415508);
            this.settingsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.settingsMenuItem.Size = new System.Drawing.Size(177, 22);
            this.settingsMenuItem.Text = StringTable.StringTable.GetText(151628);
            this.settingsMenuItem.Click += new System.EventHandler(this.OpenSellFactorReport);
            // 
            // trayExitItem
            // 
            this.trayExitItem.Name = StringTable.StringTable.GetText(415582);
            this.trayExitItem.Size = new System.Drawing.Size(177, 22);
            this.trayExitItem.Text = StringTable.StringTable.GetText(151658);
            this.trayExitItem.Click += new System.EventHandler(this.OpenTransferReport);
            // 
            // accountMenuItem
            // 
            this.accountMenuItem.Name = StringTable.StringTable.GetText(415646);
            this.accountMenuItem.Size = new System.Drawing.Size(177, 22);
            this.accountMenuItem.Text = StringTable.StringTable.GetText(151692);
            this.accountMenuItem.Click += new System.EventHandler(this.OpenBuySellReport);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Name = StringTable.StringTable.GetText(415712);
            this.importMenuItem.Size = new System.Drawing.Size(177, 22);
            this.importMenuItem.Text = StringTable.StringTable.GetText(151730);
            this.importMenuItem.Click += new System.EventHandler(this.OpenFinancialReport);
            // 
            // traySettingsItem
            // 
            this.traySettingsItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trayBalanceItem,
            this.trayStatusItem});
            this.traySettingsItem.Name = StringTable.StringTable.GetText(415776);
            this.traySettingsItem.Size = new System.Drawing.Size(47, 20);
            this.traySettingsItem.Text = StringTable.StringTable.GetText(415826);
            // 
            // trayBalanceItem
            // 
            this.trayBalanceItem.Image = global::DalroTor.Properties.Resources.FactorChartImage;
            this.trayBalanceItem.Name = StringTable.StringTable.GetText(415842);
            this.trayBalanceItem.Size = new System.Drawing.Size(190, 22);
            this.trayBalanceItem.Text = StringTable.StringTable.GetText(415908);
            this.trayBalanceItem.Click += new System.EventHandler(this.OpenFactorChart);
            // 
            // trayStatusItem
            // 
            this.trayStatusItem.Name = StringTable.StringTable.GetText(415952);
            this.trayStatusItem.Size = new System.Drawing.Size(190, 22);
            this.trayStatusItem.Text = StringTable.StringTable.GetText(416018);
            this.trayStatusItem.Click += new System.EventHandler(this.OpenFinanceChart);
            // 
            // largeIconsMenuItem
            // 
            this.largeIconsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.passwordMenuItem,
            this.logoutMenuItem,
            this.calculatorMenuItem,
            this.websiteMenuItem,
            this.closeMenuItem,
            this.sortContextItem});
            this.largeIconsMenuItem.Name = StringTable.StringTable.GetText(416066);
            this.largeIconsMenuItem.Size = new System.Drawing.Size(55, 20);
            this.largeIconsMenuItem.Text = StringTable.StringTable.GetText(416118);
            // 
            // passwordMenuItem
            // 
            this.passwordMenuItem.Image = global::DalroTor.Properties.Resources.TellListImage;
            this.passwordMenuItem.Name = StringTable.StringTable.GetText(416136);
            this.passwordMenuItem.Size = new System.Drawing.Size(180, 22);
            this.passwordMenuItem.Text = StringTable.StringTable.GetText(416194);
            this.passwordMenuItem.Click += new System.EventHandler(this.OpenTellList);
            // 
            // logoutMenuItem
            // 
            this.logoutMenuItem.Image = global::DalroTor.Properties.Resources.ReminderListImage;
            this.logoutMenuItem.Name = StringTable.StringTable.GetText(416220);
            this.logoutMenuItem.Size = new System.Drawing.Size(180, 22);
            this.logoutMenuItem.Text = StringTable.StringTable.GetText(416276);
            this.logoutMenuItem.Click += new System.EventHandler(this.OpenReminderList);
            // 
            // calculatorMenuItem
            // 
            this.calculatorMenuItem.Image = global::DalroTor.Properties.Resources.SmsImage;
            this.calculatorMenuItem.Name = StringTable.StringTable.GetText(416300);
            this.calculatorMenuItem.Size = new System.Drawing.Size(180, 22);
            this.calculatorMenuItem.Text = StringTable.StringTable.GetText(416358);
            this.calculatorMenuItem.Click += new System.EventHandler(this.OpenSmsGroupSend);
            // 
            // websiteMenuItem
            // 
            this.websiteMenuItem.Image = global::DalroTor.Properties.Resources.WebsiteImage;
            this.websiteMenuItem.Name = StringTable.StringTable.GetText(416384);
            this.websiteMenuItem.Size = new System.Drawing.Size(180, 22);
            this.websiteMenuItem.Text = StringTable.StringTable.GetText(416440);
            this.websiteMenuItem.Click += new System.EventHandler(this.OpenWebsite);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Image = global::DalroTor.Properties.Resources.TimeToolImage;
            this.closeMenuItem.Name = StringTable.StringTable.GetText(416464);
            this.closeMenuItem.Size = new System.Drawing.Size(180, 22);
            this.closeMenuItem.Text = StringTable.StringTable.GetText(416522);
            this.closeMenuItem.Click += new System.EventHandler(this.OpenTimeTool);
            // 
            // sortContextItem
            // 
            this.sortContextItem.Image = global::DalroTor.Properties.Resources.GameImage;
            this.sortContextItem.Name = StringTable.StringTable.GetText(416550);
            this.sortContextItem.Size = new System.Drawing.Size(180, 22);
            this.sortContextItem.Text = StringTable.StringTable.GetText(416600);
            this.sortContextItem.Click += new System.EventHandler(this.OpenGame);
            // 
            // viewMenu
            // 
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsMenu,
            this.helpMenu,
            this.notesMenuItem,
            this.groupContextItem,
            this.sendContextItem,
            this.filterContextItem,
            this.quitMenuItem,
            this.exportContextItem,
            this.trayAboutItem});
            this.viewMenu.Name = StringTable.StringTable.GetText(416622);
            this.viewMenu.Size = new System.Drawing.Size(66, 20);
            this.viewMenu.Text = StringTable.StringTable.GetText(416676);
            // 
            // toolsMenu
            // 
            this.toolsMenu.Image = global::DalroTor.Properties.Resources.ToolboxSmallImage;
            this.toolsMenu.Name = StringTable.StringTable.GetText(416696);
            this.toolsMenu.Size = new System.Drawing.Size(195, 22);
            this.toolsMenu.Text = StringTable.StringTable.GetText(412478);
            this.toolsMenu.Click += new System.EventHandler(this.OpenToolbox);
            // 
            // helpMenu
            // 
            this.helpMenu.Name = StringTable.StringTable.GetText(416756);
            this.helpMenu.Size = new System.Drawing.Size(195, 22);
            this.helpMenu.Text = StringTable.StringTable.GetText(211932);
            this.helpMenu.Click += new System.EventHandler(this.OpenRestore);
            // 
            // notesMenuItem
            // 
            this.notesMenuItem.Name = StringTable.StringTable.GetText(416822);
            this.notesMenuItem.Size = new System.Drawing.Size(195, 22);
            this.notesMenuItem.Text = StringTable.StringTable.GetText(416900);
            this.notesMenuItem.Click += new System.EventHandler(this.OpenAutoBackupDialog);
            // 
            // groupContextItem
            // 
            this.groupContextItem.Name = StringTable.StringTable.GetText(416948);
            this.groupContextItem.Size = new System.Drawing.Size(195, 22);
            this.groupContextItem.Text = StringTable.StringTable.GetText(211860);
            this.groupContextItem.Click += new System.EventHandler(this.OptimiseDatabase);
            // 
            // sendContextItem
            // 
            this.sendContextItem.Name = StringTable.StringTable.GetText(417024);
            this.sendContextItem.Size = new System.Drawing.Size(195, 22);
            this.sendContextItem.Text = StringTable.StringTable.GetText(79256);
            this.sendContextItem.Click += new System.EventHandler(this.OpenNewYearDialog);
            // 
            // filterContextItem
            // 
            this.filterContextItem.Name = StringTable.StringTable.GetText(417084);
            this.filterContextItem.Size = new System.Drawing.Size(195, 22);
            this.filterContextItem.Text = StringTable.StringTable.GetText(211966);
            this.filterContextItem.Click += new System.EventHandler(this.ResetDatabase);
            // 
            // quitMenuItem
            // 
            this.quitMenuItem.Name = StringTable.StringTable.GetText(417150);
            this.quitMenuItem.Size = new System.Drawing.Size(195, 22);
            this.quitMenuItem.Text = StringTable.StringTable.GetText(417226);
            this.quitMenuItem.Click += new System.EventHandler(this.OpenWebBackup);
            // 
            // exportContextItem
            // 
            this.exportContextItem.Image = global::DalroTor.Properties.Resources.ReportImage;
            this.exportContextItem.Name = StringTable.StringTable.GetText(417272);
            this.exportContextItem.Size = new System.Drawing.Size(195, 22);
            this.exportContextItem.Text = StringTable.StringTable.GetText(417346);
            this.exportContextItem.Click += new System.EventHandler(this.OpenBackupReport);
            // 
            // trayAboutItem
            // 
            this.trayAboutItem.Name = StringTable.StringTable.GetText(417390);
            this.trayAboutItem.Size = new System.Drawing.Size(195, 22);
            this.trayAboutItem.Text = StringTable.StringTable.GetText(417468);
            this.trayAboutItem.Click += new System.EventHandler(this.OpenUserLogReport);
            // 
            // backgroundMenuItem
            // 
            this.backgroundMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbarSizeMenuItem,
            this.smallIconsMenuItem,
            this.trialMenuItem,
            this.updateMenuItem});
            this.backgroundMenuItem.Name = StringTable.StringTable.GetText(417516);
            this.backgroundMenuItem.Size = new System.Drawing.Size(49, 20);
            this.backgroundMenuItem.Text = StringTable.StringTable.GetText(11630);
            // 
            // toolbarSizeMenuItem
            // 
            this.toolbarSizeMenuItem.Image = global::DalroTor.Properties.Resources.LicenseImage;
            this.toolbarSizeMenuItem.Name = StringTable.StringTable.GetText(417566);
            this.toolbarSizeMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.toolbarSizeMenuItem.Size = new System.Drawing.Size(192, 22);
            this.toolbarSizeMenuItem.Text = StringTable.StringTable.GetText(409972);
            this.toolbarSizeMenuItem.Click += new System.EventHandler(this.OpenLicensePdf);
            // 
            // smallIconsMenuItem
            // 
            this.smallIconsMenuItem.Name = StringTable.StringTable.GetText(417634);
            this.smallIconsMenuItem.Size = new System.Drawing.Size(192, 22);
            this.smallIconsMenuItem.Text = StringTable.StringTable.GetText(410030);
            this.smallIconsMenuItem.Click += new System.EventHandler(this.OpenGuidePdf);
            // 
            // trialMenuItem
            // 
            this.trialMenuItem.Name = StringTable.StringTable.GetText(417698);
            this.trialMenuItem.Size = new System.Drawing.Size(192, 22);
            this.trialMenuItem.Text = StringTable.StringTable.GetText(417762);
            this.trialMenuItem.Click += new System.EventHandler(this.ShowActivationDialog);
            // 
            // updateMenuItem
            // 
            this.updateMenuItem.Image = global::DalroTor.Properties.Resources.UpdateImage;
            this.updateMenuItem.Name = StringTable.StringTable.GetText(417812);
            this.updateMenuItem.Size = new System.Drawing.Size(192, 22);
            this.updateMenuItem.Text = StringTable.StringTable.GetText(417862);
            this.updateMenuItem.Click += new System.EventHandler(this.OpenUpdateDialog);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem,
            this.dataMenuItem,
            this.hashMenuItem,
            this.calendarMenuItem,
            this.pasteMenuItem});
            this.editMenu.Name = StringTable.StringTable.GetText(417906);
            this.editMenu.Size = new System.Drawing.Size(60, 20);
            this.editMenu.Text = StringTable.StringTable.GetText(417960);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = global::DalroTor.Properties.Resources.AboutImage;
            this.copyMenuItem.Name = StringTable.StringTable.GetText(417982);
            this.copyMenuItem.Size = new System.Drawing.Size(183, 22);
            this.copyMenuItem.Text = StringTable.StringTable.GetText(418048);
            this.copyMenuItem.Click += new System.EventHandler(this.ShowAboutDialog);
            // 
            // dataMenuItem
            // 
            this.dataMenuItem.Name = StringTable.StringTable.GetText(418090);
            this.dataMenuItem.Size = new System.Drawing.Size(183, 22);
            this.dataMenuItem.Text = StringTable.StringTable.GetText(418116);
            this.dataMenuItem.Click += new System.EventHandler(this.OpenProfile);
            // 
            // hashMenuItem
            // 
            this.hashMenuItem.Name = StringTable.StringTable.GetText(418154);
            this.hashMenuItem.Size = new System.Drawing.Size(183, 22);
            this.hashMenuItem.Text = StringTable.StringTable.GetText(418224);
            this.hashMenuItem.Click += new System.EventHandler(this.OpenHistory);
            // 
            // calendarMenuItem
            // 
            this.calendarMenuItem.Name = StringTable.StringTable.GetText(418270);
            this.calendarMenuItem.Size = new System.Drawing.Size(183, 22);
            this.calendarMenuItem.Text = StringTable.StringTable.GetText(418348);
            this.calendarMenuItem.Click += new System.EventHandler(this.OpenCommentList);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.Image = global::DalroTor.Properties.Resources.VendorImage;
            this.pasteMenuItem.Name = StringTable.StringTable.GetText(418384);
            this.pasteMenuItem.Size = new System.Drawing.Size(183, 22);
            this.pasteMenuItem.Text = StringTable.StringTable.GetText(418460);
            this.pasteMenuItem.Click += new System.EventHandler(this.ShowValdaLorDialog);
            // 
            // factorChartItem
            // 
            this.factorChartItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.factorChartItem.Image = global::DalroTor.Properties.Resources.ToggleImage;
            this.factorChartItem.Name = StringTable.StringTable.GetText(418492);
            this.factorChartItem.Size = new System.Drawing.Size(28, 20);
            this.factorChartItem.Click += new System.EventHandler(this.ToggleToolStrip);
            // 
            // financeChartItem
            // 
            this.financeChartItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.financeChartItem.Image = global::DalroTor.Properties.Resources.ExternalLinkImage;
            this.financeChartItem.Name = StringTable.StringTable.GetText(418520);
            this.financeChartItem.Size = new System.Drawing.Size(28, 20);
            this.financeChartItem.ToolTipText = StringTable.StringTable.GetText(418540);
            this.financeChartItem.Click += new System.EventHandler(this.OpenExternalLink);
            // 
            // profileToolItem
            // 
            this.profileToolItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.profileToolItem.Image = global::DalroTor.Properties.Resources.ProfileImage;
            this.profileToolItem.Name = StringTable.StringTable.GetText(418556);
            this.profileToolItem.Size = new System.Drawing.Size(28, 20);
            this.profileToolItem.ToolTipText = StringTable.StringTable.GetText(32504);
            this.profileToolItem.Click += new System.EventHandler(this.OpenProfile);
            // 
            // logMenuItem
            // 
            this.logMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.logMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetText(418598))));
            this.logMenuItem.Name = StringTable.StringTable.GetText(418636);
            this.logMenuItem.Size = new System.Drawing.Size(28, 20);
            this.logMenuItem.ToolTipText = StringTable.StringTable.GetText(32930);
            this.logMenuItem.Click += new System.EventHandler(this.OpenMainSettings);
            // 
            // listContextMenu
            // 
            this.listContextMenu.Font = new System.Drawing.Font(StringTable.StringTable.GetText(3106), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutMenuItem,
            this.copyContextItem,
            this.selectAllContextItem,
            this.findContextItem,
            this.pasteContextItem,
            this.deleteContextItem,
            this.replaceContextItem,
            this.renameContextItem,
            this.propertiesContextItem,
            this.refreshContextItem});
            this.listContextMenu.Name = StringTable.StringTable.GetText(411304);
            this.listContextMenu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.listContextMenu.Size = new System.Drawing.Size(187, 224);
            // 
            // cutMenuItem
            // 
            this.cutMenuItem.Image = global::DalroTor.Properties.Resources.PersonListSmallImage;
            this.cutMenuItem.Name = StringTable.StringTable.GetText(418662);
            this.cutMenuItem.Size = new System.Drawing.Size(186, 22);
            this.cutMenuItem.Tag = StringTable.StringTable.GetText(411696);
            this.cutMenuItem.Text = StringTable.StringTable.GetText(412726);
            this.cutMenuItem.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // copyContextItem
            // 
            this.copyContextItem.Image = global::DalroTor.Properties.Resources.BankListSmallImage;
            this.copyContextItem.Name = StringTable.StringTable.GetText(418710);
            this.copyContextItem.Size = new System.Drawing.Size(186, 22);
            this.copyContextItem.Tag = StringTable.StringTable.GetText(411742);
            this.copyContextItem.Text = StringTable.StringTable.GetText(412900);
            this.copyContextItem.Click += new System.EventHandler(this.OpenBankList);
            // 
            // selectAllContextItem
            // 
            this.selectAllContextItem.Image = global::DalroTor.Properties.Resources.StatusListSmallImage;
            this.selectAllContextItem.Name = StringTable.StringTable.GetText(418760);
            this.selectAllContextItem.Size = new System.Drawing.Size(186, 22);
            this.selectAllContextItem.Tag = StringTable.StringTable.GetText(411808);
            this.selectAllContextItem.Text = StringTable.StringTable.GetText(411818);
            this.selectAllContextItem.Click += new System.EventHandler(this.OpenStatusList);
            // 
            // findContextItem
            // 
            this.findContextItem.Image = global::DalroTor.Properties.Resources.CurrentListSmallImage;
            this.findContextItem.Name = StringTable.StringTable.GetText(418814);
            this.findContextItem.Size = new System.Drawing.Size(186, 22);
            this.findContextItem.Tag = StringTable.StringTable.GetText(411878);
            this.findContextItem.Text = StringTable.StringTable.GetText(411888);
            this.findContextItem.Click += new System.EventHandler(this.OpenCurrentList);
            // 
            // pasteContextItem
            // 
            this.pasteContextItem.Name = StringTable.StringTable.GetText(418876);
            this.pasteContextItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.pasteContextItem.Size = new System.Drawing.Size(186, 22);
            this.pasteContextItem.Tag = StringTable.StringTable.GetText(411956);
            this.pasteContextItem.Text = StringTable.StringTable.GetText(413984);
            this.pasteContextItem.Click += new System.EventHandler(this.OpenBuyList);
            // 
            // deleteContextItem
            // 
            this.deleteContextItem.Name = StringTable.StringTable.GetText(418930);
            this.deleteContextItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.deleteContextItem.Size = new System.Drawing.Size(186, 22);
            this.deleteContextItem.Tag = StringTable.StringTable.GetText(412060);
            this.deleteContextItem.Text = StringTable.StringTable.GetText(414070);
            this.deleteContextItem.Click += new System.EventHandler(this.OpenSellList);
            // 
            // replaceContextItem
            // 
            this.replaceContextItem.Image = global::DalroTor.Properties.Resources.ReportImage;
            this.replaceContextItem.Name = StringTable.StringTable.GetText(418996);
            this.replaceContextItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.replaceContextItem.Size = new System.Drawing.Size(186, 22);
            this.replaceContextItem.Tag = StringTable.StringTable.GetText(412166);
            this.replaceContextItem.Text = StringTable.StringTable.GetText(151370);
            this.replaceContextItem.Click += new System.EventHandler(this.OpenProfitReport);
            // 
            // renameContextItem
            // 
            this.renameContextItem.Name = StringTable.StringTable.GetText(419062);
            this.renameContextItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.renameContextItem.Size = new System.Drawing.Size(186, 22);
            this.renameContextItem.Tag = StringTable.StringTable.GetText(412258);
            this.renameContextItem.Text = StringTable.StringTable.GetText(412268);
            this.renameContextItem.Click += new System.EventHandler(this.OpenBuyFactorReport);
            // 
            // propertiesContextItem
            // 
            this.propertiesContextItem.Name = StringTable.StringTable.GetText(419128);
            this.propertiesContextItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.propertiesContextItem.Size = new System.Drawing.Size(186, 22);
            this.propertiesContextItem.Tag = StringTable.StringTable.GetText(412362);
            this.propertiesContextItem.Text = StringTable.StringTable.GetText(412372);
            this.propertiesContextItem.Click += new System.EventHandler(this.OpenSellFactorReport);
            // 
            // refreshContextItem
            // 
            this.refreshContextItem.Image = global::DalroTor.Properties.Resources.ToolboxSmallImage;
            this.refreshContextItem.Name = StringTable.StringTable.GetText(419182);
            this.refreshContextItem.Size = new System.Drawing.Size(186, 22);
            this.refreshContextItem.Tag = StringTable.StringTable.GetText(412466);
            this.refreshContextItem.Text = StringTable.StringTable.GetText(412478);
            this.refreshContextItem.Click += new System.EventHandler(this.OpenToolbox);
            // 
            // analogClock
            // 
            this.analogClock.AccessibleDescription = "";
            this.analogClock.AccessibleName = "";
            this.analogClock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.analogClock.BackColor = System.Drawing.Color.White;
            this.analogClock.BigMarkers = new ValdaLor.AnalogClock.Marker[] {
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419244), 90F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419270), 60F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419296), 30F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419322), 0F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419346), 330F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419374), 300F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419402), 270F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419430), 240F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419458), 210F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419486), 180F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419514), 150F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419542), 120F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.06F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null)};
            this.analogClock.BorderStyle = ValdaLor.AnalogClock.BorderStyles.Solid;
            this.analogClock.CenterPoint.Color = System.Drawing.Color.White;
            this.analogClock.CenterPoint.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.analogClock.CenterPoint.RelativeRadius = 0.03F;
            this.analogClock.CenterPoint.Tag = null;
            this.analogClock.HourHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.analogClock.HourHand.RelativeRadius = 0.6F;
            this.analogClock.HourHand.Tag = null;
            this.analogClock.HourHand.Width = 4F;
            this.analogClock.Location = new System.Drawing.Point(805, 257);
            this.analogClock.MinuteHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.analogClock.MinuteHand.RelativeRadius = 0.8F;
            this.analogClock.MinuteHand.Tag = null;
            this.analogClock.MinuteHand.Width = 3F;
            this.analogClock.Name = StringTable.StringTable.GetText(419570);
            this.analogClock.SecondHand.Color = System.Drawing.Color.Red;
            this.analogClock.SecondHand.PaintAttributes = new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F);
            this.analogClock.SecondHand.RelativeRadius = 0.9F;
            this.analogClock.SecondHand.Tag = null;
            this.analogClock.SecondHand.Width = 2F;
            this.analogClock.Size = new System.Drawing.Size(125, 125);
            this.analogClock.SmallMarkers = new ValdaLor.AnalogClock.Marker[] {
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419586), 90F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419616), 84F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419646), 78F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419676), 72F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419706), 66F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419736), 60F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419766), 54F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419796), 48F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419826), 42F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419856), 36F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419886), 30F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419916), 24F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419946), 18F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(419976), 12F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420006), 6F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420034), 0F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420062), 354F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420094), 348F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420126), 342F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420158), 336F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420190), 330F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420222), 324F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420254), 318F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420286), 312F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420318), 306F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420350), 300F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420382), 294F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420414), 288F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420446), 282F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420478), 276F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420510), 270F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420542), 264F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420574), 258F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420606), 252F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420638), 246F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420670), 240F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420702), 234F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420734), 228F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420766), 222F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420798), 216F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420830), 210F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420862), 204F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420894), 198F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420926), 192F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420958), 186F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(420990), 180F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421022), 174F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421054), 168F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421086), 162F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421118), 156F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421150), 150F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421182), 144F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421214), 138F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421246), 132F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421278), 126F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421310), 120F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421342), 114F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421374), 108F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421406), 102F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null), 
        new ValdaLor.AnalogClock.Marker(StringTable.StringTable.GetText(421438), 96F, System.Drawing.Color.Black, ValdaLor.AnalogClock.MarkerStyle.Ellipse, true, 62.5F, 1F, 0.03F, 1F, new ValdaLor.AnalogClock.PaintAttributes(ValdaLor.AnalogClock.PaintObject.Brush, 1F), ValdaLor.AnalogClock.SmoothMode.AntiAlias, null)};
            this.analogClock.Symbols = new ValdaLor.AnalogClock.Symbol[] {
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421468), 90F, StringTable.StringTable.GetText(21520), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 0, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421516), 60F, StringTable.StringTable.GetText(2752), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 1, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421536), 30F, StringTable.StringTable.GetText(2712), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 2, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421556), 0F, StringTable.StringTable.GetText(2576), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 3, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421574), 330F, StringTable.StringTable.GetText(2672), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 4, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421596), 300F, StringTable.StringTable.GetText(3270), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 5, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421618), 270F, StringTable.StringTable.GetText(3252), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 6, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421640), 240F, StringTable.StringTable.GetText(3234), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 7, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421662), 210F, StringTable.StringTable.GetText(3198), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 8, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421684), 180F, StringTable.StringTable.GetText(3216), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 9, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421706), 150F, StringTable.StringTable.GetText(21564), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 10, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null), 
        new ValdaLor.AnalogClock.Symbol(StringTable.StringTable.GetText(421728), 120F, StringTable.StringTable.GetText(21542), new System.Drawing.Font(StringTable.StringTable.GetText(421488), 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 11, true, true, ValdaLor.AnalogClock.SymbolStyle.Text, 62.5F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null)};
            this.analogClock.TabIndex = 14;
            this.analogClock.TabStop = false;
            this.analogClock.Tag = "";
            this.analogClock.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 411);
            this.Controls.Add(this.analogClock);
            this.Controls.Add(this.mdiTabStrip);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.mainToolbar);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = StringTable.StringTable.GetText(421750);
            this.ShowInTaskbar = true;
            this.Text = StringTable.StringTable.GetText(421770);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmExit);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.SizeChanged += new System.EventHandler(this.ArrangeMenuLayout);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CloseActiveChildOnCtrlW);
            ((System.ComponentModel.ISupportInitialize)(this.mdiTabStrip)).EndInit();
            this.trayContextMenu.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.mainToolbar.ResumeLayout(false);
            this.mainToolbar.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.listContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
