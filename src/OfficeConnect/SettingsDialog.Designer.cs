namespace OfficeConnect
{
    partial class SettingsDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelDocuwareServer = new System.Windows.Forms.Label();
            this.labelDocuwareUsername = new System.Windows.Forms.Label();
            this.labelDocuwarePassword = new System.Windows.Forms.Label();
            this.groupCredentials = new System.Windows.Forms.GroupBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.groupDocuWareConnection = new System.Windows.Forms.GroupBox();
            this.checkAutoConnectOnStartup = new System.Windows.Forms.CheckBox();
            this.labelOrganization = new System.Windows.Forms.Label();
            this.txtDocuwareOrganization = new System.Windows.Forms.TextBox();
            this.txtDocuwareServer = new System.Windows.Forms.TextBox();
            this.checkWindowsAuthentication = new System.Windows.Forms.CheckBox();
            this.warnProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemDocuware = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemStoreOptions = new DevExpress.XtraNavBar.NavBarItem();
            this.groupStoreSettings = new System.Windows.Forms.GroupBox();
            this.promptCloseDocumentAfterStoring = new OfficeConnect.PromptBehaviorControl();
            this.comboDefaultStoreFormat = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDefaultStoreFormat = new System.Windows.Forms.Label();
            this.checkSaveCopy = new System.Windows.Forms.CheckBox();
            this.xtraTabControlSettings = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageDocuWare = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageStoreOptions = new DevExpress.XtraTab.XtraTabPage();
            this.groupEditDocument = new System.Windows.Forms.GroupBox();
            this.promptSavePendingChanges = new OfficeConnect.PromptBehaviorControl();
            this.label2 = new System.Windows.Forms.Label();
            this.groupNewDocument = new System.Windows.Forms.GroupBox();
            this.checkShowSaveAsDialog = new System.Windows.Forms.CheckBox();
            this.groupCredentials.SuspendLayout();
            this.groupDocuWareConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.groupStoreSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSettings)).BeginInit();
            this.xtraTabControlSettings.SuspendLayout();
            this.xtraTabPageDocuWare.SuspendLayout();
            this.xtraTabPageStoreOptions.SuspendLayout();
            this.groupEditDocument.SuspendLayout();
            this.groupNewDocument.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.warnProvider.SetError(this.btnSave, resources.GetString("btnSave.Error"));
            this.warnProvider.SetIconAlignment(this.btnSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSave.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.btnSave, ((int)(resources.GetObject("btnSave.IconPadding"))));
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.warnProvider.SetError(this.btnCancel, resources.GetString("btnCancel.Error"));
            this.warnProvider.SetIconAlignment(this.btnCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnCancel.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.btnCancel, ((int)(resources.GetObject("btnCancel.IconPadding"))));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // labelDocuwareServer
            // 
            resources.ApplyResources(this.labelDocuwareServer, "labelDocuwareServer");
            this.warnProvider.SetError(this.labelDocuwareServer, resources.GetString("labelDocuwareServer.Error"));
            this.warnProvider.SetIconAlignment(this.labelDocuwareServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDocuwareServer.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.labelDocuwareServer, ((int)(resources.GetObject("labelDocuwareServer.IconPadding"))));
            this.labelDocuwareServer.Name = "labelDocuwareServer";
            // 
            // labelDocuwareUsername
            // 
            resources.ApplyResources(this.labelDocuwareUsername, "labelDocuwareUsername");
            this.warnProvider.SetError(this.labelDocuwareUsername, resources.GetString("labelDocuwareUsername.Error"));
            this.warnProvider.SetIconAlignment(this.labelDocuwareUsername, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDocuwareUsername.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.labelDocuwareUsername, ((int)(resources.GetObject("labelDocuwareUsername.IconPadding"))));
            this.labelDocuwareUsername.Name = "labelDocuwareUsername";
            // 
            // labelDocuwarePassword
            // 
            resources.ApplyResources(this.labelDocuwarePassword, "labelDocuwarePassword");
            this.warnProvider.SetError(this.labelDocuwarePassword, resources.GetString("labelDocuwarePassword.Error"));
            this.warnProvider.SetIconAlignment(this.labelDocuwarePassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDocuwarePassword.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.labelDocuwarePassword, ((int)(resources.GetObject("labelDocuwarePassword.IconPadding"))));
            this.labelDocuwarePassword.Name = "labelDocuwarePassword";
            // 
            // groupCredentials
            // 
            resources.ApplyResources(this.groupCredentials, "groupCredentials");
            this.groupCredentials.Controls.Add(this.labelDocuwareUsername);
            this.groupCredentials.Controls.Add(this.txtUsername);
            this.groupCredentials.Controls.Add(this.labelDocuwarePassword);
            this.groupCredentials.Controls.Add(this.txtPassword);
            this.warnProvider.SetError(this.groupCredentials, resources.GetString("groupCredentials.Error"));
            this.warnProvider.SetIconAlignment(this.groupCredentials, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupCredentials.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.groupCredentials, ((int)(resources.GetObject("groupCredentials.IconPadding"))));
            this.groupCredentials.Name = "groupCredentials";
            this.groupCredentials.TabStop = false;
            // 
            // txtUsername
            // 
            resources.ApplyResources(this.txtUsername, "txtUsername");
            this.txtUsername.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::OfficeConnect.Properties.Settings.Default, "DocuwareUser", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.warnProvider.SetError(this.txtUsername, resources.GetString("txtUsername.Error"));
            this.warnProvider.SetIconAlignment(this.txtUsername, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtUsername.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.txtUsername, ((int)(resources.GetObject("txtUsername.IconPadding"))));
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Text = global::OfficeConnect.Properties.Settings.Default.DocuwareUser;
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::OfficeConnect.Properties.Settings.Default, "DocuwarePassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.warnProvider.SetError(this.txtPassword, resources.GetString("txtPassword.Error"));
            this.warnProvider.SetIconAlignment(this.txtPassword, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtPassword.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.txtPassword, ((int)(resources.GetObject("txtPassword.IconPadding"))));
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Text = global::OfficeConnect.Properties.Settings.Default.DocuwarePassword;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // groupDocuWareConnection
            // 
            resources.ApplyResources(this.groupDocuWareConnection, "groupDocuWareConnection");
            this.groupDocuWareConnection.Controls.Add(this.checkAutoConnectOnStartup);
            this.groupDocuWareConnection.Controls.Add(this.labelOrganization);
            this.groupDocuWareConnection.Controls.Add(this.labelDocuwareServer);
            this.groupDocuWareConnection.Controls.Add(this.txtDocuwareOrganization);
            this.groupDocuWareConnection.Controls.Add(this.txtDocuwareServer);
            this.groupDocuWareConnection.Controls.Add(this.groupCredentials);
            this.groupDocuWareConnection.Controls.Add(this.checkWindowsAuthentication);
            this.warnProvider.SetError(this.groupDocuWareConnection, resources.GetString("groupDocuWareConnection.Error"));
            this.warnProvider.SetIconAlignment(this.groupDocuWareConnection, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupDocuWareConnection.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.groupDocuWareConnection, ((int)(resources.GetObject("groupDocuWareConnection.IconPadding"))));
            this.groupDocuWareConnection.Name = "groupDocuWareConnection";
            this.groupDocuWareConnection.TabStop = false;
            // 
            // checkAutoConnectOnStartup
            // 
            resources.ApplyResources(this.checkAutoConnectOnStartup, "checkAutoConnectOnStartup");
            this.checkAutoConnectOnStartup.Checked = true;
            this.checkAutoConnectOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.warnProvider.SetError(this.checkAutoConnectOnStartup, resources.GetString("checkAutoConnectOnStartup.Error"));
            this.warnProvider.SetIconAlignment(this.checkAutoConnectOnStartup, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkAutoConnectOnStartup.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.checkAutoConnectOnStartup, ((int)(resources.GetObject("checkAutoConnectOnStartup.IconPadding"))));
            this.checkAutoConnectOnStartup.Name = "checkAutoConnectOnStartup";
            this.checkAutoConnectOnStartup.UseVisualStyleBackColor = true;
            // 
            // labelOrganization
            // 
            resources.ApplyResources(this.labelOrganization, "labelOrganization");
            this.warnProvider.SetError(this.labelOrganization, resources.GetString("labelOrganization.Error"));
            this.warnProvider.SetIconAlignment(this.labelOrganization, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelOrganization.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.labelOrganization, ((int)(resources.GetObject("labelOrganization.IconPadding"))));
            this.labelOrganization.Name = "labelOrganization";
            // 
            // txtDocuwareOrganization
            // 
            resources.ApplyResources(this.txtDocuwareOrganization, "txtDocuwareOrganization");
            this.warnProvider.SetError(this.txtDocuwareOrganization, resources.GetString("txtDocuwareOrganization.Error"));
            this.warnProvider.SetIconAlignment(this.txtDocuwareOrganization, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtDocuwareOrganization.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.txtDocuwareOrganization, ((int)(resources.GetObject("txtDocuwareOrganization.IconPadding"))));
            this.txtDocuwareOrganization.Name = "txtDocuwareOrganization";
            // 
            // txtDocuwareServer
            // 
            resources.ApplyResources(this.txtDocuwareServer, "txtDocuwareServer");
            this.warnProvider.SetError(this.txtDocuwareServer, resources.GetString("txtDocuwareServer.Error"));
            this.warnProvider.SetIconAlignment(this.txtDocuwareServer, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtDocuwareServer.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.txtDocuwareServer, ((int)(resources.GetObject("txtDocuwareServer.IconPadding"))));
            this.txtDocuwareServer.Name = "txtDocuwareServer";
            // 
            // checkWindowsAuthentication
            // 
            resources.ApplyResources(this.checkWindowsAuthentication, "checkWindowsAuthentication");
            this.checkWindowsAuthentication.Checked = true;
            this.checkWindowsAuthentication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.warnProvider.SetError(this.checkWindowsAuthentication, resources.GetString("checkWindowsAuthentication.Error"));
            this.warnProvider.SetIconAlignment(this.checkWindowsAuthentication, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkWindowsAuthentication.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.checkWindowsAuthentication, ((int)(resources.GetObject("checkWindowsAuthentication.IconPadding"))));
            this.checkWindowsAuthentication.Name = "checkWindowsAuthentication";
            this.checkWindowsAuthentication.UseVisualStyleBackColor = true;
            this.checkWindowsAuthentication.CheckedChanged += new System.EventHandler(this.checkWindowsAuthentication_CheckedChanged);
            // 
            // warnProvider
            // 
            this.warnProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.warnProvider.ContainerControl = this;
            resources.ApplyResources(this.warnProvider, "warnProvider");
            // 
            // navBarControl
            // 
            resources.ApplyResources(this.navBarControl, "navBarControl");
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.warnProvider.SetError(this.navBarControl, resources.GetString("navBarControl.Error"));
            this.navBarControl.ExplorerBarShowGroupButtons = false;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.warnProvider.SetIconAlignment(this.navBarControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("navBarControl.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.navBarControl, ((int)(resources.GetObject("navBarControl.IconPadding"))));
            this.navBarControl.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemStoreOptions,
            this.navBarItemDocuware});
            this.navBarControl.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInControl;
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.NavigationPaneMaxVisibleGroups = 0;
            this.navBarControl.OptionsNavPane.CollapsedWidth = ((int)(resources.GetObject("resource.CollapsedWidth")));
            this.navBarControl.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl.OptionsNavPane.ShowExpandButton = false;
            this.navBarControl.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl.OptionsNavPane.ShowSplitter = false;
            this.navBarControl.View = new DevExpress.XtraNavBar.ViewInfo.StandardSkinNavigationPaneViewInfoRegistrator("Office 2016 Colorful");
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemDocuware),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemStoreOptions)});
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.SelectedLinkIndex = 0;
            // 
            // navBarItemDocuware
            // 
            resources.ApplyResources(this.navBarItemDocuware, "navBarItemDocuware");
            this.navBarItemDocuware.Name = "navBarItemDocuware";
            this.navBarItemDocuware.SmallImage = global::OfficeConnect.Properties.Resources.dw_32;
            this.navBarItemDocuware.Tag = "0";
            this.navBarItemDocuware.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavigationItemClicked);
            // 
            // navBarItemStoreOptions
            // 
            resources.ApplyResources(this.navBarItemStoreOptions, "navBarItemStoreOptions");
            this.navBarItemStoreOptions.Name = "navBarItemStoreOptions";
            this.navBarItemStoreOptions.Tag = "1";
            this.navBarItemStoreOptions.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NavigationItemClicked);
            // 
            // groupStoreSettings
            // 
            resources.ApplyResources(this.groupStoreSettings, "groupStoreSettings");
            this.groupStoreSettings.Controls.Add(this.promptCloseDocumentAfterStoring);
            this.groupStoreSettings.Controls.Add(this.comboDefaultStoreFormat);
            this.groupStoreSettings.Controls.Add(this.label1);
            this.groupStoreSettings.Controls.Add(this.labelDefaultStoreFormat);
            this.warnProvider.SetError(this.groupStoreSettings, resources.GetString("groupStoreSettings.Error"));
            this.warnProvider.SetIconAlignment(this.groupStoreSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupStoreSettings.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.groupStoreSettings, ((int)(resources.GetObject("groupStoreSettings.IconPadding"))));
            this.groupStoreSettings.Name = "groupStoreSettings";
            this.groupStoreSettings.TabStop = false;
            // 
            // promptCloseDocumentAfterStoring
            // 
            resources.ApplyResources(this.promptCloseDocumentAfterStoring, "promptCloseDocumentAfterStoring");
            this.warnProvider.SetError(this.promptCloseDocumentAfterStoring, resources.GetString("promptCloseDocumentAfterStoring.Error"));
            this.warnProvider.SetIconAlignment(this.promptCloseDocumentAfterStoring, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("promptCloseDocumentAfterStoring.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.promptCloseDocumentAfterStoring, ((int)(resources.GetObject("promptCloseDocumentAfterStoring.IconPadding"))));
            this.promptCloseDocumentAfterStoring.Name = "promptCloseDocumentAfterStoring";
            this.promptCloseDocumentAfterStoring.Value = OfficeConnect.PromptBehavior.Ask;
            // 
            // comboDefaultStoreFormat
            // 
            resources.ApplyResources(this.comboDefaultStoreFormat, "comboDefaultStoreFormat");
            this.comboDefaultStoreFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.warnProvider.SetError(this.comboDefaultStoreFormat, resources.GetString("comboDefaultStoreFormat.Error"));
            this.comboDefaultStoreFormat.FormattingEnabled = true;
            this.warnProvider.SetIconAlignment(this.comboDefaultStoreFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboDefaultStoreFormat.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.comboDefaultStoreFormat, ((int)(resources.GetObject("comboDefaultStoreFormat.IconPadding"))));
            this.comboDefaultStoreFormat.Name = "comboDefaultStoreFormat";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.warnProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.warnProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // labelDefaultStoreFormat
            // 
            resources.ApplyResources(this.labelDefaultStoreFormat, "labelDefaultStoreFormat");
            this.warnProvider.SetError(this.labelDefaultStoreFormat, resources.GetString("labelDefaultStoreFormat.Error"));
            this.warnProvider.SetIconAlignment(this.labelDefaultStoreFormat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("labelDefaultStoreFormat.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.labelDefaultStoreFormat, ((int)(resources.GetObject("labelDefaultStoreFormat.IconPadding"))));
            this.labelDefaultStoreFormat.Name = "labelDefaultStoreFormat";
            // 
            // checkSaveCopy
            // 
            resources.ApplyResources(this.checkSaveCopy, "checkSaveCopy");
            this.warnProvider.SetError(this.checkSaveCopy, resources.GetString("checkSaveCopy.Error"));
            this.warnProvider.SetIconAlignment(this.checkSaveCopy, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkSaveCopy.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.checkSaveCopy, ((int)(resources.GetObject("checkSaveCopy.IconPadding"))));
            this.checkSaveCopy.Name = "checkSaveCopy";
            this.checkSaveCopy.UseVisualStyleBackColor = true;
            this.checkSaveCopy.CheckedChanged += new System.EventHandler(this.checkSaveCopy_CheckedChanged);
            // 
            // xtraTabControlSettings
            // 
            resources.ApplyResources(this.xtraTabControlSettings, "xtraTabControlSettings");
            this.xtraTabControlSettings.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabControlSettings.Appearance.BackColor")));
            this.xtraTabControlSettings.Appearance.FontSizeDelta = ((int)(resources.GetObject("xtraTabControlSettings.Appearance.FontSizeDelta")));
            this.xtraTabControlSettings.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("xtraTabControlSettings.Appearance.FontStyleDelta")));
            this.xtraTabControlSettings.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xtraTabControlSettings.Appearance.GradientMode")));
            this.xtraTabControlSettings.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabControlSettings.Appearance.Image")));
            this.xtraTabControlSettings.Appearance.Options.UseBackColor = true;
            this.warnProvider.SetError(this.xtraTabControlSettings, resources.GetString("xtraTabControlSettings.Error"));
            this.warnProvider.SetIconAlignment(this.xtraTabControlSettings, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("xtraTabControlSettings.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.xtraTabControlSettings, ((int)(resources.GetObject("xtraTabControlSettings.IconPadding"))));
            this.xtraTabControlSettings.Name = "xtraTabControlSettings";
            this.xtraTabControlSettings.SelectedTabPage = this.xtraTabPageDocuWare;
            this.xtraTabControlSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageDocuWare,
            this.xtraTabPageStoreOptions});
            // 
            // xtraTabPageDocuWare
            // 
            resources.ApplyResources(this.xtraTabPageDocuWare, "xtraTabPageDocuWare");
            this.xtraTabPageDocuWare.Controls.Add(this.groupDocuWareConnection);
            this.warnProvider.SetError(this.xtraTabPageDocuWare, resources.GetString("xtraTabPageDocuWare.Error"));
            this.warnProvider.SetIconAlignment(this.xtraTabPageDocuWare, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("xtraTabPageDocuWare.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.xtraTabPageDocuWare, ((int)(resources.GetObject("xtraTabPageDocuWare.IconPadding"))));
            this.xtraTabPageDocuWare.Name = "xtraTabPageDocuWare";
            // 
            // xtraTabPageStoreOptions
            // 
            resources.ApplyResources(this.xtraTabPageStoreOptions, "xtraTabPageStoreOptions");
            this.xtraTabPageStoreOptions.Controls.Add(this.groupEditDocument);
            this.xtraTabPageStoreOptions.Controls.Add(this.groupNewDocument);
            this.xtraTabPageStoreOptions.Controls.Add(this.groupStoreSettings);
            this.warnProvider.SetError(this.xtraTabPageStoreOptions, resources.GetString("xtraTabPageStoreOptions.Error"));
            this.warnProvider.SetIconAlignment(this.xtraTabPageStoreOptions, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("xtraTabPageStoreOptions.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.xtraTabPageStoreOptions, ((int)(resources.GetObject("xtraTabPageStoreOptions.IconPadding"))));
            this.xtraTabPageStoreOptions.Name = "xtraTabPageStoreOptions";
            // 
            // groupEditDocument
            // 
            resources.ApplyResources(this.groupEditDocument, "groupEditDocument");
            this.groupEditDocument.Controls.Add(this.promptSavePendingChanges);
            this.groupEditDocument.Controls.Add(this.label2);
            this.warnProvider.SetError(this.groupEditDocument, resources.GetString("groupEditDocument.Error"));
            this.warnProvider.SetIconAlignment(this.groupEditDocument, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupEditDocument.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.groupEditDocument, ((int)(resources.GetObject("groupEditDocument.IconPadding"))));
            this.groupEditDocument.Name = "groupEditDocument";
            this.groupEditDocument.TabStop = false;
            // 
            // promptSavePendingChanges
            // 
            resources.ApplyResources(this.promptSavePendingChanges, "promptSavePendingChanges");
            this.warnProvider.SetError(this.promptSavePendingChanges, resources.GetString("promptSavePendingChanges.Error"));
            this.warnProvider.SetIconAlignment(this.promptSavePendingChanges, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("promptSavePendingChanges.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.promptSavePendingChanges, ((int)(resources.GetObject("promptSavePendingChanges.IconPadding"))));
            this.promptSavePendingChanges.Name = "promptSavePendingChanges";
            this.promptSavePendingChanges.Value = OfficeConnect.PromptBehavior.Ask;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.warnProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.warnProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // groupNewDocument
            // 
            resources.ApplyResources(this.groupNewDocument, "groupNewDocument");
            this.groupNewDocument.Controls.Add(this.checkShowSaveAsDialog);
            this.groupNewDocument.Controls.Add(this.checkSaveCopy);
            this.warnProvider.SetError(this.groupNewDocument, resources.GetString("groupNewDocument.Error"));
            this.warnProvider.SetIconAlignment(this.groupNewDocument, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupNewDocument.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.groupNewDocument, ((int)(resources.GetObject("groupNewDocument.IconPadding"))));
            this.groupNewDocument.Name = "groupNewDocument";
            this.groupNewDocument.TabStop = false;
            // 
            // checkShowSaveAsDialog
            // 
            resources.ApplyResources(this.checkShowSaveAsDialog, "checkShowSaveAsDialog");
            this.warnProvider.SetError(this.checkShowSaveAsDialog, resources.GetString("checkShowSaveAsDialog.Error"));
            this.warnProvider.SetIconAlignment(this.checkShowSaveAsDialog, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("checkShowSaveAsDialog.IconAlignment"))));
            this.warnProvider.SetIconPadding(this.checkShowSaveAsDialog, ((int)(resources.GetObject("checkShowSaveAsDialog.IconPadding"))));
            this.checkShowSaveAsDialog.Name = "checkShowSaveAsDialog";
            this.checkShowSaveAsDialog.UseVisualStyleBackColor = true;
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.xtraTabControlSettings);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsDialog_FormClosing);
            this.groupCredentials.ResumeLayout(false);
            this.groupCredentials.PerformLayout();
            this.groupDocuWareConnection.ResumeLayout(false);
            this.groupDocuWareConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warnProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.groupStoreSettings.ResumeLayout(false);
            this.groupStoreSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlSettings)).EndInit();
            this.xtraTabControlSettings.ResumeLayout(false);
            this.xtraTabPageDocuWare.ResumeLayout(false);
            this.xtraTabPageStoreOptions.ResumeLayout(false);
            this.groupEditDocument.ResumeLayout(false);
            this.groupEditDocument.PerformLayout();
            this.groupNewDocument.ResumeLayout(false);
            this.groupNewDocument.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtDocuwareServer;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label labelDocuwareServer;
        private System.Windows.Forms.Label labelDocuwareUsername;
        private System.Windows.Forms.Label labelDocuwarePassword;
        private System.Windows.Forms.CheckBox checkWindowsAuthentication;
        private System.Windows.Forms.GroupBox groupCredentials;
        private System.Windows.Forms.GroupBox groupDocuWareConnection;
        private System.Windows.Forms.Label labelOrganization;
        private System.Windows.Forms.TextBox txtDocuwareOrganization;
        private System.Windows.Forms.CheckBox checkAutoConnectOnStartup;
        private System.Windows.Forms.ErrorProvider warnProvider;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarItem navBarItemDocuware;
        private DevExpress.XtraNavBar.NavBarItem navBarItemStoreOptions;
        private System.Windows.Forms.GroupBox groupStoreSettings;
        private System.Windows.Forms.ComboBox comboDefaultStoreFormat;
        private System.Windows.Forms.Label labelDefaultStoreFormat;
        private System.Windows.Forms.CheckBox checkSaveCopy;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlSettings;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDocuWare;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageStoreOptions;
        private System.Windows.Forms.Label label1;
        private PromptBehaviorControl promptCloseDocumentAfterStoring;
        private System.Windows.Forms.GroupBox groupEditDocument;
        private PromptBehaviorControl promptSavePendingChanges;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupNewDocument;
        private System.Windows.Forms.CheckBox checkShowSaveAsDialog;
    }
}
