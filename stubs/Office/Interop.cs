// Stand-in for Microsoft.Office.Interop.Excel/PowerPoint/Visio/Publisher/InfoPath and Microsoft.Office.Core
// (the members AddinModule calls), and for Excel, PowerPoint and Visio over a document file.
using OfficeHost;

namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType
    {
        xlTypePDF
    }

    public interface _Application
    {
        Workbook ActiveWorkbook { get; }
    }

    public class Application : _Application
    {
        public Application(string documentPath)
        {
            ActiveWorkbook = new Workbook(documentPath);
        }

        public Workbook ActiveWorkbook { get; }
    }

    public class Workbook : OfficeDocument
    {
        public Workbook(string path) : base(path, ".xlsx")
        {
        }

        public bool Saved => IsSaved;

        /// <summary>
        /// IncludeDocProperties and OpenAfterPublish are ignored. Excel opens the published file
        /// when OpenAfterPublish is true, but this stub never does.
        /// </summary>
        public void ExportAsFixedFormat(string Filename, XlFixedFormatType Type, bool IncludeDocProperties, bool OpenAfterPublish)
        {
            WritePdf(Filename);
        }
    }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    using Microsoft.Office.Core;

    public enum PpFixedFormatType
    {
        ppFixedFormatTypePDF
    }

    public interface _Application
    {
        Presentation ActivePresentation { get; }
    }

    public class Application : _Application
    {
        public Application(string documentPath)
        {
            ActivePresentation = new Presentation(documentPath);
        }

        public Presentation ActivePresentation { get; }
    }

    public class Presentation : OfficeDocument
    {
        public Presentation(string path) : base(path, ".pptx")
        {
        }

        public MsoTriState Saved => IsSaved ? MsoTriState.msoTrue : MsoTriState.msoFalse;

        public void ExportAsFixedFormat(string Path, PpFixedFormatType FixedFormatType, bool IncludeDocProperties)
        {
            WritePdf(Path);
        }
    }
}

namespace Microsoft.Office.Interop.Visio
{
    public enum VisFixedFormatTypes
    {
        visFixedFormatPDF
    }

    public interface IVApplication
    {
        Document ActiveDocument { get; }
    }

    public class Application : IVApplication
    {
        public Application(string documentPath)
        {
            ActiveDocument = new Document(documentPath);
        }

        public Document ActiveDocument { get; }
    }

    public class Document : OfficeDocument
    {
        public Document(string path) : base(path, ".vsdx")
        {
        }

        public bool Saved => IsSaved;

        public void ExportAsFixedFormat(string OutputFileName, VisFixedFormatTypes FixedFormat, bool IncludeDocumentProperties)
        {
            WritePdf(OutputFileName);
        }
    }
}

namespace Microsoft.Office.Interop.Publisher
{
    public interface _Application
    {
    }
}

namespace Microsoft.Office.Interop.InfoPath
{
    public interface _Application3
    {
    }
}
