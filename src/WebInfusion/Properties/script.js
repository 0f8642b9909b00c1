// Run in the store page once WebClient is ready; ___docid___ is the web basket document to store.
(function (storeViewDialog) {
    WebClient.storeDocument(___docid___, {
        // Preset fields are merged by the host; null means the page keeps its document.
        enhanceDocument: async function (document) {
            var enhanced = await storeViewDialog.EnhanceDocument(JSON.stringify({ document: document }));
            return enhanced === null ? document : JSON.parse(enhanced);
        },
        // result: { storeResult: { sourceDocId }, resultDocumentInfo: { docId } }
        storeCompleted: function (result) {
            storeViewDialog.StoreCompleted(result);
        },
        closed: function () {
            storeViewDialog.Completed();
        }
    });
})(chrome.webview.hostObjects.StoreViewDialog);
