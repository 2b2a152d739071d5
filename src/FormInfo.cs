/*
 * Shows a dialog with four text boxes (calculation name, project, client and performer) and moves
 * their contents in and out by each box's Tag: TITLE, PROJECT, CLIENT or USER. SaveDict copies the
 * texts into the shared infodict, which GetInfoDict refreshes first and getInfo returns as last
 * saved. GetData exports tag/text pairs, and SetDataFromCurelem or SetDataByTag fill the boxes
 * back from a dictionary or a pair list. SetDataByTag first sets the performer from the Sentinel
 * key, then skips that box when filling.
 */
using System.Drawing;
using System.Windows.Forms;
using Elements.Errors;
using SentinelNET;
using System.Collections.Generic;
using System;
using System.ComponentModel;

namespace Elements
{
    public class FormInfo : Form
    {
        private Label calcnamelabel;
        private TextBox calcname;
        private Label projectinfolabel;
        private TextBox projectname;
        private Label clientlabel;
        private TextBox client;
        private Label Makerlabel;
        private TextBox user;
        private Button buttonOK;

        //хранилище полученных данных на сохранение в XML

        private XmlSerializableDictionary<string, string> infodict = new XmlSerializableDictionary<string, string>();

        private IContainer components = null;

        public FormInfo()
        {
            InitializeComponent();
            // Width is four times the auto-sized client label, so it follows that label's text and
            // font, and never less than designed, so that the OK button stays inside (under Mono
            // the label is only as wide as its text); the height stays as designed.
            Size = new Size(Math.Max(clientlabel.Width * 4, Width), Height);
            // The minimum is taken after the width is computed, so the form can't shrink below it;
            // since the maximum height equals the height, only the width can change, up to 1000.
            MinimumSize = new Size(Width, Height);
            MaximumSize = new Size(1000, Height);
        }

        //методы

        public XmlSerializableDictionary<string, string> GetInfoDict()
        {
            // The dictionary is rebuilt from the current texts before it is returned, while
            // getInfo hands back the last snapshot, an empty dictionary if SaveDict never ran.
            SaveDict();
            return infodict;
        }
        //очистка полей

        public void clear()
        {
            calcname.Clear();
            user.Clear();
            projectname.Clear();
            client.Clear();
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            // buttonOK also has DialogResult.OK, so a modally shown form closes right after this
            // save.
            SaveDict();
        }

        internal XmlSerializableDictionary<string, string> getInfo()
        {
            return infodict;
        }

        //сохранение данных о расчёте
        public void SaveDict()
        {
            // Each call makes a new dictionary, so one a caller already holds keeps the old
            // values. Add throws on a repeated tag, and Tag.ToString needs every TextBox to have a
            // tag; the four designed tags are distinct.
            infodict = new XmlSerializableDictionary<string, string>();
            // Controls holds the boxes in reverse of their visual order: user, client,
            // projectname, calcname.
            foreach (Control cntrl in Controls)
            {
                if (cntrl is TextBox)
                {
                    //собираем данные таг, текст
                    if (cntrl.Text == null || cntrl.Text.Length == 0)
                    {
                        infodict.Add(cntrl.Tag.ToString(), string.Empty);
                    }
                    else
                        infodict.Add(cntrl.Tag.ToString(), cntrl.Text);
                }
            }
        }

        //предоставляем данные о расчёте
        public List<string[]> GetData()
        {
            //лист для результата
            List<string[]> result = new List<string[]>();
            //get data from controls literate them
            foreach (Control cntrl in Controls)
            {
                //учитываем только textbox
                if (cntrl is TextBox)
                {
                    // A calcname holding "Bridge" gives {"TITLE", "Bridge"}; the list comes out as
                    // USER, CLIENT, PROJECT, TITLE.
                    result.Add(new string[] { cntrl.Tag.ToString().ToUpper(), cntrl.Text });
                }
            }
            //возвращаем результат
            return result;
        }

        //устанавливаем данные о расчёте используя словарь
        public void SetDataFromCurelem(Dictionary<string, string> data)
        {
            //если на входе нуль
            if (data == null)
            {
                return;
            }
            //получаем данные итерируясь по контролам
            foreach (Control control in Controls)
            {
                //учитываем только textbox и те кто в переданном массиве
                if (control is TextBox)
                {
                    string ss = null;
                    // The lookup uses the upper-cased tag, so with the default case-sensitive
                    // comparer the keys must be upper case. Boxes with no matching key keep their
                    // text, and unlike SetDataByTag this also fills USER.
                    if (data.TryGetValue(control.Tag.ToString().ToUpper(), out ss))
                    {
                        control.Text = ss;
                    }
                }
            }
        }

        //устанавливаем пользователя
        private void setUser()
        {
            // With a key present the performer is its customer name; otherwise the demo text from
            // resources is shown.
            if (Sentinel.KeyPresent)
            {
                KeyInfo ki;
                Sentinel.GetKeyInfo(out ki);
                user.Text = ki.CustomerName.ToString();
            }
            else
            {
                user.Text = ResAbout.demo;
            }
        }

        //Передача данных в форму
        public void SetDataByTag(List<string[]> data)
        {
            // This runs before the null check, so even a null list leaves the performer box
            // filled.
            setUser();
            //если на входе null то информируем
            if (data == null)
            {
                MessageBox.Show(ResErrors.regopterr);
                Logger.writeException(new Exception("Форма общих данных не получила данные (null). См.log.txt."));
                return;
            }
            //итерируемся по контролам
            foreach (Control control in Controls)
            {
                //учитываем только textbox и те кроме user
                if (control is TextBox && control.Tag != null && !control.Tag.ToString().ToUpper().Equals("USER"))
                {
                    foreach (string[] pair in data)
                    {
                        // Every pair is scanned, so a later match for the same tag overwrites an
                        // earlier one; each pair needs at least two elements.
                        if (pair[0].ToUpper().Equals(control.Tag.ToString().ToUpper()))
                        {
                            control.Text = pair[1];
                        }
                    }
                }
            }
        }

        //возвращаем передаём тэг текстбокса
        public string GetcalcnameTag()
        {
            return calcname.Tag.ToString().ToUpper();
        }

        //возвращаем строку наименования расчёта
        public string Getcalcname()
        {
            return calcname.Text;
        }

        public string GetprojectnameeTag()
        {
            return projectname.Tag.ToString().ToUpper();
        }

        public string Getprojectnamee()
        {
            return projectname.Text;
        }

        public string GetclienteTag()
        {
            return client.Tag.ToString().ToUpper();
        }

        public string Getcliente()
        {
            return client.Text;
        }
        public string GetuserTag()
        {
            return user.Tag.ToString().ToUpper();
        }

        public string Getuser()
        {
            return user.Text;
        }

        //Событие на клавишу F1
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true stops further handling of F1; other keys keep their default
            // processing.
            if (keyData.Equals(Keys.F1))
            {
                Help.ShowHelp(this, FormElemPanels.helppath);
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top-docked controls are laid out starting from the last one in Controls, so the Add
        /// calls run in reverse to put calcnamelabel at the top.
        /// </summary>
        private void InitializeComponent()
        {
            calcnamelabel = new Label();
            calcname = new TextBox();
            projectinfolabel = new Label();
            projectname = new TextBox();
            clientlabel = new Label();
            client = new TextBox();
            Makerlabel = new Label();
            user = new TextBox();
            buttonOK = new Button();
            SuspendLayout();
            // 
            // calcnamelabel
            // 
            calcnamelabel.AutoSize = true;
            calcnamelabel.Dock = DockStyle.Top;
            calcnamelabel.Location = new Point(13, 12);
            calcnamelabel.Margin = new Padding(7, 6, 7, 6);
            calcnamelabel.Name = "calcnamelabel";
            calcnamelabel.Padding = new Padding(0, 12, 0, 4);
            calcnamelabel.Size = new Size(163, 32);
            calcnamelabel.TabIndex = 0;
            calcnamelabel.Text = "Наименование расчета";
            // 
            // calcname
            // 
            calcname.Dock = DockStyle.Top;
            calcname.Location = new Point(13, 44);
            calcname.Margin = new Padding(4);
            calcname.MaxLength = 80;
            calcname.Name = "calcname";
            calcname.Size = new Size(371, 22);
            calcname.TabIndex = 1;
            calcname.Tag = "TITLE";
            // 
            // projectinfolabel
            // 
            projectinfolabel.AutoSize = true;
            projectinfolabel.Dock = DockStyle.Top;
            projectinfolabel.Location = new Point(13, 66);
            projectinfolabel.Margin = new Padding(7, 6, 7, 6);
            projectinfolabel.Name = "projectinfolabel";
            projectinfolabel.Padding = new Padding(0, 12, 0, 4);
            projectinfolabel.Size = new Size(74, 32);
            projectinfolabel.TabIndex = 2;
            projectinfolabel.Text = "О проекте";
            // 
            // projectname
            // 
            projectname.Dock = DockStyle.Top;
            projectname.Location = new Point(13, 98);
            projectname.Margin = new Padding(4);
            projectname.MaxLength = 80;
            projectname.Name = "projectname";
            projectname.Size = new Size(371, 22);
            projectname.TabIndex = 3;
            projectname.Tag = "PROJECT";
            // 
            // clientlabel
            // 
            clientlabel.AutoSize = true;
            clientlabel.Dock = DockStyle.Top;
            clientlabel.Location = new Point(13, 120);
            clientlabel.Margin = new Padding(7, 6, 7, 6);
            clientlabel.Name = "clientlabel";
            clientlabel.Padding = new Padding(0, 12, 0, 4);
            clientlabel.Size = new Size(70, 32);
            clientlabel.TabIndex = 4;
            clientlabel.Text = "Заказчик";
            // 
            // client
            // 
            client.Dock = DockStyle.Top;
            client.Location = new Point(13, 152);
            client.Margin = new Padding(4);
            client.MaxLength = 80;
            client.Name = "client";
            client.Size = new Size(371, 22);
            client.TabIndex = 5;
            client.Tag = "CLIENT";
            // 
            // Makerlabel
            // 
            Makerlabel.AutoSize = true;
            Makerlabel.Dock = DockStyle.Top;
            Makerlabel.Location = new Point(13, 174);
            Makerlabel.Margin = new Padding(7, 6, 7, 6);
            Makerlabel.Name = "Makerlabel";
            Makerlabel.Padding = new Padding(0, 12, 0, 4);
            Makerlabel.Size = new Size(94, 32);
            Makerlabel.TabIndex = 10;
            Makerlabel.Text = "Исполнитель";
            // 
            // user
            // 
            user.Dock = DockStyle.Top;
            user.Location = new Point(13, 206);
            user.Margin = new Padding(7, 6, 7, 18);
            user.MaxLength = 80;
            user.Name = "user";
            user.Size = new Size(371, 22);
            user.TabIndex = 11;
            user.Tag = "USER";
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.BackColor = Color.Red;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.FlatStyle = FlatStyle.Popup;
            buttonOK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            buttonOK.ForeColor = SystemColors.Control;
            buttonOK.ImeMode = ImeMode.NoControl;
            buttonOK.Location = new Point(324, 238);
            buttonOK.Margin = new Padding(13, 6, 7, 6);
            buttonOK.Name = "buttonOK";
            buttonOK.Padding = new Padding(3);
            buttonOK.Size = new Size(59, 39);
            buttonOK.TabIndex = 15;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = false;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // FormInfo
            // 
            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = Color.FromArgb(255, 255, 192);
            ClientSize = new Size(397, 284);
            ControlBox = false;
            Controls.Add(buttonOK);
            Controls.Add(user);
            Controls.Add(Makerlabel);
            Controls.Add(client);
            Controls.Add(clientlabel);
            Controls.Add(projectname);
            Controls.Add(projectinfolabel);
            Controls.Add(calcname);
            Controls.Add(calcnamelabel);
            Margin = new Padding(4);
            Name = "FormInfo";
            Padding = new Padding(13, 12, 13, 12);
            ShowIcon = false;
            ShowInTaskbar = false;
            Tag = "//Информация о расчете";
            Text = "Информация о расчете";
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
