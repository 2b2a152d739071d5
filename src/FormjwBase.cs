/*
 * Base dialog that lists the weld strength coefficients passed in by a subclass. A double click or
 * the OK button stores the selected value in jwset and closes with OK. The values array is kept
 * and indexed by list position. texts, when given, is indexed the same way, so it needs at least
 * as many entries as values.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// Общая часть окон выбора коэффициента прочности сварного шва. Выбранное значение - в jwset;
    /// jwset = 0, если окно закрыто без выбора (вызывающий код тогда оставляет прежнее значение).
    /// </summary>
    public class FormjwBase : Form
    {
        public double jwset;
        private readonly double[] values;
        private readonly ListBox list;

        protected FormjwBase(string caption, double[] values, string[] texts)
        {
            this.values = values;
            Text = caption;
            BackColor = Color.FromArgb(255, 255, 192);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowIcon = ShowInTaskbar = false;
            // The height grows 22 px per value. Four values give 40 + 88 + 45 = 173.
            ClientSize = new Size(600, 40 + 22 * values.Length + 45);
            Padding = new Padding(8);
            list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, Font = new Font("Microsoft Sans Serif", 9F) };
            for (int i = 0; i < values.Length; i++)
                list.Items.Add(values[i].ToString("0.0#") + (texts == null ? string.Empty : "  -  " + texts[i]));
            list.DoubleClick += (s, e) => Choose(list.SelectedIndex);
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 30, BackColor = Color.Red, ForeColor = SystemColors.Control,
                FlatStyle = FlatStyle.Popup, Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold) };
            // The OK button has no DialogResult of its own. With no row selected, Choose returns
            // early and the dialog stays open.
            ok.Click += (s, e) => Choose(list.SelectedIndex);
            var head = new Label { Text = caption, Dock = DockStyle.Top, AutoSize = false, Height = 30,
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold) };
            Controls.Add(list);
            Controls.Add(ok);
            Controls.Add(head);
            AcceptButton = ok;
        }

        /// <summary>
        /// Выбор строки таблицы: index &lt; 0 (ничего не выбрано) не меняет jwset.
        /// </summary>
        internal void Choose(int index)
        {
            if (index < 0) return;
            // Index i maps straight to values[i], because the list items were added in the same
            // order.
            jwset = values[index];
            DialogResult = DialogResult.OK;
        }
    }
}
