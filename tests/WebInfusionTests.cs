/*
 * Tests StoreViewDialog and StoreViewDocument from the WebInfusion executable, referenced through
 * the WebInfusionExe extern alias. Show's result is checked for a page that completes with or
 * without first reporting a store. EnhanceDocument is checked merging preset fields, passed
 * through the command-line form of a document, into the page's document JSON, and returning null
 * when there are no presets.
 */
extern alias WebInfusionExe;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using WebInfusionUtils;
using WebInfusionExe::OfficeConnect;
using WebInfusionExe::OfficeConnect.Common;
using Xunit;

public class WebInfusionTests
{
    [Theory]
    [InlineData(true, ResultType.Completed)]
    [InlineData(false, ResultType.Canceled)]
    public void ShowReportsWhatThePageDid(bool stored, ResultType expected)
    {
        // Closing saves the window place in the user settings and showing creates the browser
        // data folder: both are put back.
        using (new UserSettingsFiles())
        using (var dialog = new StoreViewDialog(7))
        {
            // Stands in for the page's calls: a store result with sourceDocId 7, the number the
            // dialog was built with, and then the completion.
            dialog.Shown += (sender, e) =>
            {
                if (stored)
                {
                    dialog.StoreCompleted(JObject.Parse("{storeResult:{sourceDocId:7},resultDocumentInfo:{docId:12}}"));
                }
                dialog.Completed();
            };
            // Completed alone yields Canceled; after StoreCompleted it yields Completed.
            Assert.Equal(expected, dialog.Show("http://127.0.0.1:5080/DocuWare/Platform/WebClient/"));
        }
    }

    [Fact]
    public void EnhanceDocumentMergesPresetFieldsPassedOnTheCommandLine()
    {
        var argument = StoreViewDocument.SerializeDocument(new StoreViewDocument
        {
            Fields = new Dictionary<string, StoreViewField>
            {
                { "COMPANY", new StoreViewField { FieldName = "COMPANY", Item = "Demo Test", OverrideValue = true } },
                { "SUBJECT", new StoreViewField { FieldName = "SUBJECT", Item = "Ignored", ReadOnly = true } },
                { "DATE", new StoreViewField { FieldName = "DATE", Item = "4/13/1982", ItemElementName = ItemChoiceType.Date } },
                { "EMPTY", new StoreViewField { FieldName = "EMPTY" } },
            },
        });
        // Without whitespace or double quotes, the serialized document can travel as a single
        // command-line word.
        Assert.DoesNotContain(argument, character => char.IsWhiteSpace(character) || character == '"');

        using (var dialog = new StoreViewDialog(7) { Document = StoreViewDocument.DeserializeDocument(argument) })
        {
            // COMPANY's OverrideValue replaces "Old" and clears IsNull, while SUBJECT keeps the
            // page's "Kept" but becomes ReadOnly. DATE, absent from the page, is appended with its
            // Date type, and EMPTY, which has no Item, is left out.
            var page = "{document:{Fields:[{FieldName:'COMPANY',Item:'Old',IsNull:true,ReadOnly:false},{FieldName:'SUBJECT',Item:'Kept',IsNull:false,ReadOnly:false}]}}";
            var expected = "{Fields:[{FieldName:'COMPANY',Item:'Demo Test',IsNull:false,ReadOnly:false},{FieldName:'SUBJECT',Item:'Kept',IsNull:false,ReadOnly:true},"
                + "{FieldName:'DATE',FieldLabel:null,Item:'4/13/1982',ItemElementName:'Date',IsNull:false,ReadOnly:false}]}";
            // Both sides are parsed and printed again, so only the JSON structure is compared, not
            // the quoting or spacing.
            Assert.Equal(JToken.Parse(expected).ToString(), JToken.Parse((string)dialog.EnhanceDocument(page)).ToString());
        }
    }

    [Fact]
    public void EnhanceDocumentWithoutPresetFieldsGivesNull()
    {
        using (var dialog = new StoreViewDialog(7) { Document = new StoreViewDocument { Fields = new Dictionary<string, StoreViewField>() } })
        {
            // An empty preset dictionary gives null instead of a changed document.
            Assert.Null(dialog.EnhanceDocument("{document:{Fields:[]}}"));
        }
    }
}
