using System;
using System.Collections.Generic;

namespace Telmevio.Docuware
{
    /// <summary>
    /// A document to store in DocuWare (its files and index values) or one stored there (DocumentId in FileCabinetGuid).
    /// </summary>
    public class Document
    {
        public List<string> Files { get; set; } = new List<string>();

        public string OriginalFilename { get; set; }

        public MetadataCollection MetadataList { get; set; } = new MetadataCollection();

        public int DocumentId { get; set; }

        public Guid FileCabinetGuid { get; set; }
    }
}
