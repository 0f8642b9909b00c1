namespace WebInfusionUtils
{
    /// <summary>
    /// A preset index field for the store dialog.
    /// </summary>
    public class StoreViewField
    {
        public string FieldName { get; set; }
        public string FieldLabel { get; set; }
        public string Item { get; set; }
        public ItemChoiceType ItemElementName { get; set; }
        public bool IsNull { get; set; }
        public bool ReadOnly { get; set; }
        public bool OverrideValue { get; set; }

        /// <summary>
        /// The field type name the store page expects, such as "String".
        /// </summary>
        public string GetItemType()
        {
            return ItemElementName.ToString();
        }
    }
}
