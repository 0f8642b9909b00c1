namespace Telmevio.Docuware
{
    /// <summary>
    /// An index field of a dialog: its database name and DocuWare field type (e.g. "Text", "Date").
    /// </summary>
    public class DialogField
    {
        public string DatabaseName { get; set; }

        public string OriginalFieldType { get; set; }
    }
}
