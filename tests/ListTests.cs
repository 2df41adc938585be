/*
 * UI tests for the main window's list. Window.Folder writes the given tab-separated settings,
 * Window.Files creates the named entries, and Window.Start opens the window on that folder. Each
 * test drops paths and then checks the shown list (joined with \n), the count and the clipboard
 * (joined with \r\n). The last test checks that closing writes ini.utf8 only when a setting has
 * changed.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Press.Tests
{
    public class ListTests
    {
        [Fact]
        public void DropListsAndCountsOverwritesOrAddsOnce()
        {
            // CopyGroupBox 2 selects the name-with-extension form, so the expected strings need no
            // folder part.
            string dir = Window.Folder("CopyGroupBox\t2");
            string files = Window.Files(dir, "a.txt", "b.txt", "c/");
            Window window = Window.Start(dir);

            window.Drop(Path.Combine(files, "a.txt"), Path.Combine(files, "c"));
            Assert.Equal("a.txt\nc", window.List);
            Assert.Equal("2", window.Count);
            Assert.Equal("a.txt\r\nc", Clipboard.GetText());

            // In Overwrite mode, a second drop replaces the list, and the count falls from 2 to 1.
            window.Drop(Path.Combine(files, "b.txt"));
            Assert.Equal("b.txt", window.List);
            Assert.Equal("1", window.Count);

            window.Check("DropRadioButton2", true);
            // In Add mode, b.txt is already listed and is not added again, while a.txt is
            // appended: the list reads b.txt, a.txt.
            window.Drop(Path.Combine(files, "a.txt"), Path.Combine(files, "b.txt"));
            Assert.Equal("b.txt\na.txt", window.List);
            Assert.Equal("2", window.Count);
            window.Dispose();
        }

        [Fact]
        public void EachFormRebuildsAndCopiesTheList()
        {
            string dir = Window.Folder();
            string files = Window.Files(dir, "File.ext", "dotted.folder/");
            Window window = Window.Start(dir);
            window.Drop(Path.Combine(files, "File.ext"), Path.Combine(files, "dotted.folder"));
            Assert.Equal(files + "/File.ext\r\n" + files + "/dotted.folder", Clipboard.GetText());

            window.Check("CopyRadioButton2", true);
            // Changing the form rebuilds and copies the list without a new drop.
            Assert.Equal("File.ext\r\ndotted.folder", Clipboard.GetText());
            window.Check("CopyRadioButton3", true);
            // A folder keeps its whole name in this form, so dotted.folder does not lose .folder.
            Assert.Equal("File\r\ndotted.folder", Clipboard.GetText());
            Assert.Equal("File\ndotted.folder", window.List);
            window.Check("CopyRadioButton4", true);
            // Both entries share one parent, so each line is that parent with a trailing
            // backslash.
            Assert.Equal(files + "\\\r\n" + files + "\\", Clipboard.GetText());
            window.Check("CopyRadioButton5", true);
            Assert.Equal(files + "\r\n" + files, Clipboard.GetText());
            window.Dispose();
        }

        [Fact]
        public void SortIsNaturalAndStaysWhenUnchecked()
        {
            string dir = Window.Folder("CopyGroupBox\t2");
            string files = Window.Files(dir, "file10", "file2", "file\uFF13", "file");
            Window window = Window.Start(dir);
            window.Drop(Path.Combine(files, "file10"), Path.Combine(files, "file2"), Path.Combine(files, "file\uFF13"), Path.Combine(files, "file"));
            // Before Sort is checked, the list keeps the drop order.
            Assert.Equal("file10\nfile2\nfile\uFF13\nfile", window.List);

            window.Check("SortCheckBox", true);
            // Natural order compares digit runs as numbers: file sorts before file2, and file10
            // comes after the fullwidth 3.
            Assert.Equal("file\nfile2\nfile\uFF13\nfile10", window.List);
            window.Check("SortCheckBox", false);
            // Unchecking Sort leaves the sorted order in place.
            Assert.Equal("file\nfile2\nfile\uFF13\nfile10", window.List);
            window.Dispose();
        }

        [Fact]
        public void NewlineEndsTheCopyWithExactlyOne()
        {
            string dir = Window.Folder("CopyGroupBox\t2");
            string files = Window.Files(dir, "a", "b");
            Window window = Window.Start(dir);
            window.Drop(Path.Combine(files, "a"), Path.Combine(files, "b"));

            window.Check("NewLineCheckBox", true);
            // Toggling Newline copies again, and the text gets exactly one trailing \r\n.
            Assert.Equal("a\r\nb\r\n", Clipboard.GetText());
            window.Check("NewLineCheckBox", false);
            Assert.Equal("a\r\nb", Clipboard.GetText());
            window.Check("NewLineCheckBox", true);
            window.Drop(Path.Combine(files, "a"), Path.Combine(files, "b"));
            // A new drop with Newline on also ends with a single newline.
            Assert.Equal("a\r\nb\r\n", Clipboard.GetText());
            window.Dispose();
        }

        [Fact]
        public void DisplayLimitShowsAMarkerAndCopiesAll()
        {
            string dir = Window.Folder("CopyGroupBox\t2", "DisplayLimit\t1");
            string files = Window.Files(dir, "a", "b");
            Window window = Window.Start(dir);

            window.Drop(Path.Combine(files, "a"), Path.Combine(files, "b"));
            // Two entries are more than the limit of 1, so only the marker is shown, while the
            // clipboard gets both.
            Assert.Equal("■Display limit■", window.List);
            Assert.Equal("a\r\nb", Clipboard.GetText());
            window.Drop(Path.Combine(files, "b"));
            // One entry fits within the limit and is shown.
            Assert.Equal("b", window.List);
            window.Dispose();
        }

        [Fact]
        public void CopyAndClearButtons()
        {
            string dir = Window.Folder("CopyGroupBox\t2", "Copy\tFalse");
            string files = Window.Files(dir, "a");
            Window window = Window.Start(dir);
            Clipboard.SetText("before");

            window.Drop(Path.Combine(files, "a"));
            // With Copy off, a drop leaves the clipboard untouched.
            Assert.Equal("before", Clipboard.GetText());
            window.ClickButton("CopyButton");
            Assert.Equal("a", Clipboard.GetText());

            window.ClickButton("ClearButton");
            Assert.Equal("", window.List);
            Assert.Equal("", window.Count);
            Clipboard.SetText("before");
            window.ClickButton("CopyButton");
            // After Clear, Copy leaves the clipboard unchanged while the list is empty.
            Assert.Equal("before", Clipboard.GetText());
            window.Dispose();
        }

        [Fact]
        public void OnTopFollowsItsBox()
        {
            Window window = Window.Start(Window.Folder());
            window.Check("OnTopCheckBox", true);
            Assert.True(window.TopMost);
            window.Check("OnTopCheckBox", false);
            Assert.False(window.TopMost);
            window.Dispose();
        }

        [Fact]
        public void CloseSavesChangedSettingsOnly()
        {
            string dir = Window.Folder();
            string ini = Path.Combine(dir, "ini.utf8");
            string shipped = File.ReadAllText(ini);
            // Setting an old timestamp shows whether the close below rewrites the file.
            File.SetLastWriteTimeUtc(ini, new System.DateTime(2020, 1, 1));
            Window.Start(dir).CloseWindow();
            // An unchanged timestamp means that closing without changes did not write the file.
            Assert.Equal(new System.DateTime(2020, 1, 1), File.GetLastWriteTimeUtc(ini));

            Window window = Window.Start(dir);
            window.Check("CopyRadioButton3", true);
            window.Check("DropRadioButton2", true);
            window.Check("SortCheckBox", true);
            window.Check("NewLineCheckBox", true);
            window.Check("OnTopCheckBox", true);
            window.Check("SoundCheckBox", true);
            window.CloseWindow();
            // The expected text is the shipped file with these six values changed.
            Assert.Equal(Window.Settings(shipped, "CopyGroupBox\t3", "DropGroupBox\t2", "Sort\tTrue", "NewLine\tTrue", "OnTop\tTrue", "Sound\tTrue"), File.ReadAllText(ini));
        }
    }
}
