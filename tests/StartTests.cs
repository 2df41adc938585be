/*
 * Checks Press from outside: the settings shown on start, and the built exe run as its own process
 * with no ini.utf8, with paths on its command line, and with the old Sounds folder. Each test
 * builds its own temp folder through Window.Folder, so the tests share no files. Window.Run runs
 * the exe under mono there, and the tests check its exit code and the files it leaves.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Press.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheSavedSettings()
        {
            // Each "Key\tValue" replaces that key's line in the shipped ini, so "BackColor\t1,2,3"
            // must come back as RGB 1, 2, 3 on the list box.
            Window window = Window.Start(Window.Folder("Sort\tTrue", "NewLine\tTrue", "CopyGroupBox\t3", "DropGroupBox\t2", "OnTop\tTrue", "Width\t400", "BackColor\t1,2,3"));
            Assert.True(((CheckBox)window.Find("SortCheckBox")).Checked);
            Assert.True(((CheckBox)window.Find("NewLineCheckBox")).Checked);
            Assert.True(((RadioButton)window.Find("CopyRadioButton3")).Checked);
            Assert.True(((RadioButton)window.Find("DropRadioButton2")).Checked);
            Assert.True(window.TopMost);
            Assert.Equal(400, window.Width);
            Assert.Equal(Color.FromArgb(1, 2, 3), window.Find("richTextBox1").BackColor);
            window.Dispose();
        }

        [Fact]
        public void StartWithoutIniClosesAndWritesNothing()
        {
            string dir = Window.Folder();
            // Folder always writes ini.utf8, so it is deleted here to test a start without one.
            File.Delete(Path.Combine(dir, "ini.utf8"));
            Assert.Equal(0, Window.Run(dir));
            Assert.False(File.Exists(Path.Combine(dir, "ini.utf8")));
        }

        [Fact]
        public void CommandLinePlaysTheSoundToItsEndAndLeavesIniAlone()
        {
            string dir = Window.Folder("Sound\tTrue", "Sort\tTrue", "CopyGroupBox\t2");
            // Run sets HOME to dir, so this ALSA file sends default playback into played.raw,
            // where the samples can be counted.
            File.WriteAllText(Path.Combine(dir, ".asoundrc"), "pcm.!default { type file; slave.pcm \"null\"; file \"" + Path.Combine(dir, "played.raw") + "\"; format \"raw\" }\n");
            string files = Window.Files(dir, "a.txt", "folder/");
            // Read before the run, so the run can be shown to change no byte of it.
            string ini = File.ReadAllText(Path.Combine(dir, "ini.utf8"));

            // A path given twice still gets the list made and the sound played.
            Assert.Equal(0, Window.Run(dir, Path.Combine(files, "a.txt"), Path.Combine(files, "folder"), Path.Combine(files, "a.txt")));

            Assert.Equal(ini, File.ReadAllText(Path.Combine(dir, "ini.utf8")));
            // Press.wav is 2000 one-byte samples, all of which reach the sound device.
            Assert.Equal(2000, new FileInfo(Path.Combine(dir, "played.raw")).Length);
        }

        [Fact]
        public void OldSoundsFolderBecomesSound()
        {
            string dir = Window.Folder("SetSound\tSounds\\Press.wav");
            // Folder made Sound, so moving it gives the old layout that SetSound names.
            Directory.Move(Path.Combine(dir, "Sound"), Path.Combine(dir, "Sounds"));
            // The rewritten SetSound is a Windows path, which Mono reads as one file name.
            File.Copy(Path.Combine(dir, "Sounds", "Press.wav"), Path.Combine(dir, "Sound\\Press.wav"));
            string files = Window.Files(dir, "a.txt");

            Assert.Equal(0, Window.Run(dir, Path.Combine(files, "a.txt")));

            Assert.False(Directory.Exists(Path.Combine(dir, "Sounds")));
            Assert.True(File.Exists(Path.Combine(dir, "Sound", "Press.wav")));
            // The leading "\r\n" checks that SetSound still begins a line of its own.
            Assert.Contains("\r\nSetSound\tSound\\Press.wav", File.ReadAllText(Path.Combine(dir, "ini.utf8")));
        }
    }
}
