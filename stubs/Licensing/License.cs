// Stand-in for Telmevio.Licensing, the maker's licence check and its licence service, which
// cannot be reached here. It always refuses: no key, setting or start makes a product licensed.
namespace Telmevio.Licensing
{
    public class License
    {
        public License(int productId)
        {
            ProductId = productId;
        }

        public int ProductId { get; }

        /// <summary>
        /// The licence service refuses every key, so registering changes nothing.
        /// </summary>
        public void Register(string licenseKey)
        {
        }

        public bool IsLicensed(string feature)
        {
            return false;
        }
    }
}
