/*
 * Unit tests for two Core string helpers: number formatting that ignores the thread culture, and
 * accent removal used for matching. The assembly attribute turns off parallel runs for every test
 * class, since tests change the thread culture and share static state such as
 * FirebaseAnalytics.Events and Core.SettingsService.
 */
using System.Globalization;
using System.Threading;
using MountainsWeather.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MountainsWeather.Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void ToDoubleStringKeepsOneDecimalWithADotAndDropsATrailingZero()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Polish culture uses a comma as the decimal separator. So a dot in the results
                // proves the helper does not follow the culture: 2.54 gives "2.5", and "4,0" gives
                // "4".
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
                Assert.Equal("3", 3.0.ToDoubleString());
                Assert.Equal("2.5", 2.54.ToDoubleString());
                Assert.Equal("4", "4,0".ToDoubleString());
                Assert.Equal("7.5", "7,5".ToDoubleString());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void RemoveSpecialCharsLetsAccentedAndPlainSpellingsMeet()
        {
            // "Ł" becomes "L" and the result is upper case, so a lower-case plain spelling and an
            // accented one give the same text.
            Assert.Equal("LOMNICA", "Łomnica".RemoveSpecialChars());
            Assert.Equal("lomnica".RemoveSpecialChars(), "Łomnica".RemoveSpecialChars());
            Assert.Contains("strbske".RemoveSpecialChars(), "Štrbské Pleso 1".RemoveSpecialChars());
            Assert.Contains("ŠTRBSKÉ".RemoveSpecialChars(), "Strbske Pleso".RemoveSpecialChars());
        }
    }
}
