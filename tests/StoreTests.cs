/*
 * Tests storing the active Word document or Excel workbook from the store buttons into the default
 * web basket folder of the hosted DocuWare replacement, logging in through the settings dialog
 * answered by SaveSettings. Word documents are built as minimal .docx zips in DataFolder. Results
 * are read back from the single document folder in the basket and its document.json. The
 * "OfficeConnect *" files in the user's Personal folder are listed at construction, and any new
 * ones are deleted on Dispose. One test finds the WebInfusion.exe child process through /proc and
 * kills it to end the store dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using Newtonsoft.Json.Linq;
using Telmevio.Common;
using OfficeConnect;
using OfficeConnect.Settings;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

/// <summary>
/// Storing the active document (the store buttons) into a web basket of the DocuWare server
/// replacement hosted here, logged in through the settings dialog.
/// </summary>
public class StoreTests : HostedServerTests
{
    private static readonly string Personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
    private readonly string _inbox;
    /// <summary>
    /// Listed once per test, since xUnit builds a new instance for each one.
    /// </summary>
    private readonly string[] _personalFiles = Directory.GetFiles(Personal, "OfficeConnect *");

    public StoreTests()
    {
        // The default basket's folder; each stored document gets its own subfolder there.
        _inbox = Path.Combine(DataFolder, "b0000000-0000-0000-0000-000000000001");
    }

    public override void Dispose()
    {
        base.Dispose();
        // Except leaves every file that existed before the test.
        foreach (var file in Directory.GetFiles(Personal, "OfficeConnect *").Except(_personalFiles))
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void ASavedWordDocumentArrivesInTheBasketWithItsNameAndBytes()
    {
        var path = Document("Offer.docx", "Offer text");
        using (var host = new AddinHost(new Word.Application(path)))
        {
            // The login that storing starts opens the settings dialog, which SaveSettings fills.
            Store(host, StoreFormat.Native, AddinHost.SaveSettings());

            // Single requires exactly one stored document.
            var stored = Directory.GetDirectories(_inbox).Single();
            Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(Path.Combine(stored, "Offer.docx")));
            // The title is the file name including its extension.
            Assert.Equal("Offer.docx", (string)JObject.Parse(File.ReadAllText(Path.Combine(stored, "document.json")))["Title"]);
        }
    }

    [Fact]
    public void ANewWorkbookStoredAsPdfWithoutACopyArrivesAsPdfAndItsTemporaryFileIsGone()
    {
        using (var host = new AddinHost(new Excel.Application(Path.Combine(DataFolder, "Book1"))))
        {
            // With no copy kept, the Personal listing must equal the one taken at construction, so
            // no "OfficeConnect *" file is left behind there.
            new ApplicationSettings { SaveCopyInMyDocuments = false };

            Store(host, StoreFormat.Pdf, AddinHost.SaveSettings());

            var file = Directory.GetFiles(Directory.GetDirectories(_inbox).Single(), "OfficeConnect *.pdf").Single();
            // A PDF file begins with the "%PDF" header.
            Assert.StartsWith("%PDF", File.ReadAllText(file));
            Assert.Equal(_personalFiles, Directory.GetFiles(Personal, "OfficeConnect *"));
        }
    }

    [Fact]
    public void AChangedDocumentIsStoredUnsavedWhenAutoSaveIsNeverAndClosedWhenCloseAfterStoreIsAlways()
    {
        var path = Document("Offer.docx", "Offer text");
        var application = new Word.Application(path);
        using (var host = new AddinHost(application))
        {
            new ApplicationSettings { AutoSaveDocument = PromptBehavior.Never, CloseDocumentAfterStore = PromptBehavior.Always };
            application.ActiveDocument.MarkChanged();

            Store(host, StoreFormat.Native, AddinHost.SaveSettings());

            // IsSaved false shows the change was not saved before storing, while the single folder
            // shows the store still took place.
            Assert.False(application.ActiveDocument.IsSaved);
            Assert.True(application.ActiveDocument.IsClosed);
            Assert.Single(Directory.GetDirectories(_inbox));
        }
    }

    [Fact]
    public void MappedWordBookmarksArriveAsIndexValuesAndAMissingBookmarkIsSkipped()
    {
        // Two bookmarks, Company and Subject; the &amp; entity reads back as a plain &.
        var path = Document("Contract.docx", "<w:bookmarkStart w:id=\"1\" w:name=\"Company\"/><w:r><w:t>Müller &amp; Co</w:t></w:r><w:bookmarkEnd w:id=\"1\"/>"
            + "<w:bookmarkStart w:id=\"2\" w:name=\"Subject\"/><w:r><w:t>Lease</w:t></w:r><w:bookmarkEnd w:id=\"2\"/>");
        using (var host = new AddinHost(new Word.Application(path)))
        {
            // The mapping holds FIELD=Bookmark pairs split at ";", and the space after one
            // semicolon is tolerated; CONTRACT_DATE points at a bookmark named Date that the
            // document lacks, so no field comes from it.
            new ApplicationSettings { IndexFieldBookmarkMapping = "COMPANY=Company; SUBJECT=Subject;CONTRACT_DATE=Date" };

            Store(host, StoreFormat.Native, AddinHost.SaveSettings());

            var fields = JObject.Parse(File.ReadAllText(Path.Combine(Directory.GetDirectories(_inbox).Single(), "document.json")))["Fields"];
            Assert.Equal(new[] { "COMPANY=Müller & Co", "SUBJECT=Lease" }, fields.Select(field => $"{field["FieldName"]}={field["Item"]}"));
        }
    }

    [Fact]
    public void AStoreDialogThatDoesNotCompleteLeavesTheBasketWithoutTheDocument()
    {
        var path = Document("Offer.docx", "Offer text");
        using (var host = new AddinHost(new Word.Application(path)))
        {
            host.Click("adxRibbonButtonLogin", AddinHost.SaveSettings());
            // Choosing a cabinet entry instead of index 0 makes storing open the store dialog.
            host.Control<ADXRibbonDropDown>("adxRibbonDropDownFileCabinets").SelectedItemIndex = 2;
            string arguments = null;
            var storedMeanwhile = false;
            // The store dialog only ends when closed: end the WebInfusion.exe this process started, once it runs.
            var closer = new Thread(() =>
            {
                // Polls up to 300 times, 100 ms apart (about 30 s, matching the Join below), and
                // stops once the arguments are found.
                for (var wait = 0; wait < 300 && arguments == null; wait++)
                {
                    Thread.Sleep(100);
                    // The fourth field of /proc/<pid>/stat is the parent process id, so this
                    // matches children of the test process; a process that ends meanwhile reads as
                    // "" and never matches.
                    foreach (var process in Process.GetProcesses().Where(process => ReadProcessFile(process.Id, "stat").Split(' ').ElementAtOrDefault(3) == Process.GetCurrentProcess().Id.ToString()))
                    {
                        arguments = ReadProcessFile(process.Id, "cmdline");
                        // Checks that the basket already holds the document while the dialog is
                        // running.
                        storedMeanwhile = Directory.GetDirectories(_inbox).Length == 1;
                        process.Kill();
                    }
                }
            });
            closer.Start();

            Store(host, StoreFormat.Native);

            Assert.True(closer.Join(30000));
            Assert.True(storedMeanwhile);
            // Once the dialog ends without completing, the document is gone from the basket again.
            Assert.Empty(Directory.GetDirectories(_inbox));
            var words = arguments.Split(' ');
            // The URL is the Base64 argument that follows the executable path.
            var url = words[Array.FindIndex(words, word => word.EndsWith("WebInfusion.exe")) + 1].FromBase64();
            // Only the prefix is compared, since the login token at the end changes with each
            // logon; the source basket appears with a "b_" prefix.
            Assert.StartsWith("http://127.0.0.1:5081/DocuWare/Platform/WebClient/Demo/Integration?type=StoreDialog&fileCabinet=c0000000-0000-0000-0000-000000000002&storeDialog=d0000000-0000-0000-0000-000000000002&sourceCabinet=b_b0000000-0000-0000-0000-000000000001&loginToken=", url);
        }
    }

    private static string ReadProcessFile(int processId, string name)
    {
        try
        {
            // cmdline separates arguments with NUL characters, which become spaces here; a process
            // that has ended meanwhile raises IOException and gives "".
            return File.ReadAllText($"/proc/{processId}/{name}").Replace('\0', ' ');
        }
        catch (IOException)
        {
            return "";
        }
    }

    /// <summary>
    /// Clicks the store button of that format; the forms shown go to the handlers, later ones are cancelled.
    /// </summary>
    private static void Store(AddinHost host, StoreFormat format, params Action<Form>[] handlers)
    {
        // Raised first so that each store button's Tag2 holds its format; Single then picks the
        // button whose Tag2 is the format name, e.g. "Pdf".
        host.Module.RaiseRibbonBeforeCreate("Microsoft.Word.Document");
        var button = new[] { "adxRibbonButtonArchive", "adxRibbonButtonArchiveAlt" }.Select(host.Control<ADXRibbonCustomControl>).Single(control => (string)control.Tag2 == format.ToString());
        AddinHost.WithDialogs(() => button.Click(), handlers);
    }

    /// <summary>
    /// A saved .docx whose word/document.xml body holds the given WordprocessingML.
    /// </summary>
    private string Document(string name, string body)
    {
        var path = Path.Combine(DataFolder, name);
        // Disposal runs inner first, so the writer flushes the entry before the archive writes its
        // directory.
        using (var archive = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
        using (var writer = new StreamWriter(archive.CreateEntry("word/document.xml").Open()))
        {
            writer.Write($"<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body><w:p>{body}</w:p></w:body></w:document>");
        }
        return path;
    }
}
