/*
 * Checks that the script bundle from ResourceTrasform is minified JavaScript containing
 * OnlyNumbers.
 */
using System.Web.Optimization;
using Xunit;

namespace Rensatix.Framework.Tests
{
    public class ResourceTrasformTests
    {
        [Fact]
        public void El_bundle_sirve_OnlyNumbers_minificado()
        {
            BundleResponse response = new ResourceTrasform().GetBundleScriptsResources().GenerateBundleResponse(new BundleContext());

            Assert.Equal("text/javascript", response.ContentType);
            Assert.Contains("function OnlyNumbers(", response.Content);
            // No '//' and no newline means minification stripped the comments and line breaks.
            Assert.DoesNotContain("//", response.Content);
            Assert.DoesNotContain("\n", response.Content);
        }
    }
}
