/*
 * Switches the element form between design standards. It relabels the stress, temperature,
 * pressure and allowance fields and realigns the temperature and pressure boxes. For a tee it also
 * swaps in a geometry panel taken from a results form built for the chosen standard. A norm combo
 * index change runs setNormAndAddMats, which stores the norm name on currentelem, reloads
 * materials and applies the matching style, while SetcurrentNorm maps an element's stored norm
 * name back to a combo index. The remaining helpers build or remove extra tee geometry rows and
 * enable or relabel the branch, pad and end-cap material rows when the detail types change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elements.HelpClasses;
namespace Elements
{
    public partial class FormElemPanels : Form
    {
        /// <summary>
        /// Если выбран режим РД или ПНАЭ
        /// </summary>
        private void setRDStyle()
        {
            // In the RD/PNAE modes the main material type combo is usable; setENStyle and
            // setEN10Style turn it off.
            MTYPcomboBox.Enabled = true;
            labelsigma.Text = "σ =";
            labelbsigs.Text = "σn =";
            // All three stress labels get one regular-style font derived from labelsigma's font,
            // which undoes the italic set by setENStyle.
            labelssigs.Font = labelsigma.Font = labelbsigs.Font =
                new Font(labelsigma.Font, FontStyle.Regular);
            // An end cap shows σ1 instead of σs, because its material and stresses occupy the
            // branch row (see ActivateEndMatCombobox).
            if (currentelem is Elements.End)
            {
                labelssigs.Text = "σ1 =";
            }
            else
            {
                labelssigs.Text = "σs =";
            }
            label29.Text = "τ0 =";
            label28.Text = "T =";
            label30.Text = "p =";
            // Each box moves to the column of another box and keeps its own Top, and each label is
            // then set 5 pixels left of its box, so the labels must be placed after the boxes,
            // since they use the boxes' new Left.
            textBoxTemp.Location = new Point(textBoxYear.Left, textBoxTemp.Top);
            textBoxPres.Location = new Point(textBoxAlstress.Left, textBoxPres.Top);
            label30.Location = new Point(textBoxPres.Left - label30.Width - 5, label30.Location.Y);
            label28.Location = new Point(textBoxTemp.Left - label28.Width - 5, label28.Location.Y);
            label19.Text = "c11 =";
            label24.Text = "c2 =";
            // The as-casts give null when panelGeom is not the expected panel class, and the ?.
            // call then does nothing.
            if (currentelem is Pipe)
            {
                var p = panelGeom as PanelPipeGeom;
                p?.setENpipe();
            }
            else if (currentelem is Elbow)
            {
                var p = panelGeom as PanelBendGeom;
                p?.setENbend();
            }
            else if (currentelem is Tee)
            {
                ComboBox MTPb = BranchMatcomboBox, MTYPp = PadMatcomboBox;
                // In this mode all four material type combos for main, branch and pad are enabled
                // together.
                MTYPBrcomboBox.Enabled = MTYPcomboBox.Enabled = MTYPp.Enabled = MTPb.Enabled = true;
                label19.Text = "c11=";
                label37.Text = "cs11=";
                label2.Text = "c12=";
                label24.Text = "c2=";
                label27.Text = "cs2=";
                // The old geometry panel is taken out of the table first, so the cell at column 0,
                // row 5 is free for the replacement.
                panelofpanels.Controls.Remove(panelGeom);
                panelGeom = new Panel();
                // The FormResults object is kept in res, and its tee and Fi panels are moved into
                // this form, so the displayed panels come from that same results object.
                FormResults p = new FormResults(this);
                res = p;
                panelGeom = p.GetTeePanel();
                // Parent and Location are set before docking; once Dock is Fill, the table cell
                // decides the panel's size and position.
                panelGeom.Parent = this;
                panelGeom.Location = new System.Drawing.Point(14, panelParams.Bottom + 5);
                panelGeom.Name = ("panelGeom");
                panelGeom.TabIndex = 40;
                panelGeom.Tag = ("//Геометрия тройника");
                panelGeom.BorderStyle = BorderStyle.FixedSingle;
                panelofpanels.Controls.Add(panelGeom, 0, 5);
                panelGeom.Dock = DockStyle.Fill;
                // Unlike the EN modes, RD mode puts a Fi panel back into row 7, taken from the
                // same results object.
                panelofpanels.Controls.Remove(panelFi);
                panelFi = p.GetFiPanel();
                panelofpanels.Controls.Add(panelFi, 0, 7);
                panelFi.Dock = DockStyle.Fill;
            }
            else if (currentelem is Elements.End)
            {
                PanelEndGeom p = panelGeom as PanelEndGeom;
                p?.setENend();
            }
            else if (currentelem is Reducer)
            {
                // Reducer layout for this mode is left entirely to setPanelRedRD.
                setPanelRedRD();
            }
        }
        /// <summary>
        /// Если выбран режим EN 13480-3
        /// </summary>
        private void setENStyle()
        {
            // EN 13480-3 uses italic f-symbols for allowable stress, with f1 in place of fs for an
            // end cap.
            MTYPcomboBox.Enabled = false;
            labelsigma.Text = "f =";
            labelbsigs.Text = "fn =";
            labelssigs.Font = labelsigma.Font = labelbsigs.Font = new Font(labelsigma.Font, FontStyle.Italic);
            if (currentelem is Elements.End)
            {
                labelssigs.Text = "f1 =";
            }
            else
            {
                labelssigs.Text = "fs =";
            }
            // The three labels change meaning here: label29 shows T, which RD mode puts on
            // label28, and label28/label30 show tc and pc.
            label29.Text = "T =";
            label28.Text = "tc =";
            label30.Text = "pc =";
            textBoxTemp.Location = new Point(textBoxYear.Left, textBoxTemp.Top);
            textBoxPres.Location = new Point(textBoxAlstress.Left, textBoxPres.Top);
            label30.Location = new Point(textBoxPres.Left - label30.Width - 5, label30.Location.Y);
            label28.Location = new Point(textBoxTemp.Left - label28.Width - 5, label28.Location.Y);
            label19.Text = "c1 =";
            label24.Text = "c0 =";

            // Pipe, elbow and end cap reuse the same panel calls as RD mode; only the tee and
            // reducer branches differ.
            if (currentelem is Pipe)
            {
                var p = panelGeom as PanelPipeGeom;
                p?.setENpipe();
            }
            else if (currentelem is Elbow)
            {
                var p = panelGeom as PanelBendGeom;
                p?.setENbend();
            }
            else if (currentelem is Tee)
            {
                // For a tee the material panel is resized, and the three stress labels are
                // overwritten with fs, fb and fp, replacing the values set at the top of this
                // method.
                resizePanelMat();
                labelsigma.Text = "fs =";
                labelssigs.Text = "fb =";
                labelbsigs.Text = "fp =";
                label19.Text = "c1s=";
                label37.Text = "c1b=";
                label2.Text = "c2s=";
                label24.Text = "c0s=";
                label27.Text = "c0b=";
                panelofpanels.Controls.Remove(panelGeom);
                panelGeom = new Panel();
                // FormResultsEn supplies only a tee panel, so an existing Fi panel is taken out of
                // the table and not replaced.
                FormResultsEn p = new FormResultsEn(this);
                res = p;
                panelGeom = p.GetTeePanel();
                // The Contains check limits the removal to a Fi panel that is currently in the
                // table.
                if (panelofpanels.Controls.Contains(panelFi))
                {
                    panelofpanels.Controls.Remove(panelFi);
                }
                panelGeom.Parent = this;
                panelGeom.Location = new System.Drawing.Point(14, panelParams.Bottom + 5);
                panelGeom.Name = ("panelGeom");
                panelGeom.TabIndex = 40;
                panelGeom.Tag = ("//Геометрия тройника");
                panelGeom.BorderStyle = BorderStyle.FixedSingle;
                panelofpanels.Controls.Add(panelGeom, 0, 5);
                panelGeom.Dock = DockStyle.Fill;
            }
            else if (currentelem is Elements.End)
            {
                PanelEndGeom p = panelGeom as PanelEndGeom;
                p?.setENend();
            }
            else if (currentelem is Reducer)
            {
                // Reducer layout for EN is left to setPanelRedEn.
                setPanelRedEn();
            }
        }
        /// <summary>
        /// Если выбран режим EN 10253-2
        /// </summary>
        private void setEN10Style()
        {
            // EN 10253-2 resets the branch and pad material combos to their first entry and
            // empties the element's branch and pad material names.
            MTYPcomboBox.Enabled = false;
            BranchMatcomboBox.SelectedIndex = PadMatcomboBox.SelectedIndex = 0;
            currentelem.Mat_Branch = currentelem.Mat_Pad = string.Empty;
            labelsigma.Text = "f =";
            // Only labelsigma is made italic here, so labelssigs and labelbsigs keep whatever font
            // the previous mode gave them.
            labelsigma.Font = new Font(labelsigma.Font, FontStyle.Italic);
            label29.Text = "T =";
            label28.Text = "tc =";
            label30.Text = "pc =";
            textBoxTemp.Location = new Point(textBoxYear.Left, textBoxTemp.Top);
            textBoxPres.Location = new Point(textBoxAlstress.Left, textBoxPres.Top);
            label30.Location = new Point(textBoxPres.Left - label30.Width - 5, label30.Location.Y);
            label28.Location = new Point(textBoxTemp.Left - label28.Width - 5, label28.Location.Y);
            label19.Text = "c1 =";
            label24.Text = "c0 =";
            if (currentelem is Pipe)
            {
                var p = panelGeom as PanelPipeGeom;
                p?.setENpipe();
            }
            else if (currentelem is Elbow)
            {
                var p = panelGeom as PanelBendGeom;
                p?.setENbend();
            }
            else if (currentelem is Tee)
            {
                resizePanelMat();
                ComboBox MTPb = BranchMatcomboBox, MTYPp = PadMatcomboBox;
                // Unlike RD mode, all four material type combos are disabled for a tee here.
                MTYPBrcomboBox.Enabled = MTYPcomboBox.Enabled = MTYPp.Enabled = MTPb.Enabled = false;
                labelsigma.Text = "fs =";
                labelssigs.Text = "fb =";
                labelbsigs.Text = "fp =";
                label19.Text = "c1=";
                label2.Text = "c2=";
                label24.Text = "c0=";
                // labeltees and label41 are blanked, so nothing is shown in those places in this
                // mode.
                labeltees.Text = string.Empty;
                label41.Text = string.Empty;
                panelofpanels.Controls.Remove(panelGeom);
                panelGeom = new Panel();
                // The tee panel comes from FormResultsEn10, kept in res like the other modes.
                FormResultsEn10 p = new FormResultsEn10(this);
                res = p;
                panelGeom = p.GetTeePanel();
                if (panelofpanels.Controls.Contains(panelFi))
                {
                    panelofpanels.Controls.Remove(panelFi);
                }
                panelGeom.Parent = this;
                panelGeom.Location = new System.Drawing.Point(14, panelParams.Bottom + 5);
                panelGeom.Name = ("panelGeom");
                panelGeom.TabIndex = 40;
                panelGeom.Tag = ("//Геометрия тройника");
                panelGeom.BorderStyle = BorderStyle.FixedSingle;
                panelofpanels.Controls.Add(panelGeom, 0, 5);
                panelGeom.Dock = DockStyle.Fill;
                // Field adjustment for the tee type runs only after the new geometry panel is in
                // the table.
                ChangeFielsForCurrentTeeType();
                // panelToler stops autosizing and is cut so its bottom edge sits 4 pixels below
                // C11box, keeping its width; changeMatpanelIfTee turns AutoSize back on.
                var size = panelToler.Size;
                panelToler.AutoSize = false;
                panelToler.Size = new Size(size.Width, C11box.Bottom + 4);
            }
        }

        /// <summary>
        /// Creates the neck-radius controls in the rc, rcsim, rcun and neckrad fields without
        /// placing them, and adds a heading and two connection-diameter rows to panelGeom in rows
        /// 12 to 14, columns 0, 2, 3 and 4. panelGeom must be a TableLayoutPanel, otherwise the
        /// RowStyles access throws NullReferenceException.
        /// </summary>
        private void CreateRcRow()
        {
            #region Rad
            rc = new Label
            {
                Text = "Радиус горловины",
                Tag = "labrc"
            };
            rcsim = new Label
            {
                Text = "rc =",
                Tag = "labrcsig",
                Anchor = AnchorStyles.Right,
                AutoSize = true
            };
            rcun = new Label
            {
                Text = ResReport.lengthunit,
                Tag = "labrcun",
                AutoSize = true
            };
            neckrad = new TextBox
            {
                Text = ResReport.lengthunit,
                Tag = "rc",
                Size = textBoxPres.Size,
            };
            #endregion
            #region scsize
            // The string Tag from the initializer is overwritten by a two-string array, the same
            // form used for dcon, d1con and the stress boxes in ActivateEndMatCombobox.
            neckrad.Tag = new[] { "RC", "Neck_radius" };
            neckrad.Leave += rc_Leave;
            neckrad.TextChanged += tee_general_TCH;
            neckrad.KeyDown += Enter_KeyDown;
            RebindSourceToTB(neckrad);
            #endregion
            // Both variables refer to the same panel.
            TableLayoutPanel tmpPanel = panelGeom as TableLayoutPanel;
            TableLayoutPanel tmpPanel2 = panelGeom as TableLayoutPanel;
            TableLayoutRowStyleCollection rowstyles2 = tmpPanel2.RowStyles;
            // One AutoSize row style is appended, although the new controls go into rows 12 to 14.
            rowstyles2.Add(new RowStyle(SizeType.AutoSize));
            Label end10352Label = new Label
            {
                Text = "Присоединяемые трубы",
                AutoSize = true
            };
            tmpPanel2.Controls.Add(end10352Label, 0, 12);
            end10352Label.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            end10352Label.Margin = new Padding(2, 5, 2, 2);
            Label dconlab = new Label
            {
                Text = "Наружный диаметр присоединения к корпусу",
                Tag = "labdcon",
                AutoSize = true,
                Anchor = AnchorStyles.Left
            };
            tmpPanel.Controls.Add(dconlab, 0, 13);
            Label dconsim = new Label
            {
                Text = "dcon =",
                Tag = "labdconsig",
                Anchor = AnchorStyles.Right,
                AutoSize = true,
            };
            tmpPanel.Controls.Add(dconsim, 2, 13);
            Label dconun = new Label
            {
                Text = ResReport.lengthunit,
                Tag = "labdconun",
                AutoSize = true
            };
            tmpPanel.Controls.Add(dconun, 4, 13);
            TextBox dcon = new TextBox
            {
                Tag = "dcon",
                Size = textBoxTemp.Size,
            };
            #region dcon scTB
            // As with neckrad, the string Tag is replaced by a two-string array before
            // RebindSourceToTB is called.
            dcon.Tag = new[] { "DCON", "Main_Diameter_Connection" };
            tmpPanel.Controls.Add(dcon, 3, 13);
            dcon.TextChanged += tee_general_TCH;
            dcon.KeyDown += Enter_KeyDown;
            dcon.Leave += dcon_Leave;
            RebindSourceToTB(dcon);
            #endregion

            Label d1conlab = new Label
            {
                Text = "Наружный диаметр присоединения к штуцеру",
                Tag = "labd1con",
            };
            tmpPanel.Controls.Add(d1conlab, 0, 14);
            d1conlab.AutoSize = true;
            Label tcrsim = new Label
            {
                Text = "d1con =",
                Tag = "labd1consig",
                Anchor = AnchorStyles.Right,
                AutoSize = true,
            };
            tmpPanel.Controls.Add(tcrsim, 2, 14);
            tcrsim.AutoSize = true;
            Label d1conun = new Label
            {
                Text = ResReport.lengthunit,
                Tag = "labd1conun",
                AutoSize = true
            };
            tmpPanel.Controls.Add(d1conun, 4, 14);
            d1conun.AutoSize = true;
            TextBox d1con = new TextBox
            {
                Tag = ("d1con"),
                Size = textBoxPres.Size
            };
            tmpPanel.Controls.Add(d1con, 3, 14);
            #region d1con scTB
            // d1con is rebound before its handlers are attached, while dcon attaches its handlers
            // first.
            d1con.Tag = new[] { "D1CON", "Branch_Diameter_Connection" };
            RebindSourceToTB(d1con);
            d1con.TextChanged += tee_general_TCH;
            d1con.KeyDown += Enter_KeyDown;
            d1con.Leave += d1con_Leave;
            #endregion

            // Only the neck-radius labels get the narrow font; the diameter rows keep the default.
            rc.Font = rcsim.Font = rcun.Font =
            new Font("Arial Narrow", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));

            // The nine added controls are kept in en10352rows so RemoveRcRow can take them out
            // again; the neck-radius controls are not in this array.
            en10352rows = new Control[] { end10352Label, dconlab, dconsim, dcon, dconun, d1conlab, tcrsim, d1con, d1conun };

        }

        /// <summary>
        /// Удаляет строки с радиусом горловины и присоединяемыми трубами
        /// </summary>
        private void RemoveRcRow()
        {
            // Nothing is removed unless rc is currently in panelGeom, and the diameter rows are
            // removed only inside this check.
            if (panelGeom.Controls.Contains(rc))
            {
                panelGeom.Controls.Remove(rc);
                panelGeom.Controls.Remove(rcsim);
                panelGeom.Controls.Remove(rcun);
                panelGeom.Controls.Remove(neckrad);
                // The array is set to null after removal, so a second call skips this loop; the
                // null check also covers a panel built without CreateRcRow.
                if (en10352rows != null && en10352rows.Count() > 0)
                {
                    foreach (var item in en10352rows)
                    {
                        panelGeom.Controls.Remove(item);
                    }
                    en10352rows = null;
                }
            }
        }
        /// <summary>
        /// Обработчик выбора нормы. Иземенение имени нормы происходит даже при одинаковом выборе 
        /// + очистка результатов
        /// </summary>
        internal void NormcomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Results are cleared on every committed choice, even when the same norm is chosen
            // again; material names are cleared only when the chosen text differs from the
            // element's stored NormName.
            ClearResults();
            if (!NormcomboBox.SelectedItem
                .ToString()
                .Equals(currentelem.NormName))
            {
                ClearMaterials(currentelem);
            }
        }
        /// <summary>
        /// Обработчик выбора нормы
        /// </summary>
        internal void Normcombobox_IndexChanged(object sender, EventArgs e)
        {
            setNormAndAddMats();
        }
        private void ClearMaterials(AbstrElement elem)
        {
            // All five material names of the element are emptied, including those for branch, pad
            // and end.
            elem.Mat = string.Empty;
            elem.Mat_Type = string.Empty;
            elem.Mat_Branch = string.Empty;
            elem.Mat_Pad = string.Empty;
            elem.Mat_End = string.Empty;
        }
        internal void setNormAndAddMats()
        {
            // With no current element there is nothing to store the norm on, so the call does
            // nothing.
            if (currentelem == null)
            {
                return;
            }
            // The selected item's text is compared ordinally with each norm constant; a null
            // SelectedItem would throw at ToString.
            if (NormcomboBox.SelectedItem
                .ToString()
                .Equals(rd, StringComparison.Ordinal))//режим Р
            {
                // In each branch NormName is set before AddMatsToMatcombobox runs, and the style
                // is applied last.
                currentelem.NormName = rd;
                AddMatsToMatcombobox();
                setRDStyle();
            }
            else if (NormcomboBox.SelectedItem
                     .ToString()
                     .Equals(pnae, StringComparison.Ordinal))
            {
                currentelem.NormName = pnae;
                AddMatsToMatcombobox();
                // pnae and pnae2021 use the same RD layout as rd.
                setRDStyle();
            }
            else if (NormcomboBox.SelectedItem
                     .ToString()
                     .Equals(pnae2021, StringComparison.Ordinal))
            {
                currentelem.NormName = pnae2021;
                AddMatsToMatcombobox();
                setRDStyle();
            }
            else if (NormcomboBox.SelectedItem
                     .ToString()
                     .Equals(en, StringComparison.Ordinal))
            {
                currentelem.NormName = en;
                AddMatsToMatcombobox();
                setENStyle();
            }
            else if (NormcomboBox.SelectedItem
                     .ToString()
                     .Equals(enb, StringComparison.Ordinal))
            {
                currentelem.NormName = enb;
                AddMatsToMatcombobox();
                // enb gets its own style method, but setENBStyle only calls setENStyle.
                setENBStyle();
            }
            else if (NormcomboBox.SelectedItem
                     .ToString()
                     .Equals(en10, StringComparison.Ordinal))
            {
                currentelem.NormName = en10;
                AddMatsToMatcombobox();
                setEN10Style();
            }
            else if (NormcomboBox.SelectedItem
                     .ToString()
                     .Equals(nil, StringComparison.Ordinal))
            {
                currentelem.NormName = nil;
                // The nil choice reloads materials but leaves the current labels and panels as
                // they are.
                AddMatsToMatcombobox();
            }
            // The selected text is stored again at the end, so NormName is also set when it
            // matches none of the constants, in which case no style or material reload took place.
            currentelem.NormName = NormcomboBox.SelectedItem.ToString();
        }

        private void setENBStyle()
        {
            setENStyle();

        }
        /// <summary>
        /// Returns true after selecting the combo entry for the element's stored norm, and false
        /// with the selection unchanged when nothing matches, for example for nil. Index 4 is used
        /// both for enb on an Elbow and for en10 on a Tee.
        /// </summary>
        internal bool SetcurrentNorm(AbstrElement elem)
        {
            if (elem.NormName.Equals(rd, StringComparison.Ordinal))
            {
                NormcomboBox.SelectedIndex = 0;
                return true;
            }
            else if (elem.NormName.Equals(pnae, StringComparison.Ordinal))
            {
                NormcomboBox.SelectedIndex = 1;
                return true;
            }
            else if (elem.NormName.Equals(pnae2021, StringComparison.Ordinal))
            {
                NormcomboBox.SelectedIndex = 2;
                return true;
            }
            else if (elem.NormName.Equals(en, StringComparison.Ordinal))
            {
                NormcomboBox.SelectedIndex = 3;
                return true;
            }
            else if (elem.NormName.Equals(enb, StringComparison.Ordinal) && elem is Elbow)
            {
                NormcomboBox.SelectedIndex = 4;
                return true;
            }
            else if (elem.NormName.Equals(en10, StringComparison.Ordinal) && elem is Tee)
            {
                NormcomboBox.SelectedIndex = 4;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Exposes currentelem to other classes in the assembly, with no checks on get or set.
        /// </summary>
        internal AbstrElement currentitem { get => currentelem; set { currentelem = value; } }
        /// <summary>
        /// Вызывается при смене языка
        /// </summary>
        internal void chpanelsforLANG()
        {
            // A language change only relocates the panels; labels set by the style methods are not
            // refreshed here.
            RelocatePanels();
        }
        // Для TR и BR, если нет тройника
        private void changeBranchCSandFi_ifTee(DetailEventArgs e)
        {
            // When no tee is among the detail types, the branch allowance box and its tab stops
            // are turned off, labeltees is hidden, and panelFi is removed from the table and set
            // to null.
            if (e.Detail.Contains(ResDetType.tee))
            {
                textBoxCS11.Enabled = textBoxCS11.TabStop = CCORSbox.TabStop = true;
                labeltees.Visible = true;
            }
            else
            {
                textBoxCS11.Enabled = textBoxCS11.TabStop = CCORSbox.TabStop = false;
                labeltees.Visible = false;
                if (panelFi != null)
                {
                    panelofpanels.Controls.Remove(panelFi);
                    panelFi = null;
                }
            }
        }
        // Для E 
        private void changeMatpanelIfEnd(DetailEventArgs e)
        {
            // Whether an end cap is present decides if the branch row is relabelled for the
            // end-cap material or restored to the branch labels.
            if (e.Detail.Contains(ResDetType.end))
            {
                ActivateEndMatCombobox();
            }
            else
            {
                DeactivateEndMatCombobox();
            }
        }
        private void changeMatpanelIfTee(DetailEventArgs e)
        {
            // With a tee, row 8 of panelofpanels sizes to its content; otherwise it takes 100
            // percent of the remaining height.
            if (e.Detail.Contains(ResDetType.tee))
            {
                ActivateBranchMatCombobox();
                panelToler.AutoSize = true;

                panelofpanels.RowStyles[8] = new RowStyle(SizeType.AutoSize);
            }
            else
            {
                // Passing whether an end cap is present keeps the branch row enabled when the end
                // cap uses it.
                DeactivateBranchMatCombobox(e.Detail.Contains(ResDetType.end));
                panelofpanels.RowStyles[8] = new RowStyle(SizeType.Percent, 100F);
            }
        }
        // Rows 3-4 (branch) and 5-6 (pad) of panelMat.
        private Control[] BranchMatRow()
        {
            // Each call builds a new array of 12 controls, so callers may enumerate it freely.
            return new Control[] { labels, BranchMatcomboBox, labelssig, labelssty, MTYPBrcomboBox, labelssigs,
                textBoxBrAlstr, labelssigu, label22, textBoxBrAlstrH, label26, label35 };
        }
        private Control[] PadMatRow()
        {
            return new Control[] { labelb, PadMatcomboBox, labelbsig, labelbty, MTYPPdccomboBox, labelbsigs,
                textBoxPadAlstr, labelbsigu, label23, textBoxPadAlstrH, label32, label36 };
        }
        internal void ActivateBranchMatCombobox()
        {
            // Both rows are enabled together; only DeactivateBranchMatCombobox treats them
            // separately.
            foreach (Control c in BranchMatRow().Concat(PadMatRow())) c.Enabled = true;
        }
        /// <summary>
        /// The pad row is always switched off; the branch row stays on when an end cap shows its
        /// material there.
        /// </summary>
        internal void DeactivateBranchMatCombobox(bool endPresent)
        {
            foreach (Control c in PadMatRow()) c.Enabled = false;
            if (!endPresent)
                foreach (Control c in BranchMatRow()) c.Enabled = false;
        }
        /// <summary>
        /// An end cap takes its plate material and stresses in the branch row, so the row is
        /// relabelled and its stress boxes are bound to the end-cap stresses (read by strsbr_tb and
        /// strsbrH_tb for an End).
        /// </summary>
        internal void ActivateEndMatCombobox()
        {
            // Both stress boxes get SIGMAE as their first tag entry and differ only in the second.
            foreach (Control c in BranchMatRow()) c.Enabled = true;
            labels.Text = "Материал донышка";
            labelssig.Text = label35.Text = "в донышке";
            textBoxBrAlstr.Tag = new string[] { "SIGMAE", "End_AlStress" };
            textBoxBrAlstrH.Tag = new string[] { "SIGMAE", "End_AlStress_HTest" };
        }
        /// <summary>
        /// Restores the branch labels and SIGMAS tags but leaves the Enabled state alone;
        /// DeactivateBranchMatCombobox handles that.
        /// </summary>
        internal void DeactivateEndMatCombobox()
        {
            labels.Text = "Материал штуцера";
            labelssig.Text = label35.Text = "в штуцере";
            textBoxBrAlstr.Tag = new string[] { "SIGMAS", "Branch_AlStress" };
            textBoxBrAlstrH.Tag = new string[] { "SIGMAS", "BR_AlStress_HTest" };
        }
    }
}
