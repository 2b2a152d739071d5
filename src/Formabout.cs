/*
 * Shows product name, version, build date and the license holder in a fixed dialog built in code.
 * The holder line defaults to ResAbout.demo and is replaced by the key's customer name only when
 * Sentinel.KeyPresent is true.
 */
using System.Drawing;
using System.Windows.Forms;
using SentinelNET;

namespace Elements
{
    /// <summary>
    /// Окно "О программе": версия и дата сборки (как в заголовке главной формы) и владелец лицензии
    /// (без ключа - демо-режим).
    /// </summary>
    public class Formabout : Form
    {
        public Formabout()
        {
            Text = ResAbout.about;
            BackColor = Color.FromArgb(255, 255, 192);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowIcon = ShowInTaskbar = false;
            ClientSize = new Size(360, 130);
            Padding = new Padding(13, 12, 13, 12);
            string user = ResAbout.demo;
            // GetKeyInfo is called only after KeyPresent reports a key, so without one no key data
            // is read.
            if (Sentinel.KeyPresent)
            {
                KeyInfo ki;
                Sentinel.GetKeyInfo(out ki);
                user = ki.CustomerName.ToString();
            }
            // The three lines are joined with "\n" into one auto-sized label docked to the top.
            // The padding below it keeps the text away from the button.
            var text = new Label
            {
                AutoSize = true,
                Dock = DockStyle.Top,
                Padding = new Padding(0, 0, 0, 12),
                Font = new Font("Microsoft Sans Serif", 9F),
                Text = Application.ProductName + " " + FormElemPanels.ver + "\n" +
                       ResReport.build + " " + FormElemPanels.daterow + "\n" + user
            };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30, BackColor = Color.Red,
                ForeColor = SystemColors.Control, FlatStyle = FlatStyle.Popup, Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold) };
            Controls.Add(ok);
            Controls.Add(text);
            // With AcceptButton set and DialogResult.OK on the button, Enter closes the dialog the
            // same way a click does.
            AcceptButton = ok;
        }
    }
}
