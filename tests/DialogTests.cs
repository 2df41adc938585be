/*
 * UI tests that drive Form1 through the Window helper. One fills the settings dialog and checks
 * that Cancel changes nothing, while OK changes the shown list, the copy order and the colors, and
 * ends up in ini.utf8. The other opens the help window and closes it. Input to the dialog goes
 * through Settings, which acts from a timer tick.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Press.Tests
{
    public class DialogTests
    {
        // Clicks the gear button and, once the dialog shows, sets its controls as a user would and
        // presses the named button.
        static void Settings(Window window, string button, params object[] nameValues)
        {
            // The timer starts before the click and is disposed right after it, so the tick must
            // find the dialog and press its button before ClickButton returns. A Windows Forms
            // timer ticks on the UI thread's message loop, and that loop keeps running while a
            // modal dialog is open.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form91 dialog = Form91.Form91Instance;
                // Until the dialog is shown, the tick returns and the timer fires again 50 ms
                // later.
                if (dialog == null || !dialog.Visible) { return; }
                // Stopping first keeps a later tick from filling the controls or clicking a second
                // time.
                timer.Stop();
                // nameValues alternates control name and value. A NumericUpDown needs a boxed int,
                // a CheckBox a bool and anything else a string; any other type throws
                // InvalidCastException, and a missing or repeated name makes Single throw.
                for (int i = 0; i < nameValues.Length; i += 2)
                {
                    Control control = dialog.Controls.Find((string)nameValues[i], true).Single();
                    if (control is NumericUpDown) { ((NumericUpDown)control).Value = (int)nameValues[i + 1]; }
                    else if (control is CheckBox) { ((CheckBox)control).Checked = (bool)nameValues[i + 1]; }
                    else { control.Text = (string)nameValues[i + 1]; }
                }
                ((Button)dialog.Controls.Find(button, true).Single()).PerformClick();
            };
            timer.Start();
            window.ClickButton("GearButton");
            timer.Dispose();
        }

        [Fact]
        public void GearSettingsApplyOnOkAndAreSaved()
        {
            string dir = Window.Folder("CopyGroupBox\t2", "Sort\tTrue");
            string files = Window.Files(dir, "afile", "zfolder/");
            File.WriteAllText(Path.Combine(dir, "other.wav"), "");
            Window window = Window.Start(dir);
            window.Drop(Path.Combine(files, "afile"), Path.Combine(files, "zfolder"));
            Assert.Equal("afile\nzfolder", window.List);

            // With Cancel, the folders-first and limit values entered here must leave the list as
            // it was.
            Settings(window, "Form91CancelButton", "PlaceCheckBox", true, "DisplayLimitNumericUpDown", 1);
            Assert.Equal("afile\nzfolder", window.List);

            Settings(window, "OKButton", "SoundTextBox", "other.wav", "DisplayLimitNumericUpDown", 1, "CopyCheckBox", false, "PlaceCheckBox", true,
                "Form1BackColorNumericUpDown1", 10, "Form1BackColorNumericUpDown2", 20, "Form1BackColorNumericUpDown3", 30,
                "CopyRadio45ForeColorNumericUpDown1", 40, "CopyRadio45ForeColorNumericUpDown2", 50, "CopyRadio45ForeColorNumericUpDown3", 60);
            // Two entries over a limit of 1 show only the marker.
            Assert.Equal("■Display limit■", window.List);
            // The clipboard still holds the copy from the drop, because Copy was turned off in the
            // same dialog.
            Assert.Equal("afile\r\nzfolder", Clipboard.GetText());
            window.ClickButton("CopyButton");
            // With Sort on and folders first, zfolder now comes before afile.
            Assert.Equal("zfolder\r\nafile", Clipboard.GetText());
            Assert.Equal(Color.FromArgb(10, 20, 30), window.Find("richTextBox1").BackColor);
            Assert.Equal(Color.FromArgb(40, 50, 60), window.Find("CopyRadioButton5").ForeColor);

            window.CloseWindow();
            string ini = File.ReadAllText(Path.Combine(dir, "ini.utf8"));
            foreach (string setting in new[] { "Copy\tFalse", "Place\tTrue", "BackColor\t10,20,30", "CopyRadio45Color\t40,50,60", "DisplayLimit\t1", "SetSound\tother.wav" })
            {
                Assert.Contains("\r\n" + setting, ini);
            }
        }

        [Fact]
        public void QuestionButtonOpensHelp()
        {
            Window window = Window.Start(Window.Folder());
            window.ClickButton("QButton");
            // The help window must already be among the open forms once the click returns, and
            // only one may exist.
            FormQ help = Application.OpenForms.OfType<FormQ>().Single();
            Assert.Contains("ini.utf8", help.Controls.Find("HelpTextBox", true).Single().Text);
            help.Close();
            Assert.Empty(Application.OpenForms.OfType<FormQ>());
            // Closing the help window leaves the main window open.
            Assert.False(window.IsDisposed);
            window.Dispose();
        }
    }
}
