// Stand-in for an Office application's document: a document file held in memory. A path that does not
// exist is a new, never-saved document. The members AddinModule calls by reflection sit on the subclasses.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace OfficeHost
{
    public abstract class OfficeDocument
    {
        private readonly string extension;

        protected OfficeDocument(string path, string extension)
        {
            this.extension = extension;
            FullName = path;
            IsSaved = File.Exists(path);
            Content = IsSaved ? File.ReadAllBytes(path) : new byte[0];
        }

        public string FullName { get; private set; }

        public string Name => Path.GetFileName(FullName);

        public bool IsSaved { get; private set; }

        public bool IsClosed { get; private set; }

        protected byte[] Content { get; }

        // The user changed the document.
        public void MarkChanged()
        {
            IsSaved = false;
        }

        public void Save()
        {
            File.WriteAllBytes(FullName, Content);
            IsSaved = true;
        }

        public void SaveAs(string FileName)
        {
            FullName = Path.HasExtension(FileName) ? FileName : FileName + extension;
            Save();
        }

        public void Close()
        {
            IsClosed = true;
        }

        // Writes a one-page PDF naming the document.
        protected void WritePdf(string path)
        {
            var text = $"BT /F1 24 Tf 72 750 Td ({Regex.Replace(Name, @"[\\()]", @"\$0")}) Tj ET";
            var objects = new[]
            {
                "<</Type/Catalog/Pages 2 0 R>>",
                "<</Type/Pages/Kids[3 0 R]/Count 1>>",
                "<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]/Contents 4 0 R/Resources<</Font<</F1 5 0 R>>>>>>",
                $"<</Length {text.Length}>>stream\n{text}\nendstream",
                "<</Type/Font/Subtype/Type1/BaseFont/Helvetica>>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var index = 0; index < objects.Length; index++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{index + 1} 0 obj\n{objects[index]}\nendobj\n");
            }
            var crossReference = pdf.Length;
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            offsets.ForEach(offset => pdf.Append($"{offset:D10} 00000 n \n"));
            pdf.Append($"trailer<</Size {objects.Length + 1}/Root 1 0 R>>\nstartxref\n{crossReference}\n%%EOF\n");
            // ASCII: one byte per character (others become '?'), so the offsets hold.
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
        }
    }
}
