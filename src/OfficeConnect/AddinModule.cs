using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using Telmevio.Common;
using Telmevio.Docuware;
using Telmevio.Docuware.PlatformServices;
using Telmevio.Licensing;
using DocuWare.WebIntegration;
using log4net;
using log4net.Config;
using Excel = Microsoft.Office.Interop.Excel;
using InfoPath = Microsoft.Office.Interop.InfoPath;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Publisher = Microsoft.Office.Interop.Publisher;
using Visio = Microsoft.Office.Interop.Visio;
using Word = Microsoft.Office.Interop.Word;
using WebInfusionUtils;
using OfficeConnect.Settings;
using OfficeConnect.Common;
using System.IO;
using System.Diagnostics;

namespace OfficeConnect
{
  // Important note!
  // To keep your Ad-in model updated after editing at design time it is necessary to use the specific Ad-in Express commands.
  // That is:
  // - If you delete a component use the "Delete" option from the shortcut menu in the IDE (do not use the DELETE key)
  // - If you rename a component change the value of the "(Name)" field in the Properties window only (do not edit the name directly in the source code)
  //
  // Hope it helps you keep the Ad-in project building fine
  // -----------------------------

  [GuidAttribute("5349A2F5-8B49-4E88-949D-0F18E5518D2E"), ProgIdAttribute("OfficeConnect.AddinModule")]
  public partial class AddinModule : ADXAddinModule
  {
    internal static ApplicationSettings _appSettings;

    // Use the log4net library for debugging. This API supports output to multiple media: files, database tables, etc
    public static readonly ILog Log = LogManager.GetLogger("MainLogger");

    public static Telmevio.Licensing.License License = new Telmevio.Licensing.License(2412);

    PlatformServicesProxy _dms = new PlatformServicesProxy();

    public AddinModule()
    {
      // This call is required by the Windows Forms Designer.
      System.Windows.Forms.Application.EnableVisualStyles();

      InitializeComponent();
      InitializeConfigurationSystem();
    }

    #region Add-in Express automatic code

    // Required by Add-in Express - do not modify
    // the methods within this region

    public override System.ComponentModel.IContainer GetContainer()
    {
      if (components == null)
        components = new System.ComponentModel.Container();
      return components;
    }

    [ComRegisterFunctionAttribute]
    public static void AddinRegister(System.Type t)
    {
      ADXAddinModule.ADXRegister(t);
    }

    [ComUnregisterFunctionAttribute]
    public static void AddinUnregister(System.Type t)
    {
      ADXAddinModule.ADXUnregister(t);
    }

    public override void UninstallControls()
    {
      base.UninstallControls();
    }

    #endregion

    public static AddinModule CurrentInstance
    {
      get
      {
        return AddinExpress.MSO.ADXAddinModule.CurrentInstance as AddinModule;
      }
    }
    public Excel._Application ExcelApp
    {
      get
      {
        return this.HostApplication as Excel._Application;
      }
    }
    public Word._Application WordApp
    {
      get
      {
        return this.HostApplication as Word._Application;
      }
    }
    public PowerPoint._Application PowerPointApp
    {
      get
      {
        return this.HostApplication as PowerPoint._Application;
      }
    }
    public Visio.IVApplication VisioApp
    {
      get
      {
        return this.HostApplication as Visio.IVApplication;
      }
    }
    public Publisher._Application PublisherApp
    {
      get
      {
        return this.HostApplication as Publisher._Application;
      }
    }
    public InfoPath._Application3 InfoPathApp
    {
      get
      {
        return this.HostApplication as InfoPath._Application3;
      }
    }
    private void AddinModule_AddinInitialize(object sender, EventArgs e)
    {
      ThreadContext.Properties["HostName"] = HostName;
      XmlConfigurator.Configure();
      Log.Info("OfficeConnect - " + Assembly.GetExecutingAssembly().GetName().Version?.ToString());
      Log.Info("Host Name: " + HostName);
      Log.Info("Host Version: " + HostVersion);

      var configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoaming);
      Log.Debug(configuration.FilePath);
      Log.Debug("Configuration File: " + System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);


      // Try to ping the update server. If the ping is not successful, proceed without updates.
      try
      {
        using (var ping = new Ping())
        {
          var pingResult = ping.Send("updates.vendor.example");
          if (pingResult?.Status == IPStatus.Success)
          {
            CheckForUpdates();
          }
        }
      }
      // Catch any exceptions and proceed without updates - used when not connected to the Internet...
      catch { }

      // Check Licensing
      Log.Debug("Product license key configured: " + !String.IsNullOrEmpty(_appSettings.LicenseKey));
      if (!String.IsNullOrEmpty(_appSettings.LicenseKey))
      {
        Log.Debug("Trying to register license key.");
        License.Register(_appSettings.LicenseKey);
      }

      if (!IsLicensed())
      {
        Log.Warn("Product is not licensed. Features will be deactivated.");
        this.adxRibbonDropDownWebbaskets.Enabled = false;
        this.adxRibbonDropDownFileCabinets.Enabled = false;
        this.adxRibbonButtonArchive.Enabled = false;
        this.adxRibbonButtonLogin.Enabled = false;
        this.adxRibbonButtonSettings.Enabled = false;
        this.adxRibbonHomeButtonStore.Enabled = false;

        ShowAboutDialog(true);

        return;
      }

      // Set the main tab control's caption to UPPERCASE for Office 2013
      if (HostMajorVersion == 15)
      {
        adxRibbonTabMain.Caption = adxRibbonTabMain.Caption.ToUpper();
      }

      RefreshDmsSettings();
      if(_appSettings.AutoConnectOnStartup)
      {
        LoadDropDowns();
      }
    }


    private void AddinModule_AddinBeginShutdown(object sender, EventArgs e)
    {
      // Remember selected Webbasket between sessions
      var webbasket = GetSelectedBasket();
      if (!webbasket.Equals(Guid.Empty))
      {
        _appSettings.LastWebbasket = webbasket;
      }

      // Remember selected file cabinet and store dialog between sessions
      // Only when the drop-down was loaded; the first item, Store to web basket, is a choice too.
      if (adxRibbonDropDownFileCabinets.Items.Count > 0)
      {
        var (_, storeDialogGuid) = GetSelectedFileCabinetStoreDialog();
        _appSettings.LastFileCabinet = storeDialogGuid;
      }
      _appSettings.SaveLocalSettings();
    }

    private void AddinModule_OnRibbonBeforeCreate(object sender, string ribbonId)
    {
      ConfigureStoreButtons();
      this.adxRibbonGroupHome.Visible = !_appSettings.HideRibbonInHome;
    }

    private void adxRibbonButtonArchive_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      var storeFormat = StringExtensions.ToEnumValue<StoreFormat>((string)((ADXRibbonCustomControl)sender).Tag2);
      StoreCurrentDocument(storeFormat);
    }

    public void StoreCurrentDocument(StoreFormat storeFormat)
    {
      var prevCursor = System.Windows.Forms.Cursor.Current;
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
      try
      {
        // Get selected webbasket information
        var basketGuid = GetSelectedBasket();
        if (basketGuid.Equals(Guid.Empty))
        {
          LoadDropDowns();
          basketGuid = GetSelectedBasket();

          if (basketGuid.Equals(Guid.Empty))
          {
            return;
          }
        }

        // Get active document from host application
        var doc = GetActiveOfficeDocument();
        if (doc == null)
          return;

        // Check if document has been saved
        var filename = GetProp<string>(doc, "FullName");
        var docSaved = false;
        var deleteTempDoc = false;

        var saveChangesInDocument = _appSettings.SaveCopyInMyDocuments && _appSettings.ShowSaveAsDialog || storeFormat == StoreFormat.Pdf;

        if (storeFormat == StoreFormat.Pdf || !File.Exists(filename))
        {
          deleteTempDoc = !_appSettings.SaveCopyInMyDocuments;
          if (saveChangesInDocument && storeFormat == StoreFormat.Native)
          {
            // Letztes Dokument im Dokumenten-Ordner ersetzen...
            if (ExcelApp != null)
            {
              // Das SaveAs Prompt zeigen wenn es eine Excel Datei ist...
              CallMethod(doc, "SaveAs", new object[] { filename }, false);
            }
            else
            {
              CallMethod(doc, "Save", null, false);
            }
            docSaved = GetProp<bool>(doc, "Saved");
          }
          else
          {
            // Temporäre Datei im Dokumenten-Ordner speichern...
            filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), $"OfficeConnect {DateTime.Now:yyyy-MM-dd HHmmss}");
            if (storeFormat == StoreFormat.Native)
            {
              CallMethod(doc, "SaveAs", new object[] { filename }, false);
              docSaved = GetProp<bool>(doc, "Saved");
            }
            else
            {
              filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.GetFileNameWithoutExtension(filename) + ".pdf");

              var saveAsPdfParameters = this.MapParametersToSaveAsPdf(filename);
              this.CallMethod(doc, "ExportAsFixedFormat", saveAsPdfParameters);
              docSaved = true;
            }
          }
        }
        else
        {
          docSaved = GetProp<bool>(doc, "Saved");
          if (!docSaved)
          {
            var result = ShowPromptForSaveDialog();
            if (result == DialogResult.Cancel)
            {
              return;
            }
            else if (result == DialogResult.Yes)
            {
              try
              {
                CallMethod(doc, "Save", null, false);
              }
              catch
              {
                return;
              }
              docSaved = GetProp<bool>(doc, "Saved");
              if (!docSaved)
              {
                throw new InformationalException(Properties.Resources.OC_Error_DocumentNotSaved);
              }
            }
            else if (result == DialogResult.No)
            {
              docSaved = true;
            }
          }
        }

        if (!docSaved)
        {
          throw new InformationalException(Properties.Resources.OC_Error_DocumentNotSaved);
        }
        else if (storeFormat == StoreFormat.Native)
        {
          filename = GetProp<string>(doc, "FullName");
        }

        // Metadaten zuweisen
        var document = new Document()
        {
          Files = new List<string>() { filename },
          OriginalFilename = GetProp<string>(doc, "Name")
        };

        MetadataCollection metadataCollection = null;

        if (WordApp != null)
        {
          // das Word Dokument nach Metadaten als Docuware Felder durchsuchen
          if (!String.IsNullOrWhiteSpace(_appSettings.IndexFieldBookmarkMapping))
          {
            metadataCollection = GetMedataDataFromBookmarks();
          }
        }

        if (metadataCollection != null)
        {
          document.MetadataList = metadataCollection;
        }

        // Dokument in Webbasket speichern
        LoginDms();
        var docId = _dms.WebBasketStoreDocument(basketGuid, document);

        // Open Store Dialog
        var resultType = ResultType.Unknown;
        var (fileCabinetGuid, storeDialogGuid) = GetSelectedFileCabinetStoreDialog();
        if (!fileCabinetGuid.Equals(Guid.Empty))
        {
          resultType = ShowDocuwareStoreView(fileCabinetGuid, storeDialogGuid, basketGuid, docId, metadataCollection);
        }
        else
        {
          resultType = ResultType.Completed;
        }

        if (resultType == ResultType.Completed)
        {
          var closeDocumentAfterStore = _appSettings.CloseDocumentAfterStore.Value == PromptBehavior.Always ||
              _appSettings.CloseDocumentAfterStore.Value == PromptBehavior.Ask &&
              MessageBox.Show(Properties.Resources.OC_Prompt_CloseDocumentAfterStoring, Properties.Resources.OC_Prompt_Title_CloseDocumentAfterStoring,
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

          if (closeDocumentAfterStore)
          {
            CallMethod(doc, "Close", null, true);
          }

          if (deleteTempDoc)
          {
            try
            {
              File.Delete(filename);
            }
            catch (Exception ex)
            {
              // Ignore errors...
              System.Console.WriteLine(ex);
            }
          }
        }
      }
      catch (InformationalException ex)
      {
        MessageBox.Show(ex.Message, Properties.Resources.OC_Error_Title_InformationalException, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      catch (Exception ex)
      {
        var message = ex.Message;
        if (ex.InnerException != null)
          message += "\n" + ex.InnerException.Message;
        MessageBox.Show(message, Properties.Resources.OC_Error_Title_CommonException, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      finally
      {
        _dms?.Logout();
        System.Windows.Forms.Cursor.Current = prevCursor;
      }
    }

    #region Helper Methods
    void InitializeConfigurationSystem()
    {
      // Upgrade settings from previous version if needed (e.g. when running MSI installer)
      if (Properties.Settings.Default.UpgradeRequired)
      {
        Log.Debug("Upgrading settings from previous version");
        Properties.Settings.Default.Upgrade();
        Properties.Settings.Default.UpgradeRequired = false;
        Properties.Settings.Default.Save();
      }

      _appSettings = new ApplicationSettings();
    }

    private static DialogResult ShowPromptForSaveDialog()
    {
      DialogResult result;
      if (_appSettings.AutoSaveDocument.Value == PromptBehavior.Ask)
      {
        // Save Prompt anzeigen
        result = MessageBox.Show(Properties.Resources.OC_Prompt_SaveChanges, Properties.Resources.OC_Prompt_Title_SaveChanges, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
      }
      else if (_appSettings.AutoSaveDocument.Value == PromptBehavior.Always)
      {
        result = DialogResult.Yes;
      }
      else
      {
        result = DialogResult.No;
      }

      return result;
    }
    #endregion

    private void adxRibbonButtonLogin_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      LoadDropDowns();
    }

    private void adxRibbonButtonSettings_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      ShowSettingsDialog();
    }

    private void adxRibbonButtonHelp_OnClick(object sender, IRibbonControl control, bool pressed)
    {
      ShowAboutDialog();
    }

    bool ShowSettingsDialog()
    {
      using (var dialog = new SettingsDialog(_appSettings))
      {
        if (DialogResult.Cancel == dialog.ShowDialog())
          return false;

        RefreshDmsSettings();
      }

      return true;
    }

    private void ShowAboutDialog(bool showLicenseDialog = false)
    {
      using (var dialog = new AboutDialog(showLicenseDialog))
      {
        dialog.ShowDialog();
      }
    }

    private ResultType ShowDocuwareStoreView(Guid fileCabinet, Guid storeDialog, Guid basketGuid, int docId, MetadataCollection metadataCollection)
    {
      var organization = _appSettings.DocuwareOrganization;
      if (string.IsNullOrWhiteSpace(organization))
        organization = "1";

      string URLArgs = null;

      if (metadataCollection != null)
      {
        var storeViewDocument = new StoreViewDocument()
        {
          Fields = new Dictionary<string, StoreViewField>()
        };
        var docuwareFields = _dms.GetDialogFields(fileCabinet, storeDialog);
        foreach (var metadata in metadataCollection)
        {
          var docuwareField = docuwareFields.FirstOrDefault(f => f.DatabaseName.Equals(metadata.FieldName, StringComparison.InvariantCultureIgnoreCase));
          if (docuwareField != null)
          {
            ItemChoiceType choiceType = ItemChoiceType.String;
            if (docuwareField.OriginalFieldType == "Text")
            {
              choiceType = ItemChoiceType.String;
            }

            var field = new StoreViewField()
            {
              FieldName = metadata.FieldName,
              Item = metadata.FieldValue,
              OverrideValue = true,
              ItemElementName = choiceType
            };
            storeViewDocument.Fields.Add(metadata.FieldName, field);
          }
        }

        URLArgs = StoreViewDocument.SerializeDocument(storeViewDocument);
      }

      var hostInfo = new DWIntegrationInfo($"{_dms.GetPlatformUrl()}/WebClient", organization, _appSettings.IsWinAuth);
      var hostUrlParams = new DWIntegrationUrlParameters(IntegrationType.StoreDialog)
      {
        SourceCabinetId = $"b_{basketGuid.ToString()}",
        FileCabinetGuid = fileCabinet,
        StoreDialogGuid = storeDialog
      };

      if (!_appSettings.IsWinAuth)
      {
        hostUrlParams.LoginToken = _dms.GetLoginToken(true);
      }

      var hostUrl = new DWIntegrationUrl(hostInfo, hostUrlParams);
      var webInfusionDirectory = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);

      var base64 = hostUrl.Url.ToBase64();
      var args = $"{base64} {docId}";
      if (URLArgs != null)
      {
        args += " " + URLArgs;
      }
      using var proc = Process.Start(Path.Combine(webInfusionDirectory, "WebInfusion.exe"), args);
      proc.WaitForExit(int.MaxValue);

      var exitCode = proc.ExitCode;
      if (exitCode != (int)ResultType.Completed)
        try
        {
          _dms.RemoveWebBasketDocument(new Document() { DocumentId = docId, FileCabinetGuid = basketGuid });
        }
        catch { }

      return (ResultType)exitCode;
    }

    private void RefreshDmsSettings()
    {
      _dms.Logout();
      var username = _appSettings.IsWinAuth ? string.Empty : _appSettings.DocuwareUser;
      _dms.DocuwareServer = _appSettings.DocuwareServer;
      _dms.UserName = username;
      _dms.Password = _appSettings.DocuwarePassword;
      _dms.Organization = _appSettings.DocuwareOrganization;
    }

    private bool LoginDms()
    {
      if (string.IsNullOrWhiteSpace(_appSettings.DocuwareServer) || (!_appSettings.IsWinAuth && (string.IsNullOrWhiteSpace(_appSettings.DocuwareUser) || string.IsNullOrWhiteSpace(_appSettings.DocuwarePassword))))
      {
        if (!ShowSettingsDialog())
          return false;
      }

      _dms.Login();
      return true;
    }

    private void LoadDropDowns()
    {
      try
      {
        if (!LoginDms())
          return;

        // Load Webbaskets
        adxRibbonDropDownWebbaskets.Items.Clear();
        var selectedIndex = 0;
        var webBaskets = _dms.GetWebBaskets(false);
        var selectedBasketGuid = _appSettings.LastWebbasket;
        if (selectedBasketGuid.Equals(Guid.Empty))
        {
          var defaultBasket = webBaskets.FirstOrDefault(b => b.IsDefault);
          if (defaultBasket != null)
          {
            selectedBasketGuid = defaultBasket.Guid;
          }
        }

        for (int i = 0; i < _dms.GetWebBaskets(false).Count; i++)
        {
          var webBasket = webBaskets[i];
          if (selectedBasketGuid.Equals(webBasket.Guid))
          {
            selectedIndex = i;
          }
          adxRibbonDropDownWebbaskets.Items.Add(GetRibbonItem(webBasket.Guid.ToString(), webBasket.Name));
        }

        adxRibbonDropDownWebbaskets.SelectedItemIndex = selectedIndex;

        // Load File Cabinets
        adxRibbonDropDownFileCabinets.Items.Clear();
        var index = 0;
        var storeDialogIndex = 1;
        adxRibbonDropDownFileCabinets.Items.Add(GetRibbonItem(Guid.NewGuid().ToString(), Properties.Resources.OC_FileCabinetDropDown_StoreToWebbasket));
        foreach (var fileCabinet in _dms.GetFileCabinets(false))
        {
          foreach (var dialog in _dms.GetDialogs(fileCabinet.Guid, DialogType.StoreDialog, false))
          {
            if (_appSettings.LastFileCabinet.Equals(dialog.Guid))
            {
              index = storeDialogIndex;
            }
            storeDialogIndex++;
            adxRibbonDropDownFileCabinets.Items.Add(GetRibbonItem($"{fileCabinet.Guid}_{dialog.Guid}", $"{fileCabinet.Name} - {dialog.Name}"));
          }
        }

        adxRibbonDropDownFileCabinets.SelectedItemIndex = index;
      }
      catch (Exception ex)
      {
        MessageBox.Show(string.Format(Properties.Resources.OC_Error_LoadDropDowns, ex.Message), Properties.Resources.OC_Error_Title_CommonException, MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      finally
      {
        _dms.Logout();
      }
    }

    private void ConfigureStoreButtons()
    {
      var storeButtonInfos = new Dictionary<StoreFormat, StoreButtonInfo>()
      {
        [StoreFormat.Native] = new StoreButtonInfo()
        {
          Caption = Properties.Resources.OC_ButtonCaption_StoreNative,
          Description = Properties.Resources.OC_ButtonDescription_StoreNative,
          ImageMso = "BuildingBlocksSaveTableOfContents"
        },
        [StoreFormat.Pdf] = new StoreButtonInfo()
        {
          Caption = Properties.Resources.OC_ButtonCaption_StorePdf,
          Description = Properties.Resources.OC_ButtonDescription_StorePdf,
          ImageMso = "FileSaveAsPdfOrXps"
        },
      };

      StoreFormat defaultStoreFormat;
      StoreFormat alternateStoreFormat;
      try
      {
        defaultStoreFormat = _appSettings.DefaultStoreFormat;
        alternateStoreFormat = defaultStoreFormat == StoreFormat.Native ? StoreFormat.Pdf : StoreFormat.Native;
      }
      catch
      {
        defaultStoreFormat = StoreFormat.Native;
        alternateStoreFormat = StoreFormat.Pdf;
      }

      var storeButtonInfo = storeButtonInfos[defaultStoreFormat];
      adxRibbonButtonArchive.Caption = storeButtonInfo.Caption;
      adxRibbonButtonArchive.Description = storeButtonInfo.Description;
      adxRibbonButtonArchive.ImageMso = storeButtonInfo.ImageMso;
      adxRibbonButtonArchive.Tag2 = defaultStoreFormat.ToString();

      adxRibbonHomeButtonStore.Caption = storeButtonInfo.Caption;
      adxRibbonHomeButtonStore.Description = storeButtonInfo.Description;
      adxRibbonHomeButtonStore.ImageMso = storeButtonInfo.ImageMso;
      adxRibbonHomeButtonStore.Tag2 = defaultStoreFormat.ToString();

      storeButtonInfo = storeButtonInfos[alternateStoreFormat];
      adxRibbonButtonArchiveAlt.Caption = storeButtonInfo.Caption;
      adxRibbonButtonArchiveAlt.Description = storeButtonInfo.Description;
      adxRibbonButtonArchiveAlt.ImageMso = storeButtonInfo.ImageMso;
      adxRibbonButtonArchiveAlt.Tag2 = alternateStoreFormat.ToString();

      adxRibbonHomeButtonArchiveAlt.Caption = storeButtonInfo.Caption;
      adxRibbonHomeButtonArchiveAlt.Description = storeButtonInfo.Description;
      adxRibbonHomeButtonArchiveAlt.ImageMso = storeButtonInfo.ImageMso;
      adxRibbonHomeButtonArchiveAlt.Tag2 = alternateStoreFormat.ToString();

      adxRibbonButtonArchiveAlt.Enabled = !_appSettings.HideAlternateStoreFormat;
      adxRibbonHomeButtonArchiveAlt.Enabled = !_appSettings.HideAlternateStoreFormat;
    }

    private Guid GetSelectedBasket()
    {
      try
      {
        if (adxRibbonDropDownWebbaskets.SelectedItemIndex < 0)
          return Guid.Empty;

        var val = adxRibbonDropDownWebbaskets.Items[adxRibbonDropDownWebbaskets.SelectedItemIndex].AsRibbonItem.Id;

        if (string.IsNullOrEmpty(val))
          return Guid.Empty;

        return new Guid(val);
      }
      catch
      {
        return Guid.Empty;
      }
    }

    private Tuple<Guid, Guid> GetSelectedFileCabinetStoreDialog()
    {
      try
      {
        if (adxRibbonDropDownFileCabinets.SelectedItemIndex <= 0)
          return new Tuple<Guid, Guid>(Guid.Empty, Guid.Empty);

        var val = adxRibbonDropDownFileCabinets.Items[adxRibbonDropDownFileCabinets.SelectedItemIndex].AsRibbonItem.Id;

        if (string.IsNullOrEmpty(val))
          return new Tuple<Guid, Guid>(Guid.Empty, Guid.Empty);

        var ids = val.Split('_');
        return new Tuple<Guid, Guid>(new Guid(ids[0]), new Guid(ids[1]));
      }
      catch
      {
        return new Tuple<Guid, Guid>(Guid.Empty, Guid.Empty);
      }
    }

    private object GetActiveOfficeDocument()
    {
      if (WordApp != null)
        return WordApp.ActiveDocument;
      else if (ExcelApp != null)
        return ExcelApp.ActiveWorkbook;
      else if (PowerPointApp != null)
        return PowerPointApp.ActivePresentation;
      else if (VisioApp != null)
        return VisioApp.ActiveDocument;
      throw new Exception(Properties.Resources.OC_Error_UnsupportedOfficeApplication);
    }

    private object GetOfficeExportFormat(StoreFormat storeFormat)
    {
      if (storeFormat != StoreFormat.Pdf)
        return null;

      if (WordApp != null)
        return Word.WdExportFormat.wdExportFormatPDF;
      else if (ExcelApp != null)
        return Excel.XlFixedFormatType.xlTypePDF;
      else if (PowerPointApp != null)
        return PowerPoint.PpFixedFormatType.ppFixedFormatTypePDF;
      else if (VisioApp != null)
        return Visio.VisFixedFormatTypes.visFixedFormatPDF;
      throw new Exception(Properties.Resources.OC_Error_UnsupportedOfficeApplication);
    }

    /// <summary>
    /// Reads IndexFieldBookmarkMapping, index field and bookmark name pairs such as
    /// "COMPANY=Company;SUBJECT=Subject", and returns each mapped field with the text of its
    /// bookmark in the active Word document; a bookmark the document lacks is skipped.
    /// </summary>
    private MetadataCollection GetMedataDataFromBookmarks()
    {
      var metadataCollection = new MetadataCollection();
      var bookmarks = WordApp.ActiveDocument.Bookmarks;
      foreach (var mapping in ((string)_appSettings.IndexFieldBookmarkMapping).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
      {
        var fieldAndBookmark = mapping.Split('=');
        object bookmarkName = fieldAndBookmark.Last().Trim();
        if (bookmarks.Exists((string)bookmarkName))
        {
          metadataCollection.Add(new Metadata() { FieldName = fieldAndBookmark[0].Trim(), FieldValue = bookmarks.get_Item(ref bookmarkName).Range.Text });
        }
      }
      return metadataCollection;
    }

    private ADXRibbonItem GetRibbonItem(string id, string caption)
    {
      return new ADXRibbonItem() { Id = id, ImageTransparentColor = System.Drawing.Color.Transparent, Caption = caption };
    }

    private bool IsLicensed()
    {
      return License.IsLicensed(null);
    }

    private T GetProp<T>(object ad, [Localizable(false)] string name)
    {
      object value = ad.GetType().GetProperty(name).GetValue(ad, null);
      if (typeof(T) == typeof(bool) && value.GetType() == typeof(Microsoft.Office.Core.MsoTriState))
      {
        value = ((Microsoft.Office.Core.MsoTriState)value) == Microsoft.Office.Core.MsoTriState.msoTrue;
      }
      return (T)value;
    }

    private void SetProp<T>(object ad, [Localizable(false)] string name, T value)
    {
      ad.GetType().GetProperty(name).SetValue(ad, value);
    }

    private void CallMethod(object ad, [Localizable(false)] string methodName, object[] parameters = null, bool throwException = true)
    {
      try
      {
        var method = ad.GetType().GetMethod(methodName);

        var methodParameters = method.GetParameters();

        var defaultParameters = new object[methodParameters.Length];
        for (int i = 0; i < methodParameters.Length; i++)
        {
          defaultParameters[i] = methodParameters[i].DefaultValue;
        }

        if (parameters != null)
        {
          for (int i = 0; i < parameters.Length; i++)
          {
            defaultParameters[i] = parameters[i];
          }
        }

        method.Invoke(ad, defaultParameters);
      }
      catch (Exception)
      {
        if (throwException)
        {
          throw;
        }
      }
    }

    private void CallMethod(object ad, [Localizable(false)] string methodName, [Localizable(false)] Dictionary<string, object> namedParameters)
    {
      var method = ad.GetType().GetMethod(methodName);

      var methodParameters = method.GetParameters();

      var defaultParameters = new object[methodParameters.Length];
      for (int i = 0; i < methodParameters.Length; i++)
      {
        defaultParameters[i] = methodParameters[i].DefaultValue;
      }

      if (namedParameters != null)
      {
        var parameterInfos = method.GetParameters().Select(p => p.Name).ToArray();
        foreach (var kvp in namedParameters)
        {
          var parameterIndex = Array.IndexOf(parameterInfos, kvp.Key);
          defaultParameters[parameterIndex] = kvp.Value;
        }
      }

      method.Invoke(ad, defaultParameters);
    }

    private Dictionary<string, object> MapParametersToSaveAsPdf(string filename)
    {
      Dictionary<string, object> paramters = null;

      if (this.WordApp != null)
      {
        paramters = new Dictionary<string, object>()
        {
          ["OutputFileName"] = filename,
          ["ExportFormat"] = this.GetOfficeExportFormat(StoreFormat.Pdf),
          ["IncludeDocProps"] = true
        };
      }

      if (this.ExcelApp != null)
      {
        paramters = new Dictionary<string, object>()
        {
          ["Filename"] = filename,
          ["Type"] = this.GetOfficeExportFormat(StoreFormat.Pdf),
          ["IncludeDocProperties"] = true,
          ["OpenAfterPublish"] = false
        };
      }

      if (this.PowerPointApp != null)
      {
        paramters = new Dictionary<string, object>()
        {
          ["Path"] = filename,
          ["FixedFormatType"] = this.GetOfficeExportFormat(StoreFormat.Pdf),
          ["IncludeDocProperties"] = true
        };
      }

      if (this.VisioApp != null)
      {
        paramters = new Dictionary<string, object>()
        {
          ["OutputFileName"] = filename,
          ["FixedFormat"] = this.GetOfficeExportFormat(StoreFormat.Pdf),
          ["IncludeDocumentProperties"] = true
        };
      }

      if (paramters == null)
      {
        throw new Exception(Properties.Resources.OC_Error_UnsupportedOfficeApplication);
      }

      return paramters;
    }

  }
}
