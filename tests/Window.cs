using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Press.Tests
{
    /// <summary>
    /// Form1 as the tests drive it: started in a folder of its own, fed drops and clicks through
    /// its own events, and read as a user reads it.
    /// </summary>
    public class Window : Form1
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// A new folder holding the shipped ini.utf8 and sound, with each "Key\tValue" given in
        /// place of that key's line.
        /// </summary>
        public static string Folder(params string[] settings)
        {
            string dir = Path.Combine(Path.GetTempPath(), "press-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Sound"));
            File.Copy(Path.Combine(Bin, "Sound", "Press.wav"), Path.Combine(dir, "Sound", "Press.wav"));
            File.WriteAllText(Path.Combine(dir, "ini.utf8"), Settings(File.ReadAllText(Path.Combine(Bin, "ini.utf8")), settings));
            return dir;
        }

        public static string Settings(string ini, params string[] settings)
        {
            foreach (string setting in settings)
            {
                ini = Regex.Replace(ini, "(?m)^" + setting.Split('\t')[0] + "\t[^\r\n]*", setting);
            }
            return ini;
        }

        /// <summary>A folder "files" in dir holding these files and folders; folders end with "/".</summary>
        public static string Files(string dir, params string[] names)
        {
            string files = Path.Combine(dir, "files");
            Directory.CreateDirectory(files);
            foreach (string name in names)
            {
                if (name.EndsWith("/")) { Directory.CreateDirectory(Path.Combine(files, name)); }
                else { File.WriteAllText(Path.Combine(files, name), ""); }
            }
            return files;
        }

        /// <summary>
        /// Starts the window in the folder with the steps that Form1_Load takes when no paths are
        /// passed. Inside the test host Form1_Load itself would take the command-line branch, as
        /// the host has arguments of its own.
        /// </summary>
        public static Window Start(string dir)
        {
            Directory.SetCurrentDirectory(dir);
            typeof(Form1).GetField("_starting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            Window window = new Window();
            window.ReadConfig1();
            window.ReadConfig2();
            window.ControlFormat2();
            foreach (string name in new[] { "CopyRadioButton1", "CopyRadioButton2", "CopyRadioButton3", "CopyRadioButton4", "CopyRadioButton5", "NewLineCheckBox", "SortCheckBox" })
            {
                Control box = window.Find(name);
                box.GetType().GetEvent("CheckedChanged").AddEventHandler(box, Delegate.CreateDelegate(typeof(EventHandler), window, name + "_CheckedChanged"));
            }
            typeof(Form1).GetField("_starting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            return window;
        }

        public Control Find(string name)
        {
            return Controls.Find(name, true).Single();
        }

        public void Check(string name, bool value)
        {
            Control box = Find(name);
            if (box is RadioButton) { ((RadioButton)box).Checked = value; }
            else { ((CheckBox)box).Checked = value; }
        }

        public void ClickButton(string name)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find(name), new object[] { EventArgs.Empty });
        }

        public void Drop(params string[] paths)
        {
            OnDragDrop(new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        public void CloseWindow()
        {
            Form1_FormClosing(this, new FormClosingEventArgs(CloseReason.UserClosing, false));
            Dispose();
        }

        /// <summary>The list as the window shows it, a line an entry.</summary>
        public string List
        {
            get { return Find("richTextBox1").Text.Replace("\r\n", "\n"); }
        }

        public string Count
        {
            get { return Find("textBox2").Text; }
        }

        /// <summary>
        /// Runs the built Press.exe in the folder as its own process, as the README starts it and
        /// with HOME there too, and gives its exit code.
        /// </summary>
        public static int Run(string dir, params string[] args)
        {
            foreach (string file in new[] { "Press.exe", "Press.exe.config" }.Concat(Directory.GetFiles(Bin, "System.*.dll").Select(Path.GetFileName)))
            {
                File.Copy(Path.Combine(Bin, file), Path.Combine(dir, file), true);
            }
            ProcessStartInfo start = new ProcessStartInfo("mono", "Press.exe " + string.Join(" ", args.Select(arg => "\"" + arg + "\"")));
            start.UseShellExecute = false;
            start.WorkingDirectory = dir;
            start.EnvironmentVariables["HOME"] = dir;
            using (Process process = Process.Start(start))
            {
                if (!process.WaitForExit(60000)) { process.Kill(); throw new TimeoutException("Press.exe did not exit"); }
                return process.ExitCode;
            }
        }
    }
}
