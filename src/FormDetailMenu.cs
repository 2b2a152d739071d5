/*
 * Shows a menu of detail types and reports the chosen one to subscribers through DetailChanged,
 * which fires on every assignment to Detailchoice. Detail buttons, their shortcut keys and the
 * SetPipe-style helpers all lead to buttonDetail_Click, which maps the clicked button's Name to a
 * ResDetType value. Loading lets the user pick a file instead. The file's path goes into the Tag
 * of the caller-supplied Parentload button, this form closes, and Parentload is clicked so its
 * owner handles the file.
 */
using System;
using System.Windows.Forms;
using Elements.Errors;
using System.IO;
using System.Runtime.CompilerServices;

namespace Elements
{
    public partial class FormDetailMenu : Form
    {
        private string detailchoice;
        /// <summary>
        /// Button owned by the caller; buttonLoad_Click writes the chosen file path into its Tag
        /// and clicks it, so it must be set before any load.
        /// </summary>
        internal Button parentload;
        OpenFileDialog openFileDialog1;

        public Button Parentload
        {
            get
            {
                return parentload;
            }

            set
            {
                parentload = value;
            }
        }

        /// <summary>
        /// Starts with an empty handler, so the event is never null and raising it works with no
        /// subscribers.
        /// </summary>
        public event DetailEventArgs.DetailEventHandler DetailChanged = e => { };

        protected virtual void OnDetailChanged(object sender, DetailEventArgs e)
        {
            DetailEventArgs.DetailEventHandler handler = DetailChanged;

            handler?.Invoke(e);
        }

        /// <summary>
        /// The setter raises DetailChanged on every assignment, including a repeat of the same
        /// value and the reset to pipe after a missing file.
        /// </summary>
        internal string Detailchoice
        {
            get => detailchoice;

            set
            {
                detailchoice = value;
                DetailEventArgs args = new DetailEventArgs(value);
                OnDetailChanged(this, args);
            }
        }

        internal string path = Application.StartupPath;
        private bool first;

        /// <summary>
        /// When true, Alt+F4 exits the whole application instead of only closing this menu.
        /// </summary>
        public bool First
        {
            get
            {
                return first;
            }

            set
            {
                first = value;
            }
        }

        public FormDetailMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared Click handler of the five detail buttons; it dispatches on the control's Name, so
        /// a renamed button no longer sets any choice.
        /// </summary>
        private void buttonDetail_Click(object sender, EventArgs e)
        {
            Button b = sender as Button;
            switch (b.Name)
            {
                case "buttonPipe":
                    Detailchoice = ResDetType.pipe;
                    break;
                case "buttonBend":
                    Detailchoice = ResDetType.elbow;
                    break;
                case "buttonTaper":
                    Detailchoice = ResDetType.reducer;
                    break;
                case "buttonTee":
                    Detailchoice = ResDetType.tee;
                    break;
                case "buttonEnd":
                    Detailchoice = ResDetType.end;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Selection from code goes through PerformClick, so the same handler and DetailChanged
        /// event run as for a mouse click.
        /// </summary>
        internal void SetPipe()
        {
            buttonPipe.PerformClick();      
        }

        internal void SetBend()
        {
            buttonBend.PerformClick();
        }

        internal void SetTaper()
        {
            buttonTaper.PerformClick();
        }

        internal void SetTee()
        {
            buttonTee.PerformClick();
        }
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            // The dialog is created on first use and then reused, so its filter settings are
            // applied once.
            if (openFileDialog1 == null)
            {
                CreateOpenFDial();
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string path = openFileDialog1.FileName;
                // Ensures a detail type exists before the form closes, so subscribers get a choice
                // even when the user only loaded a file.
                if (Detailchoice == null) { Detailchoice = ResDetType.pipe; };

                try
                {
                    if (!File.Exists(path))
                    {
                        MessageBox.Show(ResErrors.openerr1 + "\n" + path + ".");
                        Detailchoice = ResDetType.pipe;
                        return;
                    }
                    // The path must be in Tag, and the static QuickLoad flag set, before
                    // Parentload is clicked, because that click runs the owner's handler.
                    Parentload.Tag = path;
                    AbstrElement.QuickLoad = true;
                    Close();
                    Parentload.PerformClick();
                }
                catch (Exception ex)
                {
                    // Any exception in the block, including one from an unset Parentload, is
                    // logged and reported together with the file path.
                    Logger.writeException(ex);
                    MessageBox.Show(ResErrors.openerr + "\n" + path);
                }
            }
        }

        private void CreateOpenFDial()
        {
            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Tclc files (*.tclc)|*.tclc|Txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
        }

        internal void GetLoad()
        {
            buttonLoad.PerformClick();
        }
        /// <summary>
        /// Enables button1, which closes the menu once a detail has been chosen.
        /// </summary>
        internal void Closable()
        {
            button1.Enabled = true;
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Closing is refused until some detail is chosen, so this path never leaves Detailchoice
        /// null.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Detailchoice == null)
            {
                return;
            }
            Close();
        }

        private void FormDetailMenu_Leave(object sender, EventArgs e)
        {

        }

        internal void DisableLoad()
        {
            buttonLoad.Enabled = false;
        }

        /// <summary>
        /// Single keys mirror the buttons: for example, R clicks buttonTaper and sets the reducer
        /// choice, Backspace clicks button1 and Escape exits. Returning true keeps the key from
        /// reaching other controls.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.P))
            {
                buttonPipe.PerformClick();
                return true;
            }

            else if (keyData == (Keys.B))
            {
                buttonBend.PerformClick();
                return true;
            }

            else if (keyData == (Keys.R))
            {
                buttonTaper.PerformClick();
                return true;
            }

            else if (keyData == (Keys.T))
            {
                buttonTee.PerformClick();
                return true;
            }

            else if (keyData == (Keys.L))
            {
                buttonLoad.PerformClick();
                return true;
            }

            else if (keyData == (Keys.Escape))
            {
                buttonExit.PerformClick();
                return true;
            }

            else if (keyData == (Keys.Back))
            {
                button1.PerformClick();
                return true;
            }

            else if (keyData == (Keys.F4 | Keys.Alt))
            {
                // With ControlBox off, Alt+F4 is handled here: it exits the application when First
                // is true and otherwise closes only this form.
                if (First != false) { Application.Exit();
                    
                }
                else
                {
                    Close();
                }
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
