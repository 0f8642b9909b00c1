using System.Collections.Generic;

namespace Telmevio.Docuware
{
    /// <summary>
    /// The index values of a document.
    /// </summary>
    public class MetadataCollection : List<Metadata>
    {
    }
}
