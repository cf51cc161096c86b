/*
 * Checks that the startup message and images load from embedded resources and that the shipped
 * settings give the en-US culture.
 */
using DorbeVex.Common;
using Xunit;

namespace Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void StartupMessageIsReadFromTheEmbeddedResource()
        {
            Assert.Contains("dbConfig.mdb", Resources.MB_DBMissing);
        }

        [Fact]
        public void ShippedConfigNamesImagesThatLoad()
        {
            Assert.Equal("en-US", Settings.Application.GetCulture().Name);
            Assert.NotNull(ImageResource.WizardBackground);
            Assert.NotNull(ImageResource.AppIcon);
        }
    }
}
