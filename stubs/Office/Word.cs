// Stand-in for Microsoft.Office.Interop.Word (the members AddinModule calls) and for Word over a
// document file; the document's bookmarks are read from the .docx's word/document.xml.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml.Linq;
using OfficeHost;

namespace Microsoft.Office.Interop.Word
{
    public enum WdExportFormat
    {
        wdExportFormatPDF
    }

    public interface _Application
    {
        Document ActiveDocument { get; }
    }

    public class Application : _Application
    {
        public Application(string documentPath)
        {
            ActiveDocument = new Document(documentPath);
        }

        public Document ActiveDocument { get; }
    }

    public class Document : OfficeDocument
    {
        public Document(string path) : base(path, ".docx")
        {
        }

        public bool Saved => IsSaved;

        public Bookmarks Bookmarks => new Bookmarks(Content);

        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool IncludeDocProps)
        {
            WritePdf(OutputFileName);
        }
    }

    public class Bookmarks
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        // Each bookmark's text is the text of the w:t runs between its w:bookmarkStart and w:bookmarkEnd.
        internal Bookmarks(byte[] documentContent)
        {
            if (documentContent.Length == 0)
            {
                return;
            }
            XNamespace wordprocessing = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            var openBookmarks = new Dictionary<string, string>();
            using (var archive = new ZipArchive(new MemoryStream(documentContent)))
            using (var stream = archive.GetEntry("word/document.xml").Open())
            {
                foreach (var element in XDocument.Load(stream).Descendants())
                {
                    var id = (string)element.Attribute(wordprocessing + "id");
                    if (element.Name == wordprocessing + "bookmarkStart")
                    {
                        openBookmarks[id] = (string)element.Attribute(wordprocessing + "name");
                        texts[openBookmarks[id]] = "";
                    }
                    else if (element.Name == wordprocessing + "bookmarkEnd")
                    {
                        openBookmarks.Remove(id);
                    }
                    else if (element.Name == wordprocessing + "t")
                    {
                        // Only w:t text is collected. A bookmark that spans paragraphs therefore
                        // reads without the paragraph marks that Word puts into Range.Text.
                        foreach (var name in openBookmarks.Values)
                        {
                            texts[name] += element.Value;
                        }
                    }
                }
            }
        }

        public bool Exists(string Name)
        {
            return texts.ContainsKey(Name);
        }

        public Bookmark get_Item(ref object Index)
        {
            return new Bookmark(texts[(string)Index]);
        }
    }

    public class Bookmark
    {
        internal Bookmark(string text)
        {
            Range = new Range(text);
        }

        public Range Range { get; }
    }

    public class Range
    {
        internal Range(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }
}
