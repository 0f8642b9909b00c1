/*
 * Pairs a store format with the name shown for it.
 */
namespace OfficeConnect
{
    internal class StoreFormatInfo
    {
        public StoreFormat StoreFormat { get; set; }

        public string DisplayName { get; set; }

        public StoreFormatInfo(StoreFormat storeFormat, string displayName)
        {
            this.StoreFormat = storeFormat;
            this.DisplayName = displayName;
        }

        public override string ToString()
        {
            // A null display name shows as empty text rather than null.
            return DisplayName ?? string.Empty;
        }
    }
}
