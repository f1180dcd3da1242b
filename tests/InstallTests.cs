using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using NUnit.Framework;

namespace CDviewer.Tests
{
    /// <summary>
    /// The installed edition, with RefCD.info in the working folder, on a disc in the optical-drive
    /// stand-in (stubs/cdrom): the tests run as root, with LD_PRELOAD and CDROM_MOUNT set.
    /// </summary>
    [TestFixture]
    public class InstallTests
    {
        static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
        static readonly string Disc = Path.Combine(Path.GetTempPath(), "cdviewer-disc");
        static readonly string DiscData = Path.Combine(Disc, "data");
        string workingFolder;
        Form2 form;

        [TestFixtureSetUp]
        public void MakeDisc()
        {
            Assert.IsNotNull(Environment.GetEnvironmentVariable("CDROM_MOUNT"), "start the tests with the optical-drive stand-in (README)");
            // One lis.csv for all: each installed-edition Form2 watches it and restarts the program
            // once a disc with another one is inserted.
            UI.MakeData(DiscData, new[] { UI.Day1Page1, UI.Day1Page2 }, Color.LightBlue);
        }

        [SetUp]
        public void EnterTheInstalledFolder()
        {
            workingFolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.Combine(Repo, "src", "_Install");
        }

        [TearDown]
        public void EjectAndLeave()
        {
            if (form != null) { form.Dispose(); form = null; }
            Cdrom("eject");
            Environment.CurrentDirectory = workingFolder;
        }

        static void Cdrom(string arguments)
        {
            using (Process cdrom = Process.Start(Path.Combine(Repo, "stubs", "cdrom", "cdrom"), arguments)) { cdrom.WaitForExit(); }
        }

        void Show()
        {
            form.Show();
            UI.Pump(300);
        }

        [Test]
        public void DiscWithoutCoverAndHelpGetsTheDefaults()
        {
            File.Delete(Path.Combine(DiscData, UI.Head));
            File.Delete(Path.Combine(DiscData, UI.Help));
            // No disc yet: the program asks for one; it is inserted before OK is pressed.
            var prompts = UI.Messages(() => form = new Form2(), "OK", box => Cdrom("insert " + Disc));
            Assert.AreEqual(1, prompts.Count);
            StringAssert.StartsWith("青空出版社 縮刷版CD/DVDをセットしてから", prompts[0]);
            Show();
            Assert.AreEqual("表紙 01ページ", UI.Title(form));
            Assert.AreEqual(Color.White.ToArgb(), UI.Shown(form).ToArgb());
            UI.Click(form, "buttonNextPage");
            Assert.AreEqual(Color.LightBlue.ToArgb(), UI.Shown(form).ToArgb());
            UI.Click(form, "helpButton");
            Assert.AreEqual("ヘルプ 01ページ", UI.Title(form));
            Assert.AreEqual(Color.White.ToArgb(), UI.Shown(form).ToArgb());
        }

        [Test]
        public void DiscWithItsOwnCoverAndHelpKeepsThem()
        {
            UI.WritePage(DiscData, UI.Head, Color.LightBlue);
            UI.WritePage(DiscData, UI.Help, Color.LightBlue);
            Cdrom("insert " + Disc);
            Assert.IsEmpty(UI.Messages(() => form = new Form2()));
            Show();
            Assert.AreEqual("表紙 01ページ", UI.Title(form));
            Assert.AreEqual(Color.LightBlue.ToArgb(), UI.Shown(form).ToArgb());
            UI.Click(form, "helpButton");
            Assert.AreEqual(Color.LightBlue.ToArgb(), UI.Shown(form).ToArgb());
        }
    }
}
