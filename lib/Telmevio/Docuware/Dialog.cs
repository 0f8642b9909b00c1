using System;

namespace Telmevio.Docuware
{
    /// <summary>
    /// A dialog of a file cabinet, e.g. a store dialog.
    /// </summary>
    public class Dialog
    {
        public Guid Guid { get; set; }

        public string Name { get; set; }
    }
}
