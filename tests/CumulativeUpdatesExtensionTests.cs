/*
 * Xunit tests call CumulativeUpdatesExtension's public checks directly. The version tests pass the
 * installed version through the process-wide PRODUCT_VERSION variable, which ProductInfo reads on
 * every access, so each test sets it right before its call.
 */
using System;
using System.IO;
using Installer.Extension;
using Xunit;

namespace Installer.Extension.Tests
{
    /// <summary>
    /// One class, so tests that set environment variables never run in parallel
    /// </summary>
    public class CumulativeUpdatesExtensionTests
    {
        private readonly CumulativeUpdatesExtension extension = new CumulativeUpdatesExtension();

        /// <summary>
        /// The last row expects installed "5" to match allowed "5.0", so matching is not plain
        /// string equality.
        /// </summary>
        [Theory]
        [InlineData("5.2", "5.0|5.2", true)]
        [InlineData("5.2", "5.0|5.1", false)]
        [InlineData("5", "4.0|5.0", true)]
        public void CheckForAllowedVersions(string installed, string allowed, bool expected)
        {
            Environment.SetEnvironmentVariable("PRODUCT_VERSION", installed);
            Assert.Equal(expected, extension.CheckForAllowedVersions(allowed));
        }

        /// <summary>
        /// Setting the variable to null removes it, so the version reads as empty; both that and
        /// non-numeric text must raise InvalidDataException.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("five")]
        public void CheckForAllowedVersionsThrowsOnBadInstalledVersion(string installed)
        {
            Environment.SetEnvironmentVariable("PRODUCT_VERSION", installed);
            Assert.Throws<InvalidDataException>(() => extension.CheckForAllowedVersions("5.0"));
        }

        /// <summary>
        /// The first row expects setup-type matching to ignore case.
        /// </summary>
        [Theory]
        [InlineData("Full|Custom", "custom", true)]
        [InlineData("Full|Custom", "Typical", false)]
        public void CheckForAllowedSetupTypes(string allowed, string current, bool expected)
        {
            Assert.Equal(expected, extension.CheckForAllowedSetupTypes(allowed, current));
        }

        /// <summary>
        /// In these rows the two methods always return opposite results.
        /// </summary>
        [Theory]
        [InlineData("True", true, false)]
        [InlineData("false", false, true)]
        [InlineData("maybe", false, true)]
        public void ExtensionFailIfValue(string value, bool ifFalse, bool ifTrue)
        {
            Assert.Equal(ifFalse, extension.ExtensionFailIfValueIsFalse(value));
            Assert.Equal(ifTrue, extension.ExtensionFailIfValueIsTrue(value));
        }

        [Fact]
        public void ExtensionSetStringPropertyValue()
        {
            // %NAME% references expand from the environment, so the variable is set before the
            // call.
            Environment.SetEnvironmentVariable("EXTENSION_TEST_DIR", "/opt/app");
            Assert.Equal("/opt/app/bin", extension.ExtensionSetStringPropertyValue("%EXTENSION_TEST_DIR%/bin"));
        }
    }
}
