/*
 * Text and icon name shown for a store button.
 */
namespace OfficeConnect
{
    internal class StoreButtonInfo 
    {
        public string Caption { get; set; }

        public string Description { get; set; }

        public string ImageMso { get; set; }
    }
}
