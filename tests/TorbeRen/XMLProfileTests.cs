/*
 * Tests XMLProfile, which reads and writes values addressed by four names. The constructor creates
 * the file, and SetValue and GetValue work on the copy in memory. Save writes that copy to disk
 * and clears the changed flag, while Reload goes back to what is on disk. A name ending in .ENC
 * selects encrypted storage, and Decrypt turns it into a plain file.
 */
using System.IO;
using TorbeRen.Common;
using Xunit;

namespace Robotics.Tests.TorbeRen
{
    public class XMLProfileTests
    {
        [Fact]
        public void CreatesSetsSavesAndReloads()
        {
            string file = Path.Combine(TestPaths.TempDir(), "machine.xml");
            XMLProfile profile = new XMLProfile(file);
            Assert.True(File.Exists(file));
            // SetValue returns true when the value was stored, which lets the encrypted-file test
            // tell a refused write apart.
            Assert.True(profile.SetValue("Machine", "Network", "Server", "IP", "127.0.0.1"));
            Assert.Equal("127.0.0.1", profile.GetValue("Machine", "Network", "Server", "IP"));
            profile.Save();
            Assert.False(profile.changed);

            // Reload drops what was not saved.
            profile.SetValue("Machine", "Network", "Server", "IP", "10.0.0.1");
            profile.Reload();
            Assert.Equal("127.0.0.1", profile.GetValue("Machine", "Network", "Server", "IP"));

            // A new instance on the same path shows that Save reached the disk, not just memory.
            XMLProfile again = new XMLProfile(file);
            Assert.Equal("127.0.0.1", again.GetValue("Machine", "Network", "Server", "IP"));
            // A path that does not exist reads as null.
            Assert.Null(again.GetValue("Machine", "Network", "Server", "Port"));
            // A different first-level name also reads as null rather than throwing.
            Assert.Null(again.GetValue("Other", "Network", "Server", "IP"));
        }

        [Fact]
        public void EncryptedProfileIsWrittenEncryptedAndReadBack()
        {
            string dir = TestPaths.TempDir();
            string enc = Path.Combine(dir, "secret.xml.ENC");
            XMLProfile profile = new XMLProfile(enc);
            // The .ENC suffix alone is expected to pick encrypted mode, and GetFileName returns
            // the path as given.
            Assert.Equal(BOOK_TYPE.IS_ENC, profile.BOOKIS);
            Assert.Equal(enc, profile.GetFileName());
            profile.SetValue("P", "S", "E", "Password", "swordfish");
            profile.Save();
            // Only the encrypted file is left, and the value is not readable in it.
            Assert.Equal(new[] { enc }, Directory.GetFiles(dir));
            Assert.DoesNotContain("swordfish", File.ReadAllText(enc));

            // A fresh load gives back the plain value, so decryption happens while reading.
            XMLProfile again = new XMLProfile(enc);
            Assert.Equal("swordfish", again.GetValue("P", "S", "E", "Password"));
            // Decrypt is expected to swap the .ENC file for one named without the suffix, and that
            // plain file reads back the same values.
            again.Decrypt();
            string plain = Path.Combine(dir, "secret.xml");
            Assert.Equal(new[] { plain }, Directory.GetFiles(dir));
            Assert.Equal("swordfish", new XMLProfile(plain).GetValue("P", "S", "E", "Password"));
        }

        [Fact]
        public void AnEncFileThatIsNotEncryptedLoadsNothing()
        {
            string enc = Path.Combine(TestPaths.TempDir(), "plain.ENC");
            File.WriteAllText(enc, "<?xml version=\"1.0\"?><Root />");
            XMLProfile profile = new XMLProfile(enc);
            // Plain XML under an .ENC name is expected to leave no root loaded, so SetValue
            // returns false and GetValue returns null.
            Assert.Null(profile.GetRootNode());
            Assert.False(profile.SetValue("P", "S", "E", "I", "v"));
            Assert.Null(profile.GetValue("P", "S", "E", "I"));
        }
    }
}
