using System.Collections.Generic;
using Newtonsoft.Json;
using Telmevio.Common;

namespace WebInfusionUtils
{
    /// <summary>
    /// The preset index fields handed from the add-in to WebInfusion.exe.
    /// </summary>
    public class StoreViewDocument
    {
        public int DocId { get; set; }
        public Dictionary<string, StoreViewField> Fields { get; set; }

        /// <summary>
        /// Base64 of the JSON, so the text passes as one command-line argument.
        /// </summary>
        public static string SerializeDocument(StoreViewDocument document)
        {
            return JsonConvert.SerializeObject(document).ToBase64();
        }

        public static StoreViewDocument DeserializeDocument(string text)
        {
            return JsonConvert.DeserializeObject<StoreViewDocument>(text.FromBase64());
        }
    }
}
