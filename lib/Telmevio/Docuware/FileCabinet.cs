using System;

namespace Telmevio.Docuware
{
    /// <summary>
    /// A file cabinet or, when IsBasket, a web basket.
    /// </summary>
    public class FileCabinet
    {
        public Guid Guid { get; set; }

        public string Name { get; set; }

        public bool IsBasket { get; set; }

        public bool IsDefault { get; set; }
    }
}
