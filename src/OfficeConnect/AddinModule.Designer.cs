using AddinExpress.MSO;

namespace OfficeConnect
{
  public partial class AddinModule
  {
    private const ADXRibbons SupportedRibbons = (ADXRibbons)20943732736L;

    private System.ComponentModel.IContainer components;
    private ADXRibbonTab adxRibbonTabMain;
    private ADXRibbonGroup adxRibbonGroupArchive;
    private ADXRibbonDropDown adxRibbonDropDownWebbaskets;
    private ADXRibbonDropDown adxRibbonDropDownFileCabinets;
    private ADXRibbonSeparator adxRibbonSeparator1;
    private ADXRibbonButton adxRibbonButtonLogin;
    private ADXRibbonButton adxRibbonButtonSettings;
    private ADXRibbonButton adxRibbonButtonHelp;
    private ADXRibbonGroup adxRibbonGroupTools;
    private ADXRibbonTab adxRibbonTabHome;
    private ADXRibbonGroup adxRibbonGroupHome;
    private ADXRibbonButton adxRibbonButton1;
    private ADXRibbonButton adxRibbonButton2;
    private ADXRibbonSplitButton adxRibbonButtonArchive;
    private ADXRibbonMenu adxRibbonMenuStoreFormat;
    private ADXRibbonButton adxRibbonButtonArchiveAlt;
    private ADXRibbonSplitButton adxRibbonHomeButtonStore;
    private ADXRibbonMenu adxRibbonMenuStoreFormatHome;
    private ADXRibbonButton adxRibbonHomeButtonArchiveAlt;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddinModule));
      this.adxRibbonTabMain = new ADXRibbonTab(this.components);
      this.adxRibbonGroupArchive = new ADXRibbonGroup(this.components);
      this.adxRibbonDropDownWebbaskets = new ADXRibbonDropDown(this.components);
      this.adxRibbonDropDownFileCabinets = new ADXRibbonDropDown(this.components);
      this.adxRibbonSeparator1 = new ADXRibbonSeparator(this.components);
      this.adxRibbonButtonArchive = new ADXRibbonSplitButton(this.components);
      this.adxRibbonMenuStoreFormat = new ADXRibbonMenu(this.components);
      this.adxRibbonButtonArchiveAlt = new ADXRibbonButton(this.components);
      this.adxRibbonGroupTools = new ADXRibbonGroup(this.components);
      this.adxRibbonButtonLogin = new ADXRibbonButton(this.components);
      this.adxRibbonButtonSettings = new ADXRibbonButton(this.components);
      this.adxRibbonButtonHelp = new ADXRibbonButton(this.components);
      this.adxRibbonTabHome = new ADXRibbonTab(this.components);
      this.adxRibbonGroupHome = new ADXRibbonGroup(this.components);
      this.adxRibbonHomeButtonStore = new ADXRibbonSplitButton(this.components);
      this.adxRibbonMenuStoreFormatHome = new ADXRibbonMenu(this.components);
      this.adxRibbonHomeButtonArchiveAlt = new ADXRibbonButton(this.components);
      this.adxRibbonButton1 = new ADXRibbonButton(this.components);
      this.adxRibbonButton2 = new ADXRibbonButton(this.components);
      //
      // adxRibbonTabMain
      //
      resources.ApplyResources(this.adxRibbonTabMain, "adxRibbonTabMain");
      this.adxRibbonTabMain.Controls.Add(this.adxRibbonGroupArchive);
      this.adxRibbonTabMain.Controls.Add(this.adxRibbonGroupTools);
      this.adxRibbonTabMain.Id = "adxRibbonTab_a02521cd3974437fa37ee0b9d3ad2ba6";
      this.adxRibbonTabMain.Ribbons = SupportedRibbons;
      //
      // adxRibbonGroupArchive
      //
      this.adxRibbonGroupArchive.AutoScale = true;
      resources.ApplyResources(this.adxRibbonGroupArchive, "adxRibbonGroupArchive");
      this.adxRibbonGroupArchive.Controls.Add(this.adxRibbonDropDownWebbaskets);
      this.adxRibbonGroupArchive.Controls.Add(this.adxRibbonDropDownFileCabinets);
      this.adxRibbonGroupArchive.Controls.Add(this.adxRibbonSeparator1);
      this.adxRibbonGroupArchive.Controls.Add(this.adxRibbonButtonArchive);
      this.adxRibbonGroupArchive.Id = "adxRibbonGroup_c10715775bf14afb86dc5396424f8a1d";
      this.adxRibbonGroupArchive.ImageMso = "BuildingBlocksSaveTableOfContents";
      this.adxRibbonGroupArchive.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonGroupArchive.Ribbons = SupportedRibbons;
      //
      // adxRibbonDropDownWebbaskets
      //
      resources.ApplyResources(this.adxRibbonDropDownWebbaskets, "adxRibbonDropDownWebbaskets");
      this.adxRibbonDropDownWebbaskets.Id = "adxRibbonDropDown_f34fc311d61e403c914244bdcb21bd9a";
      this.adxRibbonDropDownWebbaskets.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonDropDownWebbaskets.Ribbons = SupportedRibbons;
      this.adxRibbonDropDownWebbaskets.SelectedItemIndex = 0;
      //
      // adxRibbonDropDownFileCabinets
      //
      resources.ApplyResources(this.adxRibbonDropDownFileCabinets, "adxRibbonDropDownFileCabinets");
      this.adxRibbonDropDownFileCabinets.Id = "adxRibbonDropDown_a09aea2416274241bb45e36dc2c75127";
      this.adxRibbonDropDownFileCabinets.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonDropDownFileCabinets.Ribbons = SupportedRibbons;
      this.adxRibbonDropDownFileCabinets.SelectedItemIndex = 0;
      //
      // adxRibbonSeparator1
      //
      this.adxRibbonSeparator1.Id = "adxRibbonSeparator_fb3b583c5a98455c9448ae6fbebb01ed";
      this.adxRibbonSeparator1.Ribbons = SupportedRibbons;
      //
      // adxRibbonButtonArchive
      //
      resources.ApplyResources(this.adxRibbonButtonArchive, "adxRibbonButtonArchive");
      this.adxRibbonButtonArchive.Controls.Add(this.adxRibbonMenuStoreFormat);
      this.adxRibbonButtonArchive.Id = "adxRibbonSplitButton_979bd8823aef4041a30348cb954cd030";
      this.adxRibbonButtonArchive.ImageMso = "BuildingBlocksSaveTableOfContents";
      this.adxRibbonButtonArchive.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonButtonArchive.Ribbons = SupportedRibbons;
      this.adxRibbonButtonArchive.Size = ADXRibbonXControlSize.Large;
      this.adxRibbonButtonArchive.OnClick += new ADXRibbonOnAction_EventHandler(this.adxRibbonButtonArchive_OnClick);
      //
      // adxRibbonMenuStoreFormat
      //
      resources.ApplyResources(this.adxRibbonMenuStoreFormat, "adxRibbonMenuStoreFormat");
      this.adxRibbonMenuStoreFormat.Controls.Add(this.adxRibbonButtonArchiveAlt);
      this.adxRibbonMenuStoreFormat.Id = "adxRibbonMenu_f1999397ecfb4a3b8755147b15668548";
      this.adxRibbonMenuStoreFormat.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonMenuStoreFormat.Ribbons = SupportedRibbons;
      //
      // adxRibbonButtonArchiveAlt
      //
      resources.ApplyResources(this.adxRibbonButtonArchiveAlt, "adxRibbonButtonArchiveAlt");
      this.adxRibbonButtonArchiveAlt.Id = "adxRibbonButton_b193391945ca43aa9cbd9009e1e451b6";
      this.adxRibbonButtonArchiveAlt.ImageMso = "FileSaveAsPdfOrXps";
      this.adxRibbonButtonArchiveAlt.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonButtonArchiveAlt.Ribbons = SupportedRibbons;
      this.adxRibbonButtonArchiveAlt.OnClick += new ADXRibbonOnAction_EventHandler(this.adxRibbonButtonArchive_OnClick);
      //
      // adxRibbonGroupTools
      //
      resources.ApplyResources(this.adxRibbonGroupTools, "adxRibbonGroupTools");
      this.adxRibbonGroupTools.Controls.Add(this.adxRibbonButtonLogin);
      this.adxRibbonGroupTools.Controls.Add(this.adxRibbonButtonSettings);
      this.adxRibbonGroupTools.Controls.Add(this.adxRibbonButtonHelp);
      this.adxRibbonGroupTools.Id = "adxRibbonGroup_0f3318fd1db946839f50d8ba9fad150f";
      this.adxRibbonGroupTools.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonGroupTools.Ribbons = SupportedRibbons;
      //
      // adxRibbonButtonLogin
      //
      resources.ApplyResources(this.adxRibbonButtonLogin, "adxRibbonButtonLogin");
      this.adxRibbonButtonLogin.Id = "adxRibbonButton_72672f71c7e549e4b9be1038e6cfbd91";
      this.adxRibbonButtonLogin.ImageMso = "ContactRoles";
      this.adxRibbonButtonLogin.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonButtonLogin.Ribbons = SupportedRibbons;
      this.adxRibbonButtonLogin.OnClick += new ADXRibbonOnAction_EventHandler(this.adxRibbonButtonLogin_OnClick);
      //
      // adxRibbonButtonSettings
      //
      resources.ApplyResources(this.adxRibbonButtonSettings, "adxRibbonButtonSettings");
      this.adxRibbonButtonSettings.Id = "adxRibbonButton_fa662019590f47bbbabd07638f9a4846";
      this.adxRibbonButtonSettings.ImageMso = "AddInManager";
      this.adxRibbonButtonSettings.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonButtonSettings.Ribbons = SupportedRibbons;
      this.adxRibbonButtonSettings.OnClick += new ADXRibbonOnAction_EventHandler(this.adxRibbonButtonSettings_OnClick);
      //
      // adxRibbonButtonHelp
      //
      resources.ApplyResources(this.adxRibbonButtonHelp, "adxRibbonButtonHelp");
      this.adxRibbonButtonHelp.Id = "adxRibbonButton_4364b10b792049ef923b476a22c3f653";
      this.adxRibbonButtonHelp.ImageMso = "About";
      this.adxRibbonButtonHelp.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonButtonHelp.Ribbons = SupportedRibbons;
      this.adxRibbonButtonHelp.OnClick += new ADXRibbonOnAction_EventHandler(this.adxRibbonButtonHelp_OnClick);
      //
      // adxRibbonTabHome
      //
      resources.ApplyResources(this.adxRibbonTabHome, "adxRibbonTabHome");
      this.adxRibbonTabHome.Controls.Add(this.adxRibbonGroupHome);
      this.adxRibbonTabHome.Id = "adxRibbonTab_60be6a9f2be84e3e8d61f322d65b0e3d";
      this.adxRibbonTabHome.IdMso = "TabHome";
      this.adxRibbonTabHome.Ribbons = SupportedRibbons;
      //
      // adxRibbonGroupHome
      //
      resources.ApplyResources(this.adxRibbonGroupHome, "adxRibbonGroupHome");
      this.adxRibbonGroupHome.Controls.Add(this.adxRibbonHomeButtonStore);
      this.adxRibbonGroupHome.Id = "adxRibbonGroup_e0e88dccc9264f78b3e33b9dd7ef89ae";
      this.adxRibbonGroupHome.ImageMso = "BuildingBlocksSaveTableOfContents";
      this.adxRibbonGroupHome.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonGroupHome.Ribbons = SupportedRibbons;
      //
      // adxRibbonHomeButtonStore
      //
      resources.ApplyResources(this.adxRibbonHomeButtonStore, "adxRibbonHomeButtonStore");
      this.adxRibbonHomeButtonStore.Controls.Add(this.adxRibbonMenuStoreFormatHome);
      this.adxRibbonHomeButtonStore.Id = "adxRibbonSplitButton_022ba9ca92064799afcd178323b4b1d3";
      this.adxRibbonHomeButtonStore.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonHomeButtonStore.Ribbons = SupportedRibbons;
      this.adxRibbonHomeButtonStore.Size = ADXRibbonXControlSize.Large;
      this.adxRibbonHomeButtonStore.OnClick += new ADXRibbonOnAction_EventHandler(this.adxRibbonButtonArchive_OnClick);
      //
      // adxRibbonMenuStoreFormatHome
      //
      resources.ApplyResources(this.adxRibbonMenuStoreFormatHome, "adxRibbonMenuStoreFormatHome");
      this.adxRibbonMenuStoreFormatHome.Controls.Add(this.adxRibbonHomeButtonArchiveAlt);
      this.adxRibbonMenuStoreFormatHome.Id = "adxRibbonMenu_a8fb9dd7da4a4bb8a88409a3b2e3e32b";
      this.adxRibbonMenuStoreFormatHome.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonMenuStoreFormatHome.Ribbons = SupportedRibbons;
      //
      // adxRibbonHomeButtonArchiveAlt
      //
      resources.ApplyResources(this.adxRibbonHomeButtonArchiveAlt, "adxRibbonHomeButtonArchiveAlt");
      this.adxRibbonHomeButtonArchiveAlt.Id = "adxRibbonButton_cef9a77f32b8473bbf4c309a58199b35";
      this.adxRibbonHomeButtonArchiveAlt.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonHomeButtonArchiveAlt.Ribbons = SupportedRibbons;
      this.adxRibbonHomeButtonArchiveAlt.OnClick += new ADXRibbonOnAction_EventHandler(this.adxRibbonButtonArchive_OnClick);
      //
      // adxRibbonButton1
      //
      this.adxRibbonButton1.Id = "adxRibbonButton_9f41695a87b24478b93c0be79fccf2e7";
      this.adxRibbonButton1.ImageMso = "BuildingBlocksSaveTableOfContents";
      this.adxRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonButton1.Ribbons = SupportedRibbons;
      this.adxRibbonButton1.Size = ADXRibbonXControlSize.Large;
      //
      // adxRibbonButton2
      //
      this.adxRibbonButton2.Id = "adxRibbonButton_9f41695a87b24478b93c0be79fccf2e7";
      this.adxRibbonButton2.ImageMso = "BuildingBlocksSaveTableOfContents";
      this.adxRibbonButton2.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonButton2.Ribbons = SupportedRibbons;
      this.adxRibbonButton2.Size = ADXRibbonXControlSize.Large;
      //
      // AddinModule
      //
      resources.ApplyResources(this, "$this");
      this.RegisterForAllUsers = true;
      this.SupportedApps = ADXOfficeHostApp.ohaExcel | ADXOfficeHostApp.ohaWord | ADXOfficeHostApp.ohaPowerPoint
          | ADXOfficeHostApp.ohaVisio | ADXOfficeHostApp.ohaPublisher | ADXOfficeHostApp.ohaInfoPath;
      this.AddinInitialize += new ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
      this.AddinBeginShutdown += new ADXEvents_EventHandler(this.AddinModule_AddinBeginShutdown);
      this.OnRibbonBeforeCreate += new ADXRibbonBeforeCreate_EventHandler(this.AddinModule_OnRibbonBeforeCreate);
    }
  }
}
