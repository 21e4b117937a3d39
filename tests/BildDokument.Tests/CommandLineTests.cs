/*
 * Checks four start-up paths of the program: command-line parsing, a second start passing its
 * command line to a running instance over a named pipe, adding and removing a menu entry in
 * DynamicMenu.xml, and setting up a data folder. The pipe test and the menu test change static
 * state: PipeServer, ApplicationCommandLines.CommandQueue and onNewCommand, and
 * AdkUtils.CommonFiles. The pipe test resets its state in a finally block, while the menu test
 * resets CommonFiles only after its last assertion. This is why the assembly turns off parallel
 * test runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using BELNOLIO.Adk;
using BildDokument.Controllers;
using BildDokument.DataTypes;
using BildDokument.Helpers;
using BildDokument.Utils.Pipes;
using Xunit;

namespace BildDokument.Tests
{
    public class CommandLineTests
    {
        private static ApplicationCommandLines Parse(params string[] args)
        {
            return ApplicationCommandLines.Parse(new[] { "BildDokument.exe" }.Concat(args).ToArray());
        }

        [Fact]
        public void ParseReadsEachSwitchWithItsOptionalValue()
        {
            // A switch takes the next argument as its value unless that argument is another
            // switch, so "/preview", "/nogui" and "/shutdown" stay flags.
            var cmd = Parse("/action", "printnamed", "/template", "Offert", "/id", "1001", "/pdf", "offert.pdf", "/print", "Skrivare 2", "/email", "kund@example.test", "/preview", "/nogui", "/shutdown");
            Assert.Equal("Offert", cmd.TemplateName);
            Assert.Equal("1001", cmd.DocumentNumber);
            Assert.True(cmd.Pdf && cmd.Print && cmd.Email && cmd.Preview && cmd.DisableGui && cmd.Shutdown);
            Assert.Equal("offert.pdf", cmd.PdfFilename);
            Assert.Equal("Skrivare 2", cmd.PrinterName);
            Assert.Equal("kund@example.test", cmd.EmailRecipient);

            cmd = Parse("/pdf", "/print", "/email");
            Assert.True(cmd.Pdf && cmd.Print && cmd.Email);
            // Concatenating null strings also gives "", so this passes whether the missing values
            // are null or empty.
            Assert.Equal("", cmd.PdfFilename + cmd.PrinterName + cmd.EmailRecipient);

            // Callers must check for null when nothing follows the program name.
            Assert.Null(ApplicationCommandLines.Parse(new[] { "BildDokument.exe" }));

            // Spaces around " /pdf " do not stop its value "fil.pdf" from being read, and the
            // mixed-case "/Template" is still recognised.
            cmd = Parse(" /pdf ", "fil.pdf", "/PRINT", "/Template", "Order", "/install");
            Assert.True(cmd.Pdf && cmd.Install && !cmd.Print);
            Assert.Equal("fil.pdf", cmd.PdfFilename);
            Assert.Equal("Order", cmd.TemplateName);
            // CommandLineParams compares by value: two parses of the same arguments are equal, and
            // one extra switch makes them unequal.
            var plain = BELNOLIO.Application.CommandLineParams.Parse(new[] { "BildDokument.exe", "/id", "1" });
            Assert.Equal(plain, BELNOLIO.Application.CommandLineParams.Parse(new[] { "BildDokument.exe", "/id", "1" }));
            Assert.NotEqual(plain, BELNOLIO.Application.CommandLineParams.Parse(new[] { "BildDokument.exe", "/id", "1", "/shutdown" }));
        }

        [Fact]
        public void ASecondStartHandsItsCommandLineToTheRunningProgramAndEnds()
        {
            // The pipe is named after the user: a user name of its own gives the test a pipe of its own.
            string user = "Test" + Guid.NewGuid().ToString("N");
            var announced = new ManualResetEventSlim();
            ApplicationCommandLines.CommandQueue.Clear();
            ApplicationCommandLines.onNewCommand = announced.Set;
            // The name must be set before StartPipe so the server listens where the second start
            // will look.
            PipeServer.PipeName = "BildDokument" + user;
            PipeServer.StartNewPipes = true;
            PipeServer.StartPipe();
            var start = new ProcessStartInfo("mono", "BildDokument.exe /action printnamed /template Offert /id 1 /pdf offert.pdf")
            {
                UseShellExecute = false,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            };
            // The second start works out the pipe name from USER, so this value must match the
            // user part of PipeName.
            start.EnvironmentVariables["USER"] = user;
            using (var second = Process.Start(start))
            {
                try
                {
                    // Wait returns false after 60 seconds without a command, which fails the test
                    // rather than hanging.
                    Assert.True(announced.Wait(TimeSpan.FromSeconds(60)));
                    var cmd = ApplicationCommandLines.CommandQueue.Single();
                    Assert.Equal("Offert", cmd.TemplateName);
                    Assert.Equal("1", cmd.DocumentNumber);
                    Assert.Equal("offert.pdf", cmd.PdfFilename);
                    // After handing over its command line, the second start is expected to exit by
                    // itself.
                    Assert.True(second.WaitForExit(60000));
                }
                finally
                {
                    // Cleanup runs even when an assertion fails, so a stuck second start, the pipe
                    // thread and the static callback don't leak into later tests.
                    if (!second.HasExited)
                        second.Kill();
                    PipeServer.KillPipeThread();
                    ApplicationCommandLines.onNewCommand = null;
                    ApplicationCommandLines.CommandQueue.Clear();
                }
            }
        }

        [Fact]
        public void InstallAddsAMenuEntryOnceAndRemovesIt()
        {
            AdkUtils.CommonFiles = DemoCompany.Copy("Common");
            string file = Path.Combine(AdkUtils.CommonFiles, "DynamicMenu.xml");
            File.Delete(file); // the copy may bring along the menu that a real /install wrote
            // Installing the same key twice must still leave exactly one MenuItem, as Single()
            // checks.
            for (int i = 0; i < 2; i++)
                AdkUtils.InstallVismaIntegrationKey("BildDokument", "BildDokument", "/prog/BildDokument.exe", "/action printnamed /template Offert", "Offert - Offert", null, "Offert - Offert");
            var item = XDocument.Load(file).Descendants("MenuItem").Single();
            Assert.Equal("/action printnamed /template Offert", (string)item.Attribute("Parameters"));
            Assert.Equal("BildDokument", (string)item.Parent.Attribute("App"));

            // The trailing true removes the entry, and no Menu element may remain afterwards.
            AdkUtils.InstallVismaIntegrationKey("BildDokument", "BildDokument", "", "", "", null, "Offert - Offert", true);
            Assert.Empty(XDocument.Load(file).Descendants("Menu"));
            AdkUtils.CommonFiles = null;
        }

        [Fact]
        public void SetupPreparesAnEmptyDataFolder()
        {
            string data = Path.Combine(DemoCompany.Copy("Common"), "Ny");
            Properties.Settings.Default["DataPath"] = data;
            SetupController.Setup();
            Assert.True(Directory.Exists(Path.Combine(data, "Pdf")));
            // The settings file must hold exactly one StdAppSettings, with templates of seven
            // distinct types, one of them an OfferSettings named "Offert".
            var settings = StdAppSettings.DeserializeFromXML(Path.Combine(data, Defs.SettingsFilename)).Single();
            Assert.Contains(settings.Templates, t => t is OfferSettings && t.ProfileName == "Offert");
            Assert.Equal(7, settings.Templates.Select(t => t.GetType()).Distinct().Count());
        }
    }
}
