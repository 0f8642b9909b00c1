namespace Telmevio.Docuware
{
    /// <summary>
    /// The value of one index field, named by its database name.
    /// </summary>
    public class Metadata
    {
        public string FieldName { get; set; }

        public string FieldValue { get; set; }
    }
}
