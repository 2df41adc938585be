/*
 * Collects paths dropped on the window or passed on the command line, turns each into one output
 * line in the chosen copy mode (full path, name with or without extension, parent folder with or
 * without a trailing backslash), shows the list and copies it to the clipboard, with an optional
 * sound. Paths flow from _inputPaths into the deduplicating _pathSet, then into the ordered _paths
 * list; DragDrop2, CopyChange or the Sort handler rebuild _lines and _listText from it, and
 * SetText copies and displays the result. Settings live in a tab-separated ini.utf8 in the
 * executable's folder: Form1_Load reads them through ReadConfig1, ReadConfig2 and ControlFormat2
 * before attaching the option handlers, and Form1_FormClosing writes them back. A command-line run
 * processes its arguments once, copies the result and closes without saving settings. StringNum
 * supplies the number-aware sort order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Alphaleonis.Win32.Filesystem;
using Microsoft.VisualBasic;
using System.Media;

namespace Press
{
    public class Form1 : Form
    {
        /// <summary>
        /// True until the end of Form1_Load; ControlFormat2 uses it to take its values from the
        /// settings text instead of the settings dialog.
        /// </summary>
        private static bool _starting = true;
        /// <summary>
        /// Toggle shared by the five copy-mode handlers: -1 idle, 0 after the first event of a
        /// switch, 1 to 5 while CopyChange runs.
        /// </summary>
        private static int _copyMode = -1;
        /// <summary>
        /// The text last built from _lines, which is what the clipboard and the display receive;
        /// empty means nothing to copy.
        /// </summary>
        private static string _listText = "";
        
        public SoundPlayer soundplayer;
        
        public Form1()
        {
            InitializeComponent();
        }
        
        public void Form1_Load(Object sender, EventArgs e)
        {                       
            // Every relative path below (ini.utf8, Languages, Sounds, Sound) resolves against the
            // executable's folder, whatever folder the program was started from.
            System.IO.Directory.SetCurrentDirectory(Application.StartupPath);
            
            richTextBox1.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            
            if (Directory.Exists("Languages")) { Directory.Delete("Languages", true); }
            if (Directory.Exists("Sounds"))
            {
                if (Directory.Exists("Sound")) { Directory.Delete("Sound", true); }
                // The old "Sounds" folder is renamed to "Sound", and the SetSound entries in
                // ini.utf8 are rewritten to match, so a configured sound path such as
                // "Sounds\x.wav" becomes "Sound\x.wav".
                Directory.Move("Sounds", "Sound", MoveOptions.ReplaceExisting);
                string settings = File.ReadAllText("ini.utf8");
                settings = Regex.Replace(settings, "(SetSound)\tSounds\\\\", "$1\tSound\\", (RegexOptions.Multiline));
                File.WriteAllText("ini.utf8", settings);
            }

            ReadConfig1();
            // An empty SettingsText means ini.utf8 could not be read; the form closes, and
            // Form1_FormClosing then skips saving.
            if (SettingsText == "") { Close(); return; }
            ReadConfig2();
            ControlFormat2();

            this._inputPaths = Environment.GetCommandLineArgs();
            // Element 0 of the command-line arguments is the executable path, so more than one
            // element means paths were passed.
            if (this._inputPaths.Length > 1)
            {
                _commandLine = true;
                // Starts at 2 so the one-based index i - 1 skips the executable path.
                for (int i = 2; i <= this._inputPaths.Length; i += 1)
                {
                    // A trailing tab marks every entry that is not an existing file (a folder or a
                    // missing path). Windows file names cannot contain a tab, so the marker is
                    // unambiguous and is trimmed off before output.
                    if (!File.Exists(this._inputPaths[i - 1])) { this._inputPaths[i - 1] += "\t"; }
                }
                // The whole array, executable path included, goes into the set, which also drops
                // duplicate arguments.
                this._pathSet.UnionWith(this._inputPaths);
                this._paths = this._pathSet.ToList();
                // The executable path is removed by value, as duplicate arguments make the set
                // smaller than the argument count.
                this._paths.Remove(this._inputPaths[0]);
                // Builds and copies the list once; the clipboard copy and the synchronous sound
                // happen inside SetText because _commandLine is set.
                DragDrop2();
                // Clearing SettingsText makes the next check close the form and makes
                // Form1_FormClosing skip writing the settings file.
                SettingsText = "";
            }
            if (SettingsText == "") { Close(); return; }
                        
            // These handlers are attached only after ReadConfig1 has set the check states, so
            // loading the settings does not trigger rebuilds on an empty list.
            CopyRadioButton1.CheckedChanged += new EventHandler(CopyRadioButton1_CheckedChanged);
            CopyRadioButton2.CheckedChanged += new EventHandler(CopyRadioButton2_CheckedChanged);
            CopyRadioButton3.CheckedChanged += new EventHandler(CopyRadioButton3_CheckedChanged);
            CopyRadioButton4.CheckedChanged += new EventHandler(CopyRadioButton4_CheckedChanged);
            CopyRadioButton5.CheckedChanged += new EventHandler(CopyRadioButton5_CheckedChanged);
            
            NewLineCheckBox.CheckedChanged += new EventHandler(NewLineCheckBox_CheckedChanged);
            SortCheckBox.CheckedChanged += new EventHandler(SortCheckBox_CheckedChanged);
            
            // From here on, ControlFormat2 reads its values from the settings dialog.
            _starting = false;
        }
        
        /// <summary>
        /// Reads ini.utf8 into SettingsText and applies the check-box and radio-button options; a
        /// read failure leaves SettingsText empty for Form1_Load to detect.
        /// </summary>
        public void ReadConfig1()
        {
            try
            {
                SettingsText = File.ReadAllText("ini.utf8");
                try
                {
                    // Each key pattern takes the value after the key and its tabs at a line start,
                    // lazily up to trailing tabs, a tab-led "//" comment or the line end; for
                    // "Sort\tTrue\t// note" it yields "True". A missing key gives "", which
                    // Convert.ToBoolean rejects, so the catch below applies.
                    NewLineCheckBox.Checked = Convert.ToBoolean(Regex.Match(SettingsText, @"(?<=^NewLine\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    SortCheckBox.Checked = Convert.ToBoolean(Regex.Match(SettingsText, @"(?<=^Sort\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    SoundCheckBox.Checked = Convert.ToBoolean(Regex.Match(SettingsText, @"(?<=^Sound\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);

                    // Values outside 1 to 5 leave every copy button unchecked; a non-numeric value
                    // throws into the catch.
                    switch (Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^CopyGroupBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value))
                    {
                        case 1: CopyRadioButton1.Checked = true; break;
                        case 2: CopyRadioButton2.Checked = true; break;
                        case 3: CopyRadioButton3.Checked = true; break;
                        case 4: CopyRadioButton4.Checked = true; break;
                        case 5: CopyRadioButton5.Checked = true; break;
                    }
                    switch (Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^DropGroupBox\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value))
                    {
                        case 1: DropRadioButton1.Checked = true; break;
                        case 2: DropRadioButton2.Checked = true; break;
                    }
                }
                catch
                {
                    // A single bad value resets all four of these options, including any already
                    // read; the Sound check box keeps whatever it was set to.
                    NewLineCheckBox.Checked = false;
                    SortCheckBox.Checked = false;
                    CopyRadioButton1.Checked = true;
                    DropRadioButton1.Checked = true;
                }
            }
            catch
            {
                SettingsText = "";
                return;                
            }
        }
        /// <summary>
        /// Applies the window bounds and the on-top, auto-copy and folders-first options from
        /// SettingsText; each group falls back to defaults on its own.
        /// </summary>
        public void ReadConfig2()
        {
            try
            {
                try
                {
                    // The first value that is missing or not numeric sends all four bounds to the
                    // defaults in the catch.
                    this.Left = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^Left\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    this.Top = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^Top\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    this.Width = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^Width\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    this.Height = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^Height\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                }
                catch
                {
                    this.Left = 0;
                    this.Top = 0;
                    this.Width = 364;
                    this.Height = 385;
                }
                try
                {
                    // Setting this fires OnTopCheckBox_CheckedChanged, which the designer has
                    // already wired, so TopMost takes effect during load.
                    OnTopCheckBox.Checked = Convert.ToBoolean(Regex.Match(SettingsText, @"(?<=^OnTop\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    // "Copy" controls automatic clipboard copying after each rebuild; "Place"
                    // controls whether non-file entries are listed before files when sorting.
                    _autoCopy = Convert.ToBoolean(Regex.Match(SettingsText, @"(?<=^Copy\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                    _foldersFirst = Convert.ToBoolean(Regex.Match(SettingsText, @"(?<=^Place\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                }
                catch
                {
                    OnTopCheckBox.Checked = false;
                    _autoCopy = true;
                    _foldersFirst = false;
                }
            }
            catch
            {
                SettingsText = "";
                return;                
            }
        }
        
        //FormClosing
        public void Form1_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Nothing is saved after a command-line run or when ini.utf8 could not be read.
            if (SettingsText == "") { return; }

            // The window is restored first so that the saved Left, Top, Width and Height are those
            // of the normal window, not of a minimized or maximized one.
            switch (this.WindowState)
            {
                case FormWindowState.Minimized: { this.WindowState = FormWindowState.Normal; break; }
                case FormWindowState.Maximized: { this.WindowState = FormWindowState.Normal; break; }
            }
            
            // Falls through to 5 when no copy button is checked.
            int copyMode;
            if (CopyRadioButton1.Checked ) { copyMode = 1; }
            else if (CopyRadioButton2.Checked) { copyMode = 2; }
            else if (CopyRadioButton3.Checked) { copyMode = 3; }
            else if (CopyRadioButton4.Checked) { copyMode = 4; }
            else { copyMode = 5; }

            int dropMode;
            if (DropRadioButton1.Checked) { dropMode = 1; }
            else { dropMode = 2; }

            // The whole file is rebuilt from the current state, with the same keys and
            // "Key<TAB>value" layout that the read patterns expect; bool values are written as
            // True or False, which Convert.ToBoolean reads back.
            string settings = "";
            settings += "\r\n[FormClosing]";
            settings += "\r\nLeft\t" + this.Left;
            settings += "\r\nTop\t" + this.Top;
            settings += "\r\nWidth\t" + this.Width;
            settings += "\r\nHeight\t" + this.Height;
            settings += "\r\nCopyGroupBox\t" + copyMode;
            settings += "\r\nDropGroupBox\t" + dropMode;
            settings += "\r\nNewLine\t" + NewLineCheckBox.Checked;
            settings += "\r\nOnTop\t" + OnTopCheckBox.Checked;
            settings += "\r\nSort\t" + SortCheckBox.Checked;
            settings += "\r\nSound\t" + SoundCheckBox.Checked;
            settings += "\r\nCopy\t" + _autoCopy;
            settings += "\r\nPlace\t" + _foldersFirst;
            // Colors are written as "R,G,B", which the three BackColor patterns in ControlFormat2
            // split apart again.
            settings += "\r\nBackColor\t" + panel1.BackColor.R + "," + panel1.BackColor.G + "," + panel1.BackColor.B;
            settings += "\r\nCopyRadio45Color\t" + this.CopyRadioButton4.ForeColor.R + "," + this.CopyRadioButton4.ForeColor.G + "," + this.CopyRadioButton4.ForeColor.B;
            settings += "\r\nDisplayLimit\t" + _displayLimit;
            settings += "\r\nSetSound\t" + _soundFile;
            
            // The file is written only when the rebuilt text differs from what was read, and it
            // then replaces the file's whole content, including any hand-written comments.
            if (settings != "" && settings != SettingsText) { File.WriteAllText("ini.utf8", settings); }
        }
        
        //Config
        private void GearButton_Click(object sender, EventArgs e)
        {
            // The dialog is published through the static Form91Instance so that ControlFormat2 can
            // read its values after it closes; the current settings are loaded into it before it
            // is shown.
            Form91 form91 = new Form91();
            Form91.Form91Instance = form91;
            Form91.Form91Instance.SoundTextBoxText = _soundFile;
            Form91.Form91Instance.DisplayLimitNumericUpDownValue = _displayLimit;
            Form91.Form91Instance.CopyCheckBoxChecked = _autoCopy;
            Form91.Form91Instance.PlaceCheckBoxChecked = _foldersFirst;
            Form91.Form91Instance.Form1BackColorNumericUpDown1Value = panel1.BackColor.R;
            Form91.Form91Instance.Form1BackColorNumericUpDown2Value = panel1.BackColor.G;
            Form91.Form91Instance.Form1BackColorNumericUpDown3Value = panel1.BackColor.B;
            Form91.Form91Instance.CopyRadio45ForeColorNumericUpDown1Value = this.CopyRadioButton4.ForeColor.R;
            Form91.Form91Instance.CopyRadio45ForeColorNumericUpDown2Value = this.CopyRadioButton4.ForeColor.G;
            Form91.Form91Instance.CopyRadio45ForeColorNumericUpDown3Value = this.CopyRadioButton4.ForeColor.B;

            form91.ShowDialog(this);
            // Only OK applies the dialog's values; the dialog is disposed after ControlFormat2 has
            // read them.
            if (form91.DialogResult == DialogResult.OK)
            {
                this.ControlFormat2();
            }
            form91.Dispose();           
        }

        private void QButton_Click(object sender, EventArgs e)
        {
            // Shown modeless; this handler keeps no reference to it.
            FormQ formq = new FormQ();
            formq.Show();
        }
        
        /// <summary>
        /// Loads the sound file, display limit and colors from SettingsText during startup, or from
        /// the closed settings dialog afterwards, then reopens the sound player.
        /// </summary>
        public void ControlFormat2()
        {
            if (_starting == true)
            {
                // Unlike the other patterns, this one has no Multiline option, so it matches a
                // line start through (^|\n); it also allows leading tabs, and the value ends at
                // the first tab, so a sound path cannot contain one. No match yields "".
                _soundFile = Regex.Match(SettingsText, @"(?<=(^|\n)\t*SetSound\t+)[^\t\r\n]+?(?=(\t+//|\t|\r|\n|$))").Value;
                _displayLimit = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^DisplayLimit\t+)[^\t\r\n]*?(?=\t*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                // For "BackColor\t200, 210, 220" the three patterns yield 200, 210 and 220, one
                // per lookbehind that skips the preceding numbers and commas.
                int red = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^BackColor\t+ *)[0-9]+?(?=[ \t]*,)", RegexOptions.Multiline).Value);
                int green = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^BackColor\t+ *[0-9]+ *, *)[0-9]+?(?=[ \t]*,)", RegexOptions.Multiline).Value);
                int blue = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^BackColor\t+ *[0-9]+ *, *[0-9]+ *, *)[0-9]+?(?=[ \t]*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                panel1.BackColor = Color.FromArgb(red, green, blue);
                richTextBox1.BackColor = Color.FromArgb(red, green, blue);
                this.textBox2.BackColor = Color.FromArgb(red, green, blue);
                red = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^CopyRadio45Color\t+ *)[0-9]+?(?=[ \t]*,)", RegexOptions.Multiline).Value);
                green = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^CopyRadio45Color\t+ *[0-9]+ *, *)[0-9]+?(?=[ \t]*,)", RegexOptions.Multiline).Value);
                blue = Convert.ToInt32(Regex.Match(SettingsText, @"(?<=^CopyRadio45Color\t+ *[0-9]+ *, *[0-9]+ *, *)[0-9]+?(?=[ \t]*(\t+//|\r|\n|$))", RegexOptions.Multiline).Value);
                this.CopyRadioButton4.ForeColor = Color.FromArgb(red, green, blue);
                this.CopyRadioButton5.ForeColor = Color.FromArgb(red, green, blue);
            }
            else
            {
                // The previous player is released before a new one is opened; the try absorbs the
                // case where no player was ever created.
                try { soundplayer.Dispose(); } catch { }
                _soundFile = Form91.Form91Instance.SoundTextBoxText;
                _displayLimit = Convert.ToInt32(Form91.Form91Instance.DisplayLimitNumericUpDownValue);
                _autoCopy = Form91.Form91Instance.CopyCheckBoxChecked;
                // The list is rebuilt only when the folders-first option actually changed, because
                // that changes the order.
                if (_foldersFirst != Form91.Form91Instance.PlaceCheckBoxChecked)
                {
                    _foldersFirst = Form91.Form91Instance.PlaceCheckBoxChecked;
                    DragDrop2();
                }
                else
                {
                    _foldersFirst = Form91.Form91Instance.PlaceCheckBoxChecked;
                }
                // The same color is applied to the left panel, the list and the count box, and the
                // second color to both folder-mode buttons.
                panel1.BackColor = Color.FromArgb(Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown1Value), Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown2Value), Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown3Value));                
                richTextBox1.BackColor = Color.FromArgb(Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown1Value), Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown2Value), Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown3Value));
                this.textBox2.BackColor = Color.FromArgb(Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown1Value), Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown2Value), Convert.ToInt32(Form91.Form91Instance.Form1BackColorNumericUpDown3Value));
                this.CopyRadioButton4.ForeColor = Color.FromArgb(Convert.ToInt32(Form91.Form91Instance.CopyRadio45ForeColorNumericUpDown1Value), Convert.ToInt32(Form91.Form91Instance.CopyRadio45ForeColorNumericUpDown2Value), Convert.ToInt32(Form91.Form91Instance.CopyRadio45ForeColorNumericUpDown3Value));
                this.CopyRadioButton5.ForeColor = Color.FromArgb(Convert.ToInt32(Form91.Form91Instance.CopyRadio45ForeColorNumericUpDown1Value), Convert.ToInt32(Form91.Form91Instance.CopyRadio45ForeColorNumericUpDown2Value), Convert.ToInt32(Form91.Form91Instance.CopyRadio45ForeColorNumericUpDown3Value));
            }

            // On a missing or unopenable file, only a message is shown; every play call catches
            // its own exceptions, so the list still works without sound.
            if (File.Exists(_soundFile))
            {
                try { soundplayer = new SoundPlayer(_soundFile); }
                catch { MessageBox.Show("Cannot open the file\r\n\r\nSound"); }
            }
            else
            {
                MessageBox.Show("Cannot open the file\r\n\r\nSound");
            }
            
        }

        //DragEnter
        private void Form1_DragEnter(Object sender, DragEventArgs e)
        {
            // Only file-drop data is accepted; anything else shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) { e.Effect = DragDropEffects.Copy; }
            else {  e.Effect = DragDropEffects.None; }
        }
        //DragDrop
        private void Form1_DragDrop(Object sender, DragEventArgs e)
        {
            // The display and the output are cleared before the new drop is merged.
            this.richTextBox1.Text = ""; _listText = ""; this._lines.Clear();
            this._inputPaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            for (int i = 1; i <= this._inputPaths.Length; i += 1)
            {
                // Same non-file marker as for command-line arguments: folders and missing paths
                // get a trailing tab.
                if (!File.Exists(this._inputPaths[i - 1])) { this._inputPaths[i - 1] += "\t"; }
            }
            // "Overwrite" replaces the previous paths, while "Add" merges with them; either way
            // the set removes duplicates.
            if (this.DropRadioButton1.Checked == true) { this._pathSet.Clear(); }
            this._pathSet.UnionWith(this._inputPaths);
            // The list takes the set's enumeration order, which is not guaranteed, so without Sort
            // the order is whatever the set yields.
            this._paths = this._pathSet.ToList();
            
            DragDrop2();
        }
        
        /// <summary>
        /// Central rebuild used by load, drops and a folders-first change: optionally sorts _paths,
        /// converts each entry with the checked copy mode, then updates the text, clipboard and
        /// count.
        /// </summary>
        public void DragDrop2()
        {
            this._lines.Clear();

            if (SortCheckBox.Checked)
            {
                // Number-aware order from StringNum, so "file2" sorts before "file10".
                this._paths.Sort(delegate(String a, String b){return new StringNum(a).CompareTo(new StringNum(b));});
                    
                if (_foldersFirst)
                {
                    // Moves every unmarked entry (a file) into _lines, stepping i back after each
                    // removal so the element that shifted into its slot is checked too; appending
                    // them afterwards leaves marked entries first, in sorted order. [a.txt, dir\t,
                    // b.txt] becomes [dir\t, a.txt, b.txt].
                    for (int i = 1; i <= this._paths.Count; i += 1)
                    {
                        if (this._paths[i - 1].IndexOf("\t") == -1)
                        {
                            this._lines.Add(this._paths[i - 1]);
                            this._paths.RemoveAt(i - 1);
                            i += -1;
                        }
                    }
                    this._paths.AddRange(this._lines);
                    this._lines.Clear();
                }
            }
            if (this.CopyRadioButton1.Checked)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    // Full path, with the non-file marker stripped.
                    this._lines.Add(this._paths[i - 1].TrimEnd('\t'));
                }
            }
            else if (this.CopyRadioButton2.Checked)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    this._lines.Add(Path.GetFileName(this._paths[i - 1].TrimEnd('\t')));
                }
            }
            else if (this.CopyRadioButton3.Checked)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    // Marked entries keep their whole name, so a folder named "my.folder" is not
                    // cut to "my"; files lose their extension.
                    if (this._paths[i - 1].IndexOf("\t") > -1)
                    {
                        this._lines.Add(Path.GetFileName(this._paths[i - 1].TrimEnd('\t')));
                    }
                    else
                    {
                        this._lines.Add(Path.GetFileNameWithoutExtension(this._paths[i - 1]));
                    }
                }
            }
            else if (this.CopyRadioButton4.Checked)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    // "C:\dir\a.txt" gives "C:\dir", written as "C:\dir\"; trimming first keeps a
                    // single trailing backslash.
                    string folder = Path.GetDirectoryName(this._paths[i - 1].TrimEnd('\t'));
                    if (folder == null)
                    {
                        // A null folder means no parent was returned, so the path's root is used.
                        this._lines.Add(Path.GetPathRoot(this._paths[i - 1].TrimEnd('\t')));
                    }
                    else
                    {
                        this._lines.Add(folder.TrimEnd('\\') + "\\");
                    }
                }
            }
            else
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    // Same as the previous mode, but without a trailing backslash: "C:\dir\a.txt"
                    // gives "C:\dir".
                    string folder = Path.GetDirectoryName(this._paths[i - 1].TrimEnd('\t'));
                    if (folder == null)
                    {
                        // Here the backslash is trimmed too before the root is taken, so the root
                        // line also ends without one.
                        this._lines.Add(Path.GetPathRoot(this._paths[i - 1].TrimEnd('\t', '\\')));
                    }
                    else
                    {
                        this._lines.Add(folder.TrimEnd('\\'));
                    }
                }
            }
            // Lines are joined with CRLF and no trailing newline; SetText adds one if the Newline
            // option is on.
            _listText = String.Join("\r\n", this._lines);
            SetText();
            // The count box always shows the number of paths, even when the display limit hides
            // the list.
            this.textBox2.Text = Convert.ToString(this._paths.Count);
        }
        
        /// <summary>
        /// Raw text of ini.utf8. Empty signals that it could not be read or that this is a
        /// command-line run, and that blocks saving on close.
        /// </summary>
        public static string SettingsText;
        private static string _soundFile;          
        private static int _displayLimit;
        private static bool _autoCopy;
        private static bool _foldersFirst;
        /// <summary>
        /// Set for command-line runs; it forces the clipboard copy and a synchronous sound in
        /// SetText.
        /// </summary>
        private static bool _commandLine ;
        /// <summary>
        /// Raw input from the command line or a drop, marked in place with the trailing tab before
        /// merging.
        /// </summary>
        private string[] _inputPaths;
        /// <summary>
        /// A DisplayLimit value of -1 disables the limit.
        /// </summary>
        private const int NoDisplayLimit = -1;
        /// <summary>
        /// Finishes the output: adds the optional trailing newline, copies to the clipboard and
        /// plays the sound when auto-copy or a command-line run asks for it, and then fills the
        /// display.
        /// </summary>
        public void SetText()
        {
            // An empty list, for example from a drop with no paths, changes nothing.
            if (_listText == "") { return; }
            
            // "a\r\nb" becomes "a\r\nb\r\n".
            if (NewLineCheckBox.Checked) { _listText += "\r\n"; }
            
            if (_autoCopy == true || _commandLine == true)
            {
                // The copy stays on the clipboard after the program exits, and a busy clipboard is
                // retried every 500 ms.
                Clipboard.SetDataObject(_listText, true, Int32.MaxValue, 500);
                if (SoundCheckBox.Checked)
                {
                    // On the command line the sound plays to completion before Load goes on to
                    // close the form, and the display update is skipped.
                    if (_commandLine == true) { try { this.soundplayer.PlaySync(); } catch { } return; }
                    try { this.soundplayer.Play(); } catch { }
                }
            }
            // With a limit of 100 and 150 paths, the list is replaced by a placeholder, while the
            // clipboard still receives the full text.
            if (_displayLimit == NoDisplayLimit)
            {
                SetrichTextBox1();
            }
            else
            {
                if (this._paths.Count > _displayLimit) { this.richTextBox1.Text = "■Display limit■"; }
                else { SetrichTextBox1(); }
            }
        }
        
        /// <summary>
        /// Also runs during ReadConfig2, since it is wired in the designer.
        /// </summary>
        private void OnTopCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.OnTopCheckBox.Checked) { this.TopMost = true; }
            else { this.TopMost = false; }
        }
        
        private void CopyRadioButton1_CheckedChanged(Object sender, EventArgs e)
        {
            // CheckedChanged fires twice per switch, once for the button that was unchecked and
            // once for the one that was checked. The 0/-1 toggle skips the first event and
            // rebuilds on the second. _copyMode then names the newly checked mode for CopyChange.
            if (Form1._copyMode == 0) { Form1._copyMode = 1; CopyChange(); Form1._copyMode = -1; }
            else { Form1._copyMode = 0; }
        }
        private void CopyRadioButton2_CheckedChanged(Object sender, EventArgs e)
        {
            if (Form1._copyMode == 0) { Form1._copyMode = 2; CopyChange(); Form1._copyMode = -1; }
            else { Form1._copyMode = 0; }
        }
        private void CopyRadioButton3_CheckedChanged(Object sender, EventArgs e)
        {
            if (Form1._copyMode == 0) { Form1._copyMode = 3; CopyChange(); Form1._copyMode = -1; }
            else { Form1._copyMode = 0; }
        }
        private void CopyRadioButton4_CheckedChanged(Object sender, EventArgs e)
        {
            if (Form1._copyMode == 0) { Form1._copyMode = 4; CopyChange(); Form1._copyMode = -1; }
            else { Form1._copyMode = 0; }
        }
        private void CopyRadioButton5_CheckedChanged(Object sender, EventArgs e)
        {
            if (Form1._copyMode == 0) { Form1._copyMode = 5; CopyChange(); Form1._copyMode = -1; }
            else { Form1._copyMode = 0; }
        }
                
        /// <summary>
        /// Rebuilds the output for the mode in _copyMode without re-sorting, then resets _copyMode to
        /// -1 when it returns. It does not update the count box.
        /// </summary>
        public void CopyChange()
        {
            // Rebuilds the lines from _paths in their current order for the mode in _copyMode,
            // with the same conversions as DragDrop2; a mode outside 1 to 5 leaves _listText
            // empty, so SetText returns and the display stays cleared.
            this.richTextBox1.Text = ""; _listText = ""; this._lines.Clear();
            
            if (_copyMode == 1)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    this._lines.Add(this._paths[i - 1].TrimEnd('\t'));
                }
            }
            else if (_copyMode == 2)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    this._lines.Add(Path.GetFileName(this._paths[i - 1].TrimEnd('\t')));
                }
            }
            else if (_copyMode == 3)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    if (this._paths[i - 1].IndexOf("\t") > -1)
                    {
                        this._lines.Add(Path.GetFileName(this._paths[i - 1].TrimEnd('\t')));
                    }
                    else
                    {
                        this._lines.Add(Path.GetFileNameWithoutExtension(this._paths[i - 1]));
                    }
                }
            }
            else if (_copyMode == 4)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    string folder = Path.GetDirectoryName(this._paths[i - 1].TrimEnd('\t'));
                    if (folder == null)
                    {
                        this._lines.Add(Path.GetPathRoot(this._paths[i - 1].TrimEnd('\t')));
                    }
                    else
                    {
                        this._lines.Add(folder.TrimEnd('\\') + "\\");
                    }
                }
            }
            else if (_copyMode == 5)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    string folder = Path.GetDirectoryName(this._paths[i - 1].TrimEnd('\t'));
                    if (folder == null)
                    {
                        this._lines.Add(Path.GetPathRoot(this._paths[i - 1].TrimEnd('\t', '\\')));
                    }
                    else
                    {
                        this._lines.Add(folder.TrimEnd('\\'));
                    }
                }
            }
            _listText = String.Join("\r\n", _lines);
            SetText();
        }
        
        /// <summary>
        /// An empty display means nothing is loaded; the placeholder text for the display limit
        /// still counts as loaded.
        /// </summary>
        private void NewLineCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.richTextBox1.Text == "") { return; }
            
            if (this.NewLineCheckBox.Checked)
            {
                // Trim removes any existing trailing newline (and leading whitespace) before
                // exactly one CRLF is appended; the sound plays whether or not a copy happened.
                _listText = _listText.Trim() + "\r\n";
                if (_autoCopy || _commandLine)
                {
                    Clipboard.SetDataObject(_listText, true, Int32.MaxValue, 500);
                }
                PlaySound();
                if (_displayLimit == NoDisplayLimit)
                {
                    SetrichTextBox1();
                }
                else
                {
                    if (this._paths.Count > _displayLimit) { this.richTextBox1.Text = "■Display limit■"; }
                    else { SetrichTextBox1(); }
                }
            }
            else
            {
                // Same steps as the branch above, minus the trailing newline.
                _listText = _listText.Trim();
                if (_autoCopy || _commandLine)
                {
                    Clipboard.SetDataObject(_listText, true, Int32.MaxValue, 500);
                }
                PlaySound();
                if (_displayLimit == NoDisplayLimit)
                {
                    SetrichTextBox1();
                }
                else
                {
                    if (this._paths.Count > _displayLimit) { this.richTextBox1.Text = "■Display limit■"; }
                    else { SetrichTextBox1(); }
                }
            }
        }
        
        /// <summary>
        /// Unchecking leaves the current order in place; only checking sorts again.
        /// </summary>
        private void SortCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.SortCheckBox.Checked == false) { return; }
            
            // Same sort, folders-first move and conversion as DragDrop2, applied to the current
            // paths.
            this.richTextBox1.Text = ""; _listText = ""; this._lines.Clear();
            
            this._paths.Sort(delegate(String a, String b) {return new StringNum(a).CompareTo(new StringNum(b));});
            
            if (_foldersFirst)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    if (this._paths[i - 1].IndexOf("\t") == -1)
                    {
                        this._lines.Add(this._paths[i - 1]);
                        this._paths.RemoveAt(i - 1);
                        i += -1;
                    }
                }
                this._paths.AddRange(this._lines);
                this._lines.Clear();
            }

            if (this.CopyRadioButton1.Checked)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    this._lines.Add(this._paths[i - 1].TrimEnd('\t'));
                }
            }
            else if (this.CopyRadioButton2.Checked)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    this._lines.Add(Path.GetFileName(this._paths[i - 1].TrimEnd('\t')));
                }
            }
            else if (this.CopyRadioButton3.Checked)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    if (this._paths[i - 1].IndexOf("\t") > -1)
                    {
                        this._lines.Add(Path.GetFileName(this._paths[i - 1].TrimEnd('\t')));
                    }
                    else
                    {
                        this._lines.Add(Path.GetFileNameWithoutExtension(this._paths[i - 1]));
                    }
                }
            }
            else if (this.CopyRadioButton4.Checked)
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    string folder = Path.GetDirectoryName(this._paths[i - 1].TrimEnd('\t'));
                    if (folder == null)
                    {
                        this._lines.Add(Path.GetPathRoot(this._paths[i - 1].TrimEnd('\t')));
                    }
                    else
                    {
                        this._lines.Add(folder.TrimEnd('\\') + "\\");
                    }
                }
            }
            else
            {
                for (int i = 1; i <= this._paths.Count; i += 1)
                {
                    string folder = Path.GetDirectoryName(this._paths[i - 1].TrimEnd('\t'));
                    if (folder == null)
                    {
                        this._lines.Add(Path.GetPathRoot(this._paths[i - 1].TrimEnd('\t', '\\')));
                    }
                    else
                    {
                        this._lines.Add(folder.TrimEnd('\\'));
                    }
                }
            }
            _listText = String.Join("\r\n", this._lines);
            SetText();
            this.textBox2.Text = Convert.ToString(this._paths.Count);
        }

        /// <summary>
        /// Gives keyboard focus to whichever copy-mode button is checked, falling back to the
        /// fifth.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            
            if (CopyRadioButton1.Checked) { CopyRadioButton1.Focus(); }
            else if (CopyRadioButton2.Checked) { CopyRadioButton2.Focus(); }
            else if (CopyRadioButton3.Checked) { CopyRadioButton3.Focus(); }
            else if (CopyRadioButton4.Checked) { CopyRadioButton4.Focus(); }
            else { CopyRadioButton5.Focus(); }            
        }

        /// <summary>
        /// Copies regardless of the auto-copy setting; with nothing loaded it does nothing.
        /// </summary>
        private void CopyButton_Click(object sender, EventArgs e)
        {
            if (_listText != "")
            {
                Clipboard.SetDataObject(_listText, true, Int32.MaxValue, 500);
                PlaySound();
            }
        }
        
        /// <summary>
        /// Also empties the set, so the next drop in Add mode starts from nothing.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            _listText = "";
            this._pathSet.Clear();
            this._paths.Clear();
            this._lines.Clear();
            this.richTextBox1.Text = "";
            this.textBox2.Text = "";
        }

        public void SetrichTextBox1()
        {
            this.richTextBox1.Text = _listText;
        }

        /// <summary>
        /// Play is asynchronous; an exception from a missing or unusable player is swallowed.
        /// </summary>
        public void PlaySound()
        {
            if (SoundCheckBox.Checked)
            {
                try { soundplayer.Play(); } catch  {  }
            }
        }





        /// <summary>
        /// Standard disposal of the designer's component container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a left panel holds the copy modes, options and buttons, and a filling
        /// panel holds the read-only list above the count box. Only OnTop, the buttons and the form
        /// events are wired here; the copy-mode, Newline and Sort handlers are attached in
        /// Form1_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.CopyGroupBox = new System.Windows.Forms.GroupBox();
            this.CopyRadioButton5 = new System.Windows.Forms.RadioButton();
            this.CopyRadioButton4 = new System.Windows.Forms.RadioButton();
            this.CopyRadioButton3 = new System.Windows.Forms.RadioButton();
            this.CopyRadioButton2 = new System.Windows.Forms.RadioButton();
            this.CopyRadioButton1 = new System.Windows.Forms.RadioButton();
            this.OnTopCheckBox = new System.Windows.Forms.CheckBox();
            this.NewLineCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.SortCheckBox = new System.Windows.Forms.CheckBox();
            this.DropGroupBox = new System.Windows.Forms.GroupBox();
            this.DropRadioButton2 = new System.Windows.Forms.RadioButton();
            this.DropRadioButton1 = new System.Windows.Forms.RadioButton();
            this.CopyButton = new System.Windows.Forms.Button();
            this.SoundCheckBox = new System.Windows.Forms.CheckBox();
            this.QButton = new System.Windows.Forms.Button();
            this.GearButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.CopyGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.DropGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ClearButton
            // 
            this.ClearButton.BackColor = System.Drawing.Color.White;
            this.ClearButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ClearButton.Location = new System.Drawing.Point(11, 270);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(85, 23);
            this.ClearButton.TabIndex = 6;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = false;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // CopyGroupBox
            // 
            this.CopyGroupBox.Controls.Add(this.CopyRadioButton5);
            this.CopyGroupBox.Controls.Add(this.CopyRadioButton4);
            this.CopyGroupBox.Controls.Add(this.CopyRadioButton3);
            this.CopyGroupBox.Controls.Add(this.CopyRadioButton2);
            this.CopyGroupBox.Controls.Add(this.CopyRadioButton1);
            this.CopyGroupBox.Location = new System.Drawing.Point(11, 3);
            this.CopyGroupBox.Name = "CopyGroupBox";
            this.CopyGroupBox.Size = new System.Drawing.Size(85, 128);
            this.CopyGroupBox.TabIndex = 0;
            this.CopyGroupBox.TabStop = false;
            // 
            // CopyRadioButton5
            // 
            this.CopyRadioButton5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CopyRadioButton5.ForeColor = System.Drawing.Color.ForestGreen;
            this.CopyRadioButton5.Location = new System.Drawing.Point(6, 103);
            this.CopyRadioButton5.Name = "CopyRadioButton5";
            this.CopyRadioButton5.Size = new System.Drawing.Size(76, 16);
            this.CopyRadioButton5.TabIndex = 4;
            this.CopyRadioButton5.TabStop = true;
            this.CopyRadioButton5.Text = "D:";
            this.CopyRadioButton5.UseVisualStyleBackColor = true;
            // 
            // CopyRadioButton4
            // 
            this.CopyRadioButton4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CopyRadioButton4.ForeColor = System.Drawing.Color.ForestGreen;
            this.CopyRadioButton4.Location = new System.Drawing.Point(6, 81);
            this.CopyRadioButton4.Name = "CopyRadioButton4";
            this.CopyRadioButton4.Size = new System.Drawing.Size(76, 16);
            this.CopyRadioButton4.TabIndex = 3;
            this.CopyRadioButton4.TabStop = true;
            this.CopyRadioButton4.Text = "D:\\";
            this.CopyRadioButton4.UseVisualStyleBackColor = true;
            // 
            // CopyRadioButton3
            // 
            this.CopyRadioButton3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CopyRadioButton3.Location = new System.Drawing.Point(6, 59);
            this.CopyRadioButton3.Name = "CopyRadioButton3";
            this.CopyRadioButton3.Size = new System.Drawing.Size(76, 16);
            this.CopyRadioButton3.TabIndex = 2;
            this.CopyRadioButton3.TabStop = true;
            this.CopyRadioButton3.Text = "    File\r\n";
            this.CopyRadioButton3.UseVisualStyleBackColor = true;
            // 
            // CopyRadioButton2
            // 
            this.CopyRadioButton2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CopyRadioButton2.Location = new System.Drawing.Point(6, 37);
            this.CopyRadioButton2.Name = "CopyRadioButton2";
            this.CopyRadioButton2.Size = new System.Drawing.Size(76, 16);
            this.CopyRadioButton2.TabIndex = 1;
            this.CopyRadioButton2.TabStop = true;
            this.CopyRadioButton2.Text = "    File.ext\r\n";
            this.CopyRadioButton2.UseVisualStyleBackColor = true;
            // 
            // CopyRadioButton1
            // 
            this.CopyRadioButton1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CopyRadioButton1.Location = new System.Drawing.Point(6, 15);
            this.CopyRadioButton1.Name = "CopyRadioButton1";
            this.CopyRadioButton1.Size = new System.Drawing.Size(76, 16);
            this.CopyRadioButton1.TabIndex = 0;
            this.CopyRadioButton1.TabStop = true;
            this.CopyRadioButton1.Text = "D:\\File.ext";
            this.CopyRadioButton1.UseVisualStyleBackColor = true;
            // 
            // OnTopCheckBox
            // 
            this.OnTopCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OnTopCheckBox.AutoSize = true;
            this.OnTopCheckBox.Location = new System.Drawing.Point(11, 371);
            this.OnTopCheckBox.Name = "OnTopCheckBox";
            this.OnTopCheckBox.Size = new System.Drawing.Size(58, 16);
            this.OnTopCheckBox.TabIndex = 1;
            this.OnTopCheckBox.Text = "On top";
            this.OnTopCheckBox.UseVisualStyleBackColor = true;
            this.OnTopCheckBox.CheckedChanged += new System.EventHandler(this.OnTopCheckBox_CheckedChanged);
            // 
            // NewLineCheckBox
            // 
            this.NewLineCheckBox.Location = new System.Drawing.Point(11, 159);
            this.NewLineCheckBox.Name = "NewLineCheckBox";
            this.NewLineCheckBox.Size = new System.Drawing.Size(85, 16);
            this.NewLineCheckBox.TabIndex = 3;
            this.NewLineCheckBox.Text = "Newline";
            this.NewLineCheckBox.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.GhostWhite;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.SoundCheckBox);
            this.panel1.Controls.Add(this.OnTopCheckBox);
            this.panel1.Controls.Add(this.QButton);
            this.panel1.Controls.Add(this.GearButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(109, 400);
            this.panel1.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.CopyGroupBox);
            this.panel4.Controls.Add(this.NewLineCheckBox);
            this.panel4.Controls.Add(this.SortCheckBox);
            this.panel4.Controls.Add(this.DropGroupBox);
            this.panel4.Controls.Add(this.CopyButton);
            this.panel4.Controls.Add(this.ClearButton);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(107, 294);
            this.panel4.TabIndex = 11;
            // 
            // SortCheckBox
            // 
            this.SortCheckBox.Location = new System.Drawing.Point(11, 137);
            this.SortCheckBox.Name = "SortCheckBox";
            this.SortCheckBox.Size = new System.Drawing.Size(85, 16);
            this.SortCheckBox.TabIndex = 9;
            this.SortCheckBox.Text = "Sort";
            this.SortCheckBox.UseVisualStyleBackColor = true;
            // 
            // DropGroupBox
            // 
            this.DropGroupBox.Controls.Add(this.DropRadioButton2);
            this.DropGroupBox.Controls.Add(this.DropRadioButton1);
            this.DropGroupBox.Location = new System.Drawing.Point(11, 174);
            this.DropGroupBox.Name = "DropGroupBox";
            this.DropGroupBox.Size = new System.Drawing.Size(85, 61);
            this.DropGroupBox.TabIndex = 5;
            this.DropGroupBox.TabStop = false;
            // 
            // DropRadioButton2
            // 
            this.DropRadioButton2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.DropRadioButton2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DropRadioButton2.Location = new System.Drawing.Point(6, 37);
            this.DropRadioButton2.Name = "DropRadioButton2";
            this.DropRadioButton2.Size = new System.Drawing.Size(76, 16);
            this.DropRadioButton2.TabIndex = 1;
            this.DropRadioButton2.TabStop = true;
            this.DropRadioButton2.Text = "Add";
            this.DropRadioButton2.UseVisualStyleBackColor = true;
            // 
            // DropRadioButton1
            // 
            this.DropRadioButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.DropRadioButton1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DropRadioButton1.Location = new System.Drawing.Point(6, 15);
            this.DropRadioButton1.Name = "DropRadioButton1";
            this.DropRadioButton1.Size = new System.Drawing.Size(76, 16);
            this.DropRadioButton1.TabIndex = 0;
            this.DropRadioButton1.TabStop = true;
            this.DropRadioButton1.Text = "Overwrite";
            this.DropRadioButton1.UseVisualStyleBackColor = true;
            // 
            // CopyButton
            // 
            this.CopyButton.BackColor = System.Drawing.Color.DimGray;
            this.CopyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CopyButton.ForeColor = System.Drawing.Color.White;
            this.CopyButton.Location = new System.Drawing.Point(11, 241);
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(85, 23);
            this.CopyButton.TabIndex = 7;
            this.CopyButton.Text = "Copy";
            this.CopyButton.UseVisualStyleBackColor = false;
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // SoundCheckBox
            // 
            this.SoundCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SoundCheckBox.AutoSize = true;
            this.SoundCheckBox.Location = new System.Drawing.Point(11, 349);
            this.SoundCheckBox.Name = "SoundCheckBox";
            this.SoundCheckBox.Size = new System.Drawing.Size(55, 16);
            this.SoundCheckBox.TabIndex = 10;
            this.SoundCheckBox.Text = "Sound";
            this.SoundCheckBox.UseVisualStyleBackColor = true;
            // 
            // QButton
            // 
            this.QButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.QButton.Image = ((System.Drawing.Image)(resources.GetObject("QButton.Image")));
            this.QButton.Location = new System.Drawing.Point(74, 367);
            this.QButton.Name = "QButton";
            this.QButton.Size = new System.Drawing.Size(22, 22);
            this.QButton.TabIndex = 13;
            this.QButton.UseVisualStyleBackColor = true;
            this.QButton.Click += new System.EventHandler(this.QButton_Click);
            // 
            // GearButton
            // 
            this.GearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.GearButton.Image = ((System.Drawing.Image)(resources.GetObject("GearButton.Image")));
            this.GearButton.Location = new System.Drawing.Point(74, 342);
            this.GearButton.Name = "GearButton";
            this.GearButton.Size = new System.Drawing.Size(22, 22);
            this.GearButton.TabIndex = 12;
            this.GearButton.UseVisualStyleBackColor = true;
            this.GearButton.Click += new System.EventHandler(this.GearButton_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(109, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(445, 400);
            this.panel2.TabIndex = 5;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.richTextBox1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(445, 381);
            this.panel5.TabIndex = 4;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.GhostWhite;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.DetectUrls = false;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(443, 379);
            this.richTextBox1.TabIndex = 14;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.textBox2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 381);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(445, 19);
            this.panel3.TabIndex = 3;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.GhostWhite;
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox2.Location = new System.Drawing.Point(0, 0);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(445, 19);
            this.textBox2.TabIndex = 5;
            this.textBox2.WordWrap = false;
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(554, 400);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "Press";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.CopyGroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.DropGroupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Sort key that splits a string into alternating text and number runs, so that numbers
        /// compare by value instead of character by character.
        /// </summary>
        public class StringNum : IComparable<StringNum>
        {
            public StringNum(string value)
            {
                this._strings = new List<string>();
                this._numbers = new List<decimal>();
                bool isNumber = false;
                // Runs alternate, always starting with text, so "12a" gives texts ["", "a"] and
                // numbers [12]; the text list therefore has as many entries as the number list, or
                // one more.
                for (int i = 0, j; i < value.Length; i += j, isNumber = !isNumber)
                {
                    // Counts the run of characters whose digit-ness matches isNumber; ASCII digits
                    // and full-width digits both count as digits.
                    for (j = 0; i + j < value.Length && (('0' <= value[i + j] && value[i + j] <= '9' || '０' <= value[i + j] && !(value[i + j] > '９')) == isNumber); j++) { }
                    if (isNumber)
                    {
                        // Full-width digits are narrowed before parsing. When the run is too long
                        // for decimal, it is shortened by one and parsed again; a run of 30 nines
                        // becomes 28 nines, then an empty text run, then 99.
                        while (true) { try { _numbers.Add(decimal.Parse(Strings.StrConv(value.Substring(i, j), VbStrConv.Narrow, 1041))); } catch { j--; continue; } break; }
                    }
                    else
                    {
                        _strings.Add(value.Substring(i, j));
                    }
                }
            }
            /// <summary>
            /// Compares text runs pairwise (culture-sensitive), then the numbers at the same
            /// position; "file2" vs "file10" has equal text "file", and 2 &lt; 10 gives -1. Leading
            /// zeros do not count, so "a07" and "a7" compare equal.
            /// </summary>
            public int CompareTo(StringNum other)
            {
                int i;
                for (i = 0; i < _strings.Count && i < other._strings.Count; i++)
                {
                    int j = _strings[i].CompareTo(other._strings[i]);
                    if (j != 0) return j;
                    // When neither side has a number at this position, both text lists end here,
                    // so the keys are equal; when only one side has a number, that side sorts
                    // later.
                    if (i < _numbers.Count && i < other._numbers.Count)
                    {
                        j = _numbers[i].CompareTo(other._numbers[i]);
                        if (j != 0) return j;
                    }
                    else if (i == _numbers.Count && i == other._numbers.Count) return 0;
                    else if (i != _numbers.Count) return 1;
                    else return -1;
                }
                // When one key runs out of text runs first, the longer key sorts after: "a" comes
                // before "a1b".
                return (i == _strings.Count && i == other._strings.Count) ? 0 : (i != _strings.Count) ? 1 : -1;
            }
            /// <summary>
            /// The text runs in order, starting with a possibly empty one.
            /// </summary>
            private List<string> _strings;
            /// <summary>
            /// The number runs, where entry i follows text run i.
            /// </summary>
            private List<decimal> _numbers;
        }
        
        /// <summary>
        /// Deduplicates the paths across drops; entries for non-files carry the trailing tab, so a
        /// file and a folder with the same path stay distinct.
        /// </summary>
        private HashSet<string> _pathSet = new HashSet<string>();
        /// <summary>
        /// Ordered working list rebuilt from the set; the sort and folders-first steps reorder it
        /// in place.
        /// </summary>
        private List<string> _paths = new List<string>();
        /// <summary>
        /// Scratch list for the output lines, also used briefly to hold the files during the
        /// folders-first move.
        /// </summary>
        private List<string> _lines = new List<string>();
        
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox CopyGroupBox;
        private System.Windows.Forms.RadioButton CopyRadioButton3;
        private System.Windows.Forms.RadioButton CopyRadioButton2;
        private System.Windows.Forms.RadioButton CopyRadioButton1;
        private System.Windows.Forms.CheckBox OnTopCheckBox;
        private System.Windows.Forms.CheckBox NewLineCheckBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox DropGroupBox;
        private System.Windows.Forms.RadioButton DropRadioButton2;
        private System.Windows.Forms.RadioButton DropRadioButton1;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button CopyButton;
        private System.Windows.Forms.CheckBox SortCheckBox;
        private System.Windows.Forms.RadioButton CopyRadioButton5;
        private System.Windows.Forms.RadioButton CopyRadioButton4;
        private System.Windows.Forms.CheckBox SoundCheckBox;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button GearButton;
        private System.Windows.Forms.Button QButton;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Panel panel5;
    }
}
