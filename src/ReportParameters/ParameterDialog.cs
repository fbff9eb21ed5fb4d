/*
 * A modal form that builds one labelled input row for each report parameter when Metadata is set,
 * then turns the entered values into strings when OK is pressed. A non-null Metadata assignment
 * calls BuildParameterControls, which fills panelParameters, records each parameter with its input
 * control in parameterControls, and resizes the form to fit. btnOK_Click walks that map, writes a
 * string for each parameter into parameterValues, and closes with DialogResult.OK.
 * GetParameterValues returns that same dictionary object, so callers see whatever the last OK
 * click left in it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENSANIA;
using ZENSANIA.Metadatas;
using ZENSANIA.Windows;
using ZENSANIA.Windows.UI.Controls;

namespace ReportParameters
{
    internal class ParameterDialog : Form
    {
        private IContainer components;
        private TextBoxAutoComplete textBoxAutoComplete;
        private InputControlEnter inputControlEnter;
        private Button btnCancel;
        private Button btnOK;
        private Panel panelBottom;
        private Panel panelParameters;
        private ReportMetadata metadata;
        /// <summary>
        /// Holds one entry per built input row, with the parameter as key; btnOK_Click reports a
        /// value only for parameters in this map.
        /// </summary>
        private Dictionary<ReportMetadata.Parameter, Control> parameterControls;
        /// <summary>
        /// Stays empty until OK is pressed; cancelling leaves it as the last OK click left it.
        /// </summary>
        private Dictionary<ReportMetadata.Parameter, string> parameterValues;

        public ParameterDialog()
        {
            parameterValues = new Dictionary<ReportMetadata.Parameter, string>();

            InitializeComponent();

            parameterControls = new Dictionary<ReportMetadata.Parameter, Control>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            textBoxAutoComplete = new TextBoxAutoComplete(components);
            inputControlEnter = new InputControlEnter(components);
            btnCancel = new Button();
            btnOK = new Button();
            panelBottom = new Panel();
            panelParameters = new Panel();
            panelBottom.SuspendLayout();
            SuspendLayout();
            // 
            // inputControlEnter
            // 
            inputControlEnter.DroppedDown = true;
            inputControlEnter.EnterBackColor = Color.FromArgb(192, 255, 192);
            inputControlEnter.EnterForeColor = Color.Red;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            inputControlEnter.SetFocus(btnCancel, false);
            btnCancel.Location = new Point(251, 12);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(95, 28);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            inputControlEnter.SetFocus(btnOK, false);
            btnOK.Location = new Point(89, 12);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(95, 28);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // panelBottom
            // 
            panelBottom.Controls.Add(btnOK);
            panelBottom.Controls.Add(btnCancel);
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 268);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(444, 54);
            panelBottom.TabIndex = 6;
            // 
            // panelParameters
            // 
            panelParameters.Dock = DockStyle.Fill;
            panelParameters.Location = new Point(0, 0);
            panelParameters.Name = "panelParameters";
            panelParameters.Size = new Size(444, 268);
            panelParameters.TabIndex = 7;
            // 
            // ParameterDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            CancelButton = btnCancel;
            ClientSize = new Size(444, 322);
            Controls.Add(panelParameters);
            Controls.Add(panelBottom);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ParameterDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Report Parameters";
            panelBottom.ResumeLayout(false);
            ResumeLayout(false);
        }

        public ReportMetadata Metadata
        {
            get => metadata;

            set
            {
                // The field is stored even when null, but a null value skips the rebuild, so rows
                // built earlier stay on screen and in parameterControls.
                metadata = value;
                if (value == null)
                    return;

                BuildParameterControls();
            }
        }

        public Dictionary<ReportMetadata.Parameter, string> GetParameterValues() => parameterValues;

        private void BuildParameterControls()
        {
            // Clearing first lets Metadata be set again without stacking old rows or keys.
            panelParameters.Controls.Clear();
            parameterControls.Clear();

            // Labels start at x=4 and are 120 px wide, so they end at 124, right-aligned; inputs
            // start at x=131.
            const int InputLeft = 131, InputTop = 20, RowHeight = 37, LabelTop = 19;
            var labelLeft = 4;

            var i = 0;
            foreach (var p in metadata.Parameters)
            {
                // Labels and inputs share one tab sequence: row i uses 2i+1 for the label and 2i+2
                // for the input, so row 0 gets 1 and 2 and row 1 gets 3 and 4.
                var lbl = new Label
                              {
                                  Location = new Point(labelLeft, LabelTop + i * RowHeight),
                                  Text = p.Caption,
                                  Size = new Size(120, 23),
                                  TextAlign = ContentAlignment.MiddleRight,
                                  TabIndex = i * 2 + 1
                              };
                panelParameters.Controls.Add(lbl);

                switch (p.Type)
                {
                    // Each row i is RowHeight=37 px below the previous: the label sits at
                    // LabelTop + i*RowHeight and the input at InputTop + i*RowHeight, one pixel
                    // lower, so row 2 puts the label at 93 and the input at 94.
                    case @"Date":
                        {
                            var dtp = new DateTimePicker();
                            inputControlEnter.SetFocus(dtp, true);
                            dtp.Format = DateTimePickerFormat.Long;
                            dtp.Location = new Point(InputLeft, InputTop + i * RowHeight);
                            dtp.Size = new Size(269, 21);
                            dtp.TabIndex = i * 2 + 2;
                            panelParameters.Controls.Add(dtp);
                            // Parameters act as dictionary keys, so a parameter that appears twice
                            // in the list throws here.
                            parameterControls.Add(p, dtp);
                            // Default is read through Length, so it must not be null; an empty
                            // Default leaves the picker at its initial value.
                            if (p.Default.Length > 0)
                            {
                                try
                                {
                                    // Date keeps only the day part of the parsed value. If the
                                    // default cannot be parsed, the empty catch hides the error
                                    // and the picker keeps its initial value.
                                    dtp.Value = DateTime.Parse(p.Default).Date;
                                }
                                catch
                                {
                                }
                            }
                            break;
                        }
                    case @"DateTime":
                        {
                            var dtp = new DateTimePicker();
                            inputControlEnter.SetFocus(dtp, true);
                            dtp.Format = DateTimePickerFormat.Custom;
                            // This pattern only sets how the picker displays the value;
                            // btnOK_Click formats the value again in its own way.
                            dtp.CustomFormat = @"dd/MM/yyyy HH:mm:ss";
                            dtp.Location = new Point(InputLeft, InputTop + i * RowHeight);
                            dtp.Size = new Size(269, 21);
                            dtp.TabIndex = i * 2 + 2;
                            panelParameters.Controls.Add(dtp);
                            parameterControls.Add(p, dtp);
                            if (p.Default.Length > 0)
                            {
                                try
                                {
                                    // Unlike the Date case, the time of day from the default is
                                    // kept.
                                    dtp.Value = DateTime.Parse(p.Default);
                                }
                                catch
                                {
                                }
                            }
                            break;
                        }
                    // Any other Type, including null, gets a plain text box.
                    default:
                        {
                            var txt = new TextBox();
                            inputControlEnter.SetFocus(txt, true);
                            txt.Location = new Point(InputLeft, InputTop + i * RowHeight);
                            txt.Size = new Size(269, 21);
                            txt.TabIndex = i * 2 + 2;
                            // Autocomplete is attached only when InputID is non-empty; btnOK_Click
                            // uses the same test to choose how to read the box.
                            if (p.InputID != Guid.Empty)
                                textBoxAutoComplete.SetMetadataID(txt, p.InputID);
                            panelParameters.Controls.Add(txt);
                            parameterControls.Add(p, txt);
                            if (p.Default.Length > 0)
                            {
                                txt.Text = p.Default;
                            }
                            break;
                        }
                }

                i++;
            }

            // One spare row is added to the parameter rows. For example, 3 parameters give
            // (3+1)*37+19 = 167, and adding the 54 px bottom panel sets Height to 221.
            var rowsHeight = (metadata.Parameters.Count + 1) * RowHeight + LabelTop;
            this.Height = rowsHeight + panelBottom.Height;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clearing first is required because Add throws on a key that already exists, and OK
            // can run again after the dialog is reopened.
            parameterValues.Clear();

            foreach (var entry in parameterControls)
            {
                if (entry.Value is DateTimePicker)
                {
                    var dtp = entry.Value as DateTimePicker;
                    var type = entry.Key.Type;
                    // A picker whose Type is anything other than Date must be a DateTime row, so
                    // it is written with seconds in 24-hour form. A Date row is written as
                    // year-month-day only.
                    if (type?.Equals(@"Date") == true)
                        parameterValues.Add(entry.Key, dtp.Value.ToString(@"yyyy-MM-dd"));
                    else
                        parameterValues.Add(entry.Key, dtp.Value.ToString(@"yyyy-MM-dd HH:mm:ss"));
                }
                else if (entry.Value is TextBox)
                {
                    var txt = entry.Value as TextBox;
                    // For autocomplete boxes the selected item is reported, not the typed text;
                    // with nothing selected the parameter's Default is used instead, so text typed
                    // without choosing an item is dropped.
                    if (entry.Key.InputID != Guid.Empty)
                    {
                        var selected = textBoxAutoComplete.GetSelectedValue(txt);
                        if (selected != null)
                            parameterValues.Add(entry.Key, selected.ToString());
                        else
                            parameterValues.Add(entry.Key, entry.Key.Default);
                    }
                    else
                        parameterValues.Add(entry.Key, txt.Text);
                }
            }

            // btnOK has no DialogResult of its own, so setting it here is what makes ShowDialog
            // return OK.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
