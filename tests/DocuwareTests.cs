/*
 * Calls PlatformServicesProxy directly against the DocuWare replacement that HostedServerTests
 * serves at ServerUrl, with its files under DataFolder. The tests check what a logon lists and
 * that a wrong password is refused. They also check that a stored document sits as its file plus
 * document.json in a basket/document-id folder until removed, and that a login token is given only
 * while logged on.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Telmevio.Docuware;
using Telmevio.Docuware.PlatformServices;
using Xunit;

/// <summary>
/// PlatformServicesProxy against the DocuWare server replacement hosted here with its shipped organization.
/// </summary>
public class DocuwareTests : HostedServerTests
{
    /// <summary>
    /// Guid of the basket the server marks as default; both storing and removal address it.
    /// </summary>
    private static readonly Guid Inbox = new Guid("b0000000-0000-0000-0000-000000000001");
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with its own logged-out
    /// proxy.
    /// </summary>
    private readonly PlatformServicesProxy _proxy = new PlatformServicesProxy { DocuwareServer = ServerUrl, UserName = "user", Password = "secret", Organization = "Demo" };

    [Fact]
    public void LogonListsTheSeededBasketsCabinetsDialogsAndFields()
    {
        _proxy.Login();

        var baskets = _proxy.GetWebBaskets(false);
        Assert.Equal(new[] { "Scans", "Inbox" }, baskets.Select(basket => basket.Name));
        Assert.Equal(Inbox, baskets.Single(basket => basket.IsDefault).Guid);
        var cabinets = _proxy.GetFileCabinets(false);
        Assert.Equal(new[] { "Invoices", "Contracts" }, cabinets.Select(cabinet => cabinet.Name));
        // cabinets[1] is Contracts by the order asserted above; Single requires exactly one store
        // dialog.
        var dialog = _proxy.GetDialogs(cabinets[1].Guid, DialogType.StoreDialog, false).Single();
        Assert.Equal("Store contract", dialog.Name);
        var fields = _proxy.GetDialogFields(cabinets[1].Guid, dialog.Guid);
        // Joining name and type gives one comparison that checks names, types and order together.
        Assert.Equal(new[] { "COMPANY:Text", "SUBJECT:Text", "CONTRACT_DATE:Date" }, fields.Select(field => $"{field.DatabaseName}:{field.OriginalFieldType}"));
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        _proxy.Password = "wrong";

        var refusal = Assert.ThrowsAny<Exception>(() => _proxy.Login());

        Assert.StartsWith("401 Unauthorized: Logon failed", refusal.Message);
        // Logout after a refused logon must not throw.
        _proxy.Logout();
    }

    [Fact]
    public void StoredDocumentLiesInTheDataFolderUntilRemoved()
    {
        // The umlaut and the space check that the file name survives storage unchanged.
        var file = Path.Combine(DataFolder, "Offer Müller.docx");
        File.WriteAllText(file, "content");
        var document = new Document { Files = { file }, OriginalFilename = "Offer Müller" };
        document.MetadataList.Add(new Metadata { FieldName = "COMPANY", FieldValue = "Müller & Co" });
        document.MetadataList.Add(new Metadata { FieldName = "SUBJECT", FieldValue = "Offer" });
        _proxy.Login();

        var id = _proxy.WebBasketStoreDocument(Inbox, document);

        var folder = Path.Combine(DataFolder, Inbox.ToString(), id.ToString());
        Assert.Equal("content", File.ReadAllText(Path.Combine(folder, "Offer Müller.docx")));
        var fields = JObject.Parse(File.ReadAllText(Path.Combine(folder, "document.json")))["Fields"];
        // Each Fields entry keeps FieldName and its value under Item, with the & passed through as
        // is.
        Assert.Equal(new[] { "COMPANY=Müller & Co", "SUBJECT=Offer" }, fields.Select(field => $"{field["FieldName"]}={field["Item"]}"));
        // Removal needs only the document id and the basket guid, which is passed as
        // FileCabinetGuid.
        _proxy.RemoveWebBasketDocument(new Document { DocumentId = id, FileCabinetGuid = Inbox });
        Assert.False(Directory.Exists(folder));
    }

    [Fact]
    public void LoginTokenOnlyAfterLogon()
    {
        // The token request fails with 401 both before Login and after Logout.
        Assert.Contains("401", Assert.ThrowsAny<Exception>(() => _proxy.GetLoginToken(true)).Message);

        _proxy.Login();

        Assert.NotEmpty(_proxy.GetLoginToken(true));
        _proxy.Logout();
        Assert.Contains("401", Assert.ThrowsAny<Exception>(() => _proxy.GetLoginToken(true)).Message);
    }
}
