/*
 * Builds the tee input tables in code and wires each input box to a double property of
 * AbstrElement, found by name through reflection. Each row turns the property's getter and setter
 * into typed delegates. A box therefore reads and writes whatever element parentform.currentelem
 * points to when the user leaves the field. Boxes are collected into two lists by table.
 * RebindTeepanel and RebindFi refresh those boxes from the current element through the parent
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Elements.Errors;

namespace Elements.HelpClasses
{
    /// <summary>
    /// Общая часть панелей тройника. Строка таблицы: надпись | - | символ | поле | единицы (или кнопка φ).
    /// Tag поля - {КЛЮЧ, свойство элемента}, как у полей PanelPipeGeom; поле привязано к текущему
    /// элементу формы, введённое значение записывается в элемент при уходе из поля.
    /// </summary>
    internal abstract class FormResultsBase : ITeeConvertable
    {
        protected FormElemPanels parentform;// форма, на которой размещается панель
        protected TableLayoutPanel teepanel;
        protected TableLayoutPanel fipanel;
        /// <summary>
        /// Filled only by AddRow, split by table. Only the boxes held here are refreshed by the
        /// Rebind methods.
        /// </summary>
        private readonly List<TextBox> teeboxes = new List<TextBox>();
        private readonly List<TextBox> fiboxes = new List<TextBox>();

        protected FormResultsBase(FormElemPanels that)
        {
            parentform = that;
            teepanel = NewTable();
            teepanel.Tag = "//Геометрия тройника";
            AddTitle(teepanel, 0, ResReport.Geometrylabel);
        }

        public Panel GetTeePanel() { return teepanel; }
        public Panel GetFiPanel() { return fipanel; }
        public virtual void RebindTeepanel() { teeboxes.ForEach(parentform.RebindSourceToTB); }
        public void RebindFi() { fiboxes.ForEach(parentform.RebindSourceToTB); }

        protected static TableLayoutPanel NewTable()
        {
            // The five columns are: label, an empty spacer (column 1), symbol, box, and unit or
            // button. GrowOnly lets the table grow but never shrink.
            var t = new TableLayoutPanel { ColumnCount = 5, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowOnly,
                BackColor = SystemColors.ButtonHighlight, Margin = new Padding(2) };
            for (int i = 0; i < 5; i++) t.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            return t;
        }

        protected static void AddTitle(TableLayoutPanel t, int row, string text)
        {
            var l = new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(2, 5, 2, 2),
                Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 204) };
            t.Controls.Add(l, 0, row);
            // A title spans columns 0 to 2, so it covers the label and symbol columns only.
            t.SetColumnSpan(l, 3);
        }

        /// <summary>
        /// Строка ввода; unit == null - без единиц (место под кнопку выбора φ).
        /// </summary>
        protected TextBox AddRow(TableLayoutPanel t, int row, string text, string sym, string key, string prop, string unit)
        {
            // prop must name a public double property of AbstrElement with public get and set.
            // Otherwise GetProperty or CreateDelegate throws while the panel is being built.
            PropertyInfo p = typeof(AbstrElement).GetProperty(prop);
            var box = new TextBox { Name = prop, Size = new Size(58, 20), BackColor = Color.PeachPuff, Anchor = AnchorStyles.Left,
                Margin = new Padding(2), Tag = new string[2] { key, prop } };
            t.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(2) }, 0, row);
            t.Controls.Add(new Label { Text = sym, AutoSize = true, Anchor = AnchorStyles.Right, Margin = new Padding(2) }, 2, row);
            t.Controls.Add(box, 3, row);
            if (unit != null)
                t.Controls.Add(new Label { Text = unit, AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(2) }, 4, row);
            // These are open-instance delegates: the element is passed on each call. One pair
            // therefore serves whichever element is current.
            var get = (Func<AbstrElement, double>)Delegate.CreateDelegate(typeof(Func<AbstrElement, double>), p.GetGetMethod());
            var set = (Action<AbstrElement, double>)Delegate.CreateDelegate(typeof(Action<AbstrElement, double>), p.GetSetMethod());
            box.Leave += (s, e) => BoxLeave(box, e, get, set);
            box.TextChanged += parentform.tee_general_TCH;
            box.KeyDown += parentform.Enter_KeyDown;
            // The box is filled from the current element as soon as its events are wired.
            parentform.RebindSourceToTB(box);
            (t == fipanel ? fiboxes : teeboxes).Add(box);
            return box;
        }

        protected TextBox AddRow(TableLayoutPanel t, int row, string text, string sym, string key, string prop)
        {
            return AddRow(t, row, text, sym, key, prop, ResReport.lengthunit);
        }

        /// <summary>
        /// Строка коэффициента прочности шва с кнопкой выбора значения из таблицы нормы (chooseFi).
        /// </summary>
        protected void AddJwRow(TableLayoutPanel t, int row, string text, string sym, string key, string prop)
        {
            TextBox box = AddRow(t, row, text, sym, key, prop, null);
            PropertyInfo p = typeof(AbstrElement).GetProperty(prop);
            var b = new Button { Size = new Size(box.Height - 2, box.Height - 2), Anchor = AnchorStyles.Left, Margin = new Padding(2),
                BackgroundImage = Properties.Resources.mask, BackgroundImageLayout = ImageLayout.Stretch, UseVisualStyleBackColor = true };
            b.Click += (s, e) =>
            {
                // The current value is read through reflection and unboxed as double. It goes to
                // chooseFi, and the result is written back to the same property.
                p.SetValue(parentform.currentelem, parentform.chooseFi((double)p.GetValue(parentform.currentelem)));
                // привязка односторонняя и без уведомлений, поэтому поле перечитывается из элемента
                parentform.RebindSourceToTB(box);
            };
            t.Controls.Add(b, 4, row);
        }

        /// <summary>
        /// Уход из поля: как rc_Leave/pipejw_tb формы - разбор General_Leave, запись в элемент (сеттер
        /// отвергает недопустимое значение исключением ArgumentException), округление, цвет.
        /// </summary>
        private void BoxLeave(TextBox box, EventArgs e, Func<AbstrElement, double> get, Action<AbstrElement, double> set)
        {
            // Only a user edit sets Modified. Text assigned from code does not trigger parsing.
            if (!box.Modified) return;
            // v starts as NaN and is filled by General_Leave through ref.
            double v = double.NaN;
            parentform.General_Leave(ref v, box, e);
            try
            {
                // An unchanged value is skipped unless the box is red from an earlier rejection.
                // NaN never equals itself, so a NaN value always reaches the setter.
                if (get(parentform.currentelem) == v && box.BackColor != Color.IndianRed) return;
                set(parentform.currentelem, v);
                // The displayed text is rounded to two decimals, for example 5.678 becomes 5.68. A
                // NaN value leaves the text unchanged.
                if (!double.IsNaN(v)) box.Text = Math.Round(v, 2).ToString();
                // Aquamarine marks an emptied box and PeachPuff a filled one, the colour boxes get
                // at creation.
                box.BackColor = box.TextLength == 0 ? Color.Aquamarine : Color.PeachPuff;
            }
            catch (ArgumentException ex)
            {
                parentform.MesgShowOnlySlow(ResErrors.incorval + ex.Message);
                box.Focus();
                // The red colour is what lets the equality test above pass the next identical
                // entry on to the setter.
                box.BackColor = Color.IndianRed;
            }
        }
    }
}
