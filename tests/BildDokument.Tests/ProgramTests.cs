/*
 * Checks that settings survive a Globals Save and Load, that LogController passes messages and
 * progress to its listeners, and that the fixture's start creates the work folders and finds the
 * default templates.
 */
using System.IO;
using System.Linq;
using BildDokument.Controllers;
using BildDokument.DataTypes;
using BildDokument.Helpers;
using Xunit;

namespace BildDokument.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void SettingsSavedByGlobalsAreLoadedAgainWithTheDefaultImageSources()
        {
            string data = ProgramFixture.Start(new OrderSettings { ProfileName = "Order" });
            var settings = Globals.Instance.Settings;
            // After loading, the image sources sorted by priority must come out in this default
            // order.
            Assert.Equal(new[] { FolderItemType.ProfileImageFolder, FolderItemType.VismaArtnrDocument, FolderItemType.DefaultImageFolder, FolderItemType.VismaArticleDocument },
                settings.ImagePriority.OrderBy(i => i.Priority).Select(i => i.Type).ToArray());

            settings.DefaultMaxWidth = 90;
            settings.EmailHostname = "127.0.0.1:2525";
            // Removes one image source. After the reload, the test still expects
            // VismaArticleDocument to be the last entry.
            settings.ImagePriority.RemoveAt(3);
            settings.Templates.Add(new PriceListJobSettings { ProfileName = "Prislista", ClosingArticleMode = ArticleFlagMode.CheckValue });
            Globals.Instance.Save();
            Globals.Instance.Load();

            settings = Globals.Instance.Settings;
            Assert.Equal(90, settings.DefaultMaxWidth);
            Assert.Equal("127.0.0.1:2525", settings.EmailHostname);
            Assert.Equal(FolderItemType.VismaArticleDocument, settings.ImagePriority.Last().Type);
            Assert.Equal(ArticleFlagMode.CheckValue, settings.Templates.OfType<PriceListJobSettings>().Single().ClosingArticleMode);
            // The original OrderSettings must keep its first place and its concrete type through
            // the round trip.
            Assert.IsType<OrderSettings>(settings.Templates[0]);
        }

        [Fact]
        public void LogControllersMessagesAndProgressReachTheirListeners()
        {
            string heard = null;
            int begun = 0;
            // These handlers stay subscribed on the singleton after the test ends.
            LogController.Instance.OnNewMessage += m => heard = m;
            LogController.Instance.OnProgressEventBegin += n => begun = n;
            LogController.Instance.ItemError("Utskriften misslyckades");
            LogController.Instance.ProgressEventBegin(7);
            // EndsWith allows the logged message to carry a prefix in front of the given text.
            Assert.EndsWith("Utskriften misslyckades", heard);
            Assert.Equal(heard, LogController.Instance.Messages.Last());
            Assert.Equal(7, begun);
        }

        [Fact]
        public void FilesystemHelperMakesTheWorkFoldersAndFindsTheDefaultTemplates()
        {
            string data = ProgramFixture.Start();
            // ProgramFixture.Start has already set the work folder and built the profile folder
            // structure, so ImageCache should exist.
            Assert.True(Directory.Exists(Path.Combine(data, "ImageCache")));
            Assert.Equal(Path.Combine(data, "Pdf"), FilesystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Pdf));
            Assert.True(File.Exists(FilesystemHelper.GetDefaultTemplateFilename(TemplateFilesHelper.TemplateFiles.BookingTemplate)));
        }
    }
}
