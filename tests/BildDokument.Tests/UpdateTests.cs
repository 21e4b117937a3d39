/*
 * Publishes a fake release in a fresh temp folder and points an UpdateController at it through a
 * file URI, then checks the version comparison, fetching into a work folder, and the case with no
 * source. The last test sets the client's URL in application settings, downloads it, then points
 * the setting at a closed local port so that launching must fail with a reported error.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BELNOLIO.Helpers;
using BildDokument.Controllers;
using Xunit;

namespace BildDokument.Tests
{
    /// <summary>
    /// The update check and download against a published folder given by its file address, and the
    /// remote-assistance client's download from its setting.
    /// </summary>
    public class UpdateTests
    {
        /// <summary>
        /// Each call creates a new folder named by a GUID, so no two tests share published files.
        /// </summary>
        private static string Folder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BildDokumentTest", Guid.NewGuid().ToString("N"))).FullName;
        }

        private static UpdateController Publish(string version)
        {
            string source = Folder();
            // The release sits in a subfolder named after the application id, under the root that
            // becomes the controller's Source.
            string folder = Directory.CreateDirectory(Path.Combine(source, Defs.AppID)).FullName;
            // version.txt holds the version on its first line and the installer's file name on the
            // next.
            File.WriteAllText(Path.Combine(folder, "version.txt"), version + "\r\nSetup.exe\r\n");
            File.WriteAllText(Path.Combine(folder, "Setup.exe"), "installer");
            return new UpdateController { Source = new Uri(source).AbsoluteUri };
        }

        [Fact]
        public void ANewerVersionIsFoundAndItsInstallerFetchedIntoTheWorkFolder()
        {
            var updates = Publish("99.1");
            Assert.True(updates.SearchForUpdate(Defs.AppID, AssemblyInfo.ExeName));
            Assert.Equal("99.1", updates.FoundVersion);
            // The search only records the version, and FoundFiles stays empty until FetchUpdate
            // copies the installer into the work folder.
            Assert.Empty(updates.FoundFiles);

            string dir = updates.GetWorkFolder(Defs.AppID, true);
            updates.FetchUpdate(Defs.AppID, dir);
            Assert.Equal(Path.Combine(dir, "Setup.exe"), updates.FoundFiles.Single());
            Assert.Equal("installer", File.ReadAllText(updates.FoundFiles[0]));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheSameOrAnOlderVersionIsNoUpdate(bool older)
        {
            // An equal version is treated like an older one, so neither counts as an update.
            Assert.False(Publish(older ? "0.9" : AssemblyInfo.Version).SearchForUpdate(Defs.AppID, AssemblyInfo.ExeName));
        }

        [Fact]
        public void WithoutAnUpdateSourceNothingIsLookedFor()
        {
            Assert.False(new UpdateController().SearchForUpdate(Defs.AppID, AssemblyInfo.ExeName));
        }

        [Fact]
        public void TheRemoteAssistanceClientIsDownloadedFromItsSettingAndAFailedDownloadReported()
        {
            string client = Path.Combine(Folder(), "Client.exe");
            File.WriteAllText(client, "client");
            Properties.Settings.Default["RemoteAssistanceUrl"] = new Uri(client).AbsoluteUri;
            string work = Folder();
            Assert.Equal("client", File.ReadAllText(RemoteAssistanceHelper.Download(work)));
            Assert.Equal(Path.Combine(work, "Client.exe"), Directory.GetFiles(work).Single());

            // Binding to port 0 lets the system pick a free port, and stopping the listener leaves
            // nothing listening there, so the HTTP download is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closed = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Properties.Settings.Default["RemoteAssistanceUrl"] = $"http://127.0.0.1:{closed}/Client.exe";
            var ex = Assert.Throws<Exception>(() => RemoteAssistanceHelper.LaunchRemoteAssistanceApp());
            // The failure comes out as a plain Exception whose message begins with the name of the
            // download method.
            Assert.StartsWith("TeamViewerController.Download()", ex.Message);
        }
    }
}
