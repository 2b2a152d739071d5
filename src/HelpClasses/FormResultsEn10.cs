using System;
using System.Windows.Forms;

namespace Elements.HelpClasses
{
    /// <summary>
    /// Панель тройника для EN 10253-2 (приложение A). Строки 0-10 строятся здесь; строку 11 (радиус
    /// горловины) и строки 12-14 (присоединяемые трубы) добавляет форма для типа A
    /// (ChangeFielsForCurrentTeeType -> CreateRcRow), поэтому панель - TableLayoutPanel.
    /// </summary>
    internal class FormResultsEn10 : FormResultsBase
    {
        private ComboBox teetype;

        internal FormResultsEn10(FormElemPanels that) : base(that)
        {
            teepanel.Controls.Add(new Label { Text = "Тип тройника", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            teetype = new ComboBox { Name = "teetype", DropDownStyle = ComboBoxStyle.DropDownList, Width = 58, Anchor = AnchorStyles.Left };
            teetype.Items.AddRange(Enum.GetNames(typeof(TeeType)));
            teetype.SelectedIndex = (int)parentform.currentelem.Tee_type;
            teetype.SelectionChangeCommitted += Teetype_SelectionChangeCommitted;
            teepanel.Controls.Add(teetype, 3, 1);
            AddRow(teepanel, 2, ResReport.Da, "D =", "DA", "Main_Diameter");
            AddRow(teepanel, 3, "Наружный диаметр горловины", "D1 =", "DS", "Branch_diameter");
            AddRow(teepanel, 4, ResReport.S, "T =", "T", "Main_Stoutness");
            AddRow(teepanel, 5, "Толщина стенки горловины", "T1 =", "SS", "Branch_stoutness");
            AddRow(teepanel, 6, "Длина корпуса от оси горловины", "F =", "F", "Pipe_Length");
            AddRow(teepanel, 7, "Высота горловины от оси корпуса", "G =", "G", "Neck_height");
            AddRow(teepanel, 8, "Минимальная толщина стенки корпуса", "Tmin =", "TMIN", "Tmin");
            AddRow(teepanel, 9, "Минимальная толщина стенки горловины", "T1min =", "T1MIN", "T1min");
            AddJwRow(teepanel, 10, ResReport.jw, "z =", "FI", "Long_weld_durability");
        }

        public override void RebindTeepanel()
        {
            base.RebindTeepanel();
            teetype.SelectedIndex = (int)parentform.currentelem.Tee_type;
        }

        private void Teetype_SelectionChangeCommitted(object sender, EventArgs e)
        {
            parentform.currentelem.Tee_type = (TeeType)teetype.SelectedIndex;
            parentform.ChangeFielsForCurrentTeeType();
            parentform.ClearResults();
        }
    }
}
