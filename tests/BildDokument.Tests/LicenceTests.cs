using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using BELNOLIO.License;
using BELNOLIO.License.net.belnolio.external;
using Xunit;

namespace BildDokument.Tests
{
    /// <summary>
    /// Starts the refusing licence server stand-in (stubs/licence-server.py) on the port that
    /// licenseservers.txt beside the program names, unless one already listens there.
    /// </summary>
    public sealed class LicenceServer : IDisposable
    {
        /// <summary>
        /// Stays null when another server was already listening, so Dispose leaves that process
        /// alone.
        /// </summary>
        private readonly Process server;

        public LicenceServer()
        {
            // The licence looks for licenseservers.txt beside the entry assembly, which a test
            // domain lacks: running this test assembly as a program makes it the entry, and its
            // folder holds the program's licenseservers.txt.
            if (Assembly.GetEntryAssembly() == null)
            {
                // Running the assembly calls the empty Main below, and afterwards this assembly is
                // the entry assembly.
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(LicenceServer).Assembly.Location);
            }
            if (Listening())
            {
                return;
            }
            // The port passed to the script is the same one that Listening probes.
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(DemoCompany.Root, "stubs", "licence-server.py") + "\" 8731") { UseShellExecute = false });
            // Polls up to 50 times at 100 ms, about 5 seconds in all. The constructor carries on
            // even if the server never answers.
            for (int i = 0; i < 50 && !Listening(); i++)
            {
                Thread.Sleep(100);
            }
        }

        private static bool Listening()
        {
            try
            {
                // A successful connect means something is listening, and using closes the probe
                // connection at once.
                using (new TcpClient("127.0.0.1", 8731)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Exists only so that ExecuteAssembly has an entry point to run.
        /// </summary>
        public static void Main()
        {
        }

        public void Dispose()
        {
            if (server != null && !server.HasExited) server.Kill();
        }
    }

    public class LicenceTests : IClassFixture<LicenceServer>
    {
        /// <summary>
        /// The app fields are filled in the same way for every licence, so one stored by one
        /// instance can be read back by another.
        /// </summary>
        private static BELNOLIOLicence NewLicence(string file = null)
        {
            var licence = new BELNOLIOLicence(file ?? Path.Combine(DemoCompany.Copy(), "License.xml"));
            licence.App.appname = "BildDokument";
            licence.App.users = "1";
            licence.App.version = "1.0";
            return licence;
        }

        [Fact]
        public void ValidateIsRefusedWithoutALicenceFileAndWithATamperedOne()
        {
            Assert.False(NewLicence().Validate());

            string file = Path.Combine(DemoCompany.Copy(), "License.xml");
            // Stores local data whose checksum does not match. Validate must refuse it, but the
            // stored organisation number is still read back.
            NewLicence(file).StoreLocalData(new TValidationResponse
            {
                auth = new TAuth { orgnr = "5566778899", ftgname = "Demo AB" },
                app = new TApp { appname = "BildDokument", users = "1", version = "1.0" },
                checksum = "0123456789abcdef",
                tstamp = DateTime.Now
            });
            var tampered = NewLicence(file);
            Assert.False(tampered.Validate());
            Assert.Equal("5566778899", tampered.Auth.orgnr);
        }

        [Fact]
        public void RegistrationFailsWithTheServersRefusal()
        {
            var licence = NewLicence();
            licence.Auth.orgnr = licence.Regdata.orgnr = "5566778899";
            licence.Auth.ftgname = licence.Regdata.companyname = "Demo AB";
            var ex = Assert.Throws<Exception>(() => licence.RegisterSoftware(false));
            Assert.Contains("Registreringen nekades", ex.Message);
        }

        [Fact]
        public void ALocalLicenceExpiresAfterThirtyDaysAndADemoAlways()
        {
            var licence = NewLicence();
            // No response counts as expired. A timestamp 29 days old is still valid, 31 days old
            // has expired, and a demo licence has expired even when it is brand new.
            Assert.True(licence.TimeExpired(null));
            Assert.False(licence.TimeExpired(new TValidationResponse { tstamp = DateTime.Now.AddDays(-29) }));
            Assert.True(licence.TimeExpired(new TValidationResponse { tstamp = DateTime.Now.AddDays(-31) }));
            Assert.True(licence.TimeExpired(new TValidationResponse { tstamp = DateTime.Now, asdemo = 1 }));
        }
    }
}
