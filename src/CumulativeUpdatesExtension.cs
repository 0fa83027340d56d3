/*
 * Answers installer checks: whether the installed product's version or the current setup type is
 * in a pipe-separated allowed list, what a boolean text gives, and environment expansion of a
 * property value. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;

namespace Installer.Extension
{
    public class CumulativeUpdatesExtension
    {
        /// <summary>
        /// Checks if current version is available in a list of versions
        /// </summary>
        /// <param name="versionsAllowed">List of versions separated by | </param>
        public bool CheckForAllowedVersions(string versionsAllowed)
        {
            string[] strAllowedVersions = versionsAllowed.Split('|');
            // The query is lazy, so an entry Version.Parse rejects, such as "5" or an empty piece
            // from "5.1||6.0", throws only when Contains runs below.
            IEnumerable<Version> allowedProductVersions = from v in strAllowedVersions
                                                          select Version.Parse(v);

            Interop.LANVARIAProductInfo.ProductInfo pi = new Interop.LANVARIAProductInfo.ProductInfo();
            String strProdVer = pi.ProductVersion;
            // A bare integer such as "7" becomes "7.0" so TryParse accepts it; "7.2" is left as
            // is.
            strProdVer = Regex.Replace(strProdVer, @"^(\d+)$", "$1.0", RegexOptions.Singleline);

            Version curProductVersion;
            if (Version.TryParse(strProdVer, out curProductVersion) == false)
            {
                throw new InvalidDataException(string.Format("Could not parse product info version '{0}'",
                    strProdVer));
            }
            // Version equality compares every component, so "7.0" does not match an allowed
            // "7.0.0".
            return allowedProductVersions.Contains(curProductVersion);
        }

        /// <summary>
        /// Cheks if current setup type is available in allowed list
        /// </summary>
        /// <param name="setupTypesAllowed">List of setup types separated by |</param>
        public bool CheckForAllowedSetupTypes(string setupTypesAllowed, string currentSetupType)
        {
            string[] setupTypesChecks = setupTypesAllowed.Split('|');
            bool allowedSetup = false;
            foreach (var setupType in setupTypesChecks)
            {
                // Matching ignores case and stops at the first hit; an empty list yields one empty
                // entry.
                allowedSetup = setupType.Equals(currentSetupType, StringComparison.OrdinalIgnoreCase);
                if (allowedSetup) break;
            }
            return allowedSetup;
        }


        public bool ExtensionFailIfValueIsFalse(string value)
        {
            bool bval;
            // Text that is not "true" or "false" leaves bval false, so "yes" gives false here and
            // true in the method below.
            bool.TryParse(value, out bval);
            return bval;
        }

        public bool ExtensionFailIfValueIsTrue(string value)
        {
            bool bval;
            bool.TryParse(value, out bval);
            return !bval;
        }

        public string ExtensionSetStringPropertyValue(string inValue)
        {
            // Unknown %NAME% tokens stay unchanged in the result.
            return Environment.ExpandEnvironmentVariables(inValue);
        }

    }
}
