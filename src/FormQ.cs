/*
 * Help window whose only control is a read-only, scrolling text box docked to fill the form, so
 * the text follows the window's size.
 */
using System.Windows.Forms;

namespace Press
{
    /// <summary>
    /// Help window behind Form1's ? button.
    /// </summary>
    public class FormQ : Form
    {
        public FormQ()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.HelpTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // HelpTextBox
            // 
            this.HelpTextBox.BackColor = System.Drawing.Color.GhostWhite;
            this.HelpTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HelpTextBox.Location = new System.Drawing.Point(0, 0);
            this.HelpTextBox.Multiline = true;
            this.HelpTextBox.Name = "HelpTextBox";
            this.HelpTextBox.ReadOnly = true;
            this.HelpTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.HelpTextBox.TabStop = false;
            this.HelpTextBox.Size = new System.Drawing.Size(440, 420);
            this.HelpTextBox.TabIndex = 0;
            this.HelpTextBox.Text =
                "Press lists the paths of files and folders and copies the list to the clipboard.\r\n" +
                "\r\n" +
                "Drop files or folders on the window, or pass them on the command line (Press.exe a.txt folder). " +
                "A command-line run copies the list, plays the sound when Sound is on, and closes without showing the window.\r\n" +
                "\r\n" +
                "The list\r\n" +
                "  D:\\File.ext - the full path\r\n" +
                "  File.ext - the name with its extension\r\n" +
                "  File - the name without its extension (a folder keeps its whole name)\r\n" +
                "  D:\\ - the parent folder with the trailing \\\r\n" +
                "  D: - the parent folder without it\r\n" +
                "Choosing another form rebuilds the list and copies it.\r\n" +
                "\r\n" +
                "Sort: natural order, so file2 comes before file10. With \"folders first\" in the settings, folders come before files. Unchecking Sort keeps the order until the next drop.\r\n" +
                "Newline: the copied text ends with one newline.\r\n" +
                "Overwrite: a drop replaces the list. Add: a drop adds to the list; a path is listed once.\r\n" +
                "Copy: copies the list again. Clear: empties the list.\r\n" +
                "Sound: plays the sound file when the list is copied.\r\n" +
                "On top: keeps the window above other windows.\r\n" +
                "\r\n" +
                "The gear button opens the settings: the sound file, the display limit (a longer list shows only a marker while the whole list is still copied; -1 shows all), " +
                "copying the list on every drop, folders first, the background color and the text color of D:\\ and D:.\r\n" +
                "\r\n" +
                "The settings are kept in ini.utf8 beside Press.exe, read at start and written on close.";
            // 
            // FormQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(440, 420);
            this.Controls.Add(this.HelpTextBox);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormQ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox HelpTextBox;
    }
}
