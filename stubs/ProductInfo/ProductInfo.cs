// Stand-in for the product-info interop assembly, which can't be had: it reports the installed
// product's version from the environment variable PRODUCT_VERSION, or "" when that is unset.
using System;

namespace Interop.LANVARIAProductInfo
{
    public class ProductInfo
    {
        /// <summary>
        /// Version of the installed product
        /// </summary>
        public string ProductVersion
        {
            get { return Environment.GetEnvironmentVariable("PRODUCT_VERSION") ?? ""; }
        }
    }
}
