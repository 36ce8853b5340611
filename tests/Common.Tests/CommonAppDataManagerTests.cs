/*
 * Pins the behaviour of ParseCommonAppData and of the two template helpers. Installer names split
 * on underscores into title, app id, source and an optional Google id. Passing true as the second
 * argument selects the store-only form, with title and source only. The URL templates fill their
 * placeholders regardless of case. The last test fixes how null data, empty templates and null
 * templates are handled.
 */
using Common.Managers;
using Common.Objects;
using Xunit;

namespace Common.Tests
{
    public class CommonAppDataManagerTests
    {
        [Fact]
        public void ParsesInstallerNameWithDownloadNumber()
        {
            // The " (2)" before ".exe" does not leak into any part, and the fourth part becomes
            // the Google id.
            var data = CommonAppDataManager.ParseCommonAppData("Puzzle_com.example.puzzle_partner_42 (2).exe");

            Assert.Equal("Puzzle", data.GameTitle);
            Assert.Equal("com.example.puzzle", data.AppId);
            Assert.Equal("partner", data.Source);
            Assert.Equal("42", data.GoogleAnalyticsId);
            Assert.False(data.IsCalrelioOnly);
        }

        [Fact]
        public void ParsesStoreOnlyName()
        {
            // With true, the name has only title and source, while the app id and Google id come
            // back as empty strings rather than null.
            var data = CommonAppDataManager.ParseCommonAppData("Store_partner.exe", true);

            Assert.Equal("Store", data.GameTitle);
            Assert.Equal("partner", data.Source);
            Assert.Equal(string.Empty, data.AppId);
            Assert.Equal(string.Empty, data.GoogleAnalyticsId);
            Assert.True(data.IsCalrelioOnly);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("Puzzle.exe")]
        public void NameThatFitsNoTemplateGivesNull(string fileName)
        {
            // Null, empty and underscore-free names all give null instead of throwing.
            Assert.Null(CommonAppDataManager.ParseCommonAppData(fileName));
        }

        [Fact]
        public void FillsUrlTemplatesInAnyCase()
        {
            var data = CommonAppDataManager.ParseCommonAppData("Puzzle_com.example.puzzle_partner.exe");

            // "{appid}" and "{SOURCE}" are filled although their case differs from the property
            // names.
            Assert.Equal("http://s/com.example.puzzle/partner",
                data.ParseTemplateUrl("http://s/{appid}/{SOURCE}"));
            // The image width and height arguments, 64 and 32, replace "{imgwidth}" and
            // "{ImgHeight}".
            Assert.Equal("http://s/com.example.puzzle/64x32.png",
                data.ParseTemplateImageUrl("http://s/{AppID}/{imgwidth}x{ImgHeight}.png", 64, 32));
        }

        [Fact]
        public void StoreOnlyModePutsTitleInAppIdButHasNoImageUrl()
        {
            var data = CommonAppDataManager.ParseCommonAppData("Store_partner.exe", true);

            // In store-only mode "{AppId}" takes the title "Store", even though AppId itself is
            // empty, and no image URL is produced.
            Assert.Equal("http://s/Store/partner", data.ParseTemplateUrl("http://s/{AppId}/{Source}"));
            Assert.Equal(string.Empty, data.ParseTemplateImageUrl("http://s/{AppId}.png", 1, 1));
        }

        [Fact]
        public void TemplatesWithoutDataOrUrl()
        {
            CommonAppData none = null;
            var data = new CommonAppData { AppId = "id", Source = "s" };

            // Null data leaves the template text unchanged for ParseTemplateUrl, but for
            // ParseTemplateImageUrl it gives an empty string.
            Assert.Equal("http://s/{AppId}", none.ParseTemplateUrl("http://s/{AppId}"));
            Assert.Equal(string.Empty, data.ParseTemplateUrl(""));
            Assert.Equal(string.Empty, none.ParseTemplateImageUrl("http://s/{AppId}", 1, 1));
            Assert.Equal(string.Empty, data.ParseTemplateImageUrl(null, 1, 1));
        }
    }
}
