using System;
using System.Windows.Forms;

namespace Elements
{
    /// <summary>
    /// интеграционные проверки ПО, в ходе которой вводятся входные данные на форму (см. тесты), фиксируются реакции компонентов (элементов) на эти данные,
    /// тесты запускаются из формы FormElem 
    /// </summary>
    class IntegrTest
    {
        /// <summary>
        /// The form every test drives; the constructor guarantees it is never null afterwards.
        /// </summary>
        private FormElemPanels formundertest = null;
        internal IntegrTest( FormElemPanels form )
        {
            // A missing form is rejected here, so no test method has to check for null itself.
            if( form == null )
            {
                throw new NullReferenceException( "тестируемая форма не найдена." );
            }

            formundertest = form;
        }
        /* вводится символ в поле, ожидается сообщение об ошибке при расчете */
        internal void TestFieldsOnChar()
        {
            // Only text boxes placed directly inside a Panel are reached; boxes nested deeper or
            // lying on the form itself keep their values.
            foreach( Control c in formundertest.Controls )
            {
                if( c is Panel )
                {
                    foreach( Control b in c.Controls )
                    {
                        // Disabled boxes are skipped so that fields the user cannot edit keep
                        // their current contents.
                        if( b is TextBox && b.Enabled )
                        {
                            b.Text = "a";
                        }
                    }
                }
            }
        }
        //заведомо отрицательное значение
        internal void TestFieldsOnNegative()
        {
            foreach( Control c in formundertest.Controls )
            {
                if( c is Panel )
                {
                    foreach( Control b in c.Controls )
                    {
                        if( b is TextBox && b.Enabled )
                        {
                            b.Text = "-1";
                        }
                    }
                }
            }
        }
        internal void TestOnToleranceOnNegatrive()
        {
            // The first argument is negative and the second positive, so only the negative lower
            // bound is being exercised.
            formundertest.AddC( "-10", "21" );
        }
        //для целых полей нецелое положительное,в результате ожидается округление вниз
        internal void TestOnPoint()
        {
            foreach( Control c in formundertest.Controls )
            {
                if( c is Panel )
                {
                    foreach( Control b in c.Controls )
                    {
                        if( b is TextBox && b.Enabled )
                        {
                            // A fractional value with a point separator; whether it parses depends
                            // on the culture used by the form's own parsing.
                            b.Text = "10.1";
                        }
                    }
                }
            }
        }
        //для целых полей нецелое положительное,в результате ожидается округление вниз
        internal void TestOnComma()
        {
            foreach( Control c in formundertest.Controls )
            {
                if( c is Panel )
                {
                    foreach( Control b in c.Controls )
                    {
                        if( b is TextBox && b.Enabled )
                        {
                            // Despite the method's name, this value also uses a point, not a
                            // comma.
                            b.Text = "20.2";
                        }
                    }
                }
            }
        }
        /* пустые поля в расчете не должны привести к ошибкам и ожидается действия не совершенные */
        internal void TestOnCalcWithEmptyFields()
        {
            // The form is cleared first so that the first calculation runs with every field empty.
            formundertest.ClearForm();
            formundertest.RunCalc();
            // Defaults are restored before each group, so every later call leaves only the named
            // field empty and the rest valid.
            formundertest.SetDefaultPipe();
            // Both null and the empty string are passed, so the form's handling of each kind of
            // absent value is exercised.
            formundertest.Add_C11_C12_CCOR( null, null, string.Empty );
            formundertest.RunCalc();
            formundertest.Add_C11_C12_CCOR( null, string.Empty, null );
            formundertest.RunCalc();
            formundertest.Add_C11_C12_CCOR( string.Empty, null, null );
            formundertest.RunCalc();
            formundertest.SetDefaultPipe();
            formundertest.Add_Year_Temp_pres( string.Empty, null, null );
            formundertest.RunCalc();
            formundertest.Add_Year_Temp_pres( string.Empty, string.Empty, string.Empty );
            formundertest.RunCalc();
        }
        //Положительные тесты
        internal void TestPositiveCalc()
        {
            formundertest.SetDefaultPipe();
            formundertest.RunCalc();
            formundertest.SetPnaeWithMat();
            formundertest.RunCalc();
        }
        /* попытка расчета после положительной загрузки данные означает переопределение полей значениями из загрузки,
         * ожидается корректный расчет 
         */
        internal void TestPositiveDetailFromBase()
        {
            formundertest.SetDetailFromDB();
            formundertest.RunCalc();
        }
        //Попытка корректного сохранения инфомрации в каталог с отчетом
        internal void TestOnPositiveSave()
        {
            formundertest.SetDefaultPipe();
            formundertest.PerformSave();
        }
        /* пустые поля приводят сообщениям об ошибке. Если при этом установлено, что сбрасывается защита от перезаписи (проекты, файлы), то такой запрос возможен, далее диалогом ввода прерываем ввод имени файла, нажатием кнопки Отмена */
        internal void TestOnSaveEmptyFields()
        {
            // The same sequence of empty inputs is used for calculation and for saving, so the two
            // paths can be compared.
            formundertest.ClearForm();
            formundertest.PerformSave();
            formundertest.SetDefaultPipe();
            formundertest.Add_C11_C12_CCOR( null, null, string.Empty );
            formundertest.PerformSave();
            formundertest.SetDefaultPipe();
            formundertest.Add_Year_Temp_pres( string.Empty, null, null );
            formundertest.PerformSave();
            formundertest.Add_Year_Temp_pres( string.Empty, string.Empty, string.Empty );
            formundertest.PerformSave();
        }
        //загрузка проекта из теста, ожидается выбор файла из файлового диалога
        internal void TestLoad()
        {
            formundertest.PerformLoad();
        }
        //тест граничных значений температуры и года
        internal void TestOnYearAndTempBorders()
        {
            formundertest.SetDefaultPipe();
            // A year of 1 and of 1000, and temperatures of -100 and 900, are saved one after
            // another on the same default pipe.
            formundertest.Add_Year_Temp_pres( "1", null, null );
            formundertest.PerformSave();
            formundertest.Add_Year_Temp_pres( "1000", null, null );
            formundertest.PerformSave();
            // A null argument leaves the year unchanged, so each save here differs from the
            // previous one in a single value.
            formundertest.Add_Year_Temp_pres( null, "-100", null );
            formundertest.PerformSave();
            formundertest.Add_Year_Temp_pres( null, "900", null );
            formundertest.PerformSave();
        }
        //сброс полей формы значениями по умолчанию, как бы нажатием кнопки со стрелкой
        internal void SetDefaultPipe()
        {
            formundertest.SetDefaultPipe();
        }
        internal void TestCalculation()
        {
            // NaN marks "no expected value supplied"; it stays NaN only if SetDefaultPipe leaves
            // it unassigned.
            double P = double.NaN;
            double s = double.NaN;
            // The out values are the expected pressure and thickness matching the defaults just
            // loaded.
            formundertest.SetDefaultPipe( out P, out s );
            // Only the pressure field is set to "0"; the computed pressure is then compared
            // against the expected P.
            formundertest.Add_Year_Temp_pres( null, null, "0" );
            formundertest.RunCalc();
            if( double.IsNaN( P ) )
            {
                MessageBox.Show( "ожидаемые значения давления и толщины не загружены." );
            }
            else
            {
                // Exact equality is used, so the expected value must match the calculated one to
                // the last bit.
                if( P != formundertest.Pcalc() )
                {
                    MessageBox.Show( "Расчетное давление не совпадает с ожидаемым, ошибка вычисления." );
                }
                // The defaults are reloaded so the thickness check starts from the original input
                // rather than from the zero pressure.
                formundertest.SetDefaultPipe( out P, out s );
                foreach( Control c in formundertest.Controls )
                {
                    // Only the geometry panel is searched, and its name is compared
                    // case-insensitively.
                    if( c is Panel && c.Name.ToLower().Equals( "panelgeom" ) )
                    {
                        foreach( Control b in c.Controls )
                        {
                            // Boxes tagged "T", in any case, are zeroed so that the thickness is
                            // computed rather than taken from the input.
                            if( b is TextBox && b.Tag.ToString().ToUpper().Equals( "T" ) )
                            {
                                b.Text = "0";
                            }
                        }
                    }
                }
                formundertest.RunCalc();
                // A result of -1 means the current part is not a pipe.
                if( formundertest.PipeScalc() == -1 )
                {
                    MessageBox.Show( "Вычисляемая деталь не труба." );
                }
                else if( s != System.Math.Round( formundertest.PipeScalc(), 2 ) )
                {
                    MessageBox.Show( "Расчетная толщина не совпадает с ожидаемой , ошибка вычисления." );
                }
            }
        }
    }
}
