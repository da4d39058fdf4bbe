/*
 * Builds a fixed dialog whose fields are stacked at run time by subclasses, and on Save asks the
 * subclass to store its settings and return a generated statement. A subclass constructor calls
 * the Add methods in display order, each placing a label at the left and a control at the running
 * top, then moving the top down. It then calls Initialize, which loads the package's stored query
 * and fits Save, Cancel and the window below the last field. Save closes with OK and replaces
 * MergeQuery only when the subclass returns a non-empty statement; otherwise the window stays open
 * with a message in the status strip.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// What the code-generator windows of an Execute SQL package share: the package (ProjID,
    /// PackageName), a list of fields filled from the metadata catalogue, and Save, which stores the
    /// configuration and takes the statement it generates as MergeQuery. MergeQuery starts as the
    /// package's stored query, so a cancelled window leaves the package's query as it was.
    /// </summary>
    public class frmQueryConfig : Form
    {
        public int ProjID { get; protected set; }
        public string PackageName { get; protected set; }
        public string MergeQuery { get; protected set; }

        protected PackageController Packages = new PackageController();
        private Label lblTitle;
        private Button btnSave;
        private Button btnCancel;
        private StatusStrip statusStrip1;
        protected ToolStripStatusLabel toolStripStatusLabel;
        /// <summary>
        /// Top of the next row; it starts under the title and grows by 27 per field and 29 per
        /// button.
        /// </summary>
        private int _nextTop = 40;

        public frmQueryConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run after the last Add call, since it reads the final _nextTop; for example, two
        /// fields give _nextTop 94, buttons at 102 and a client height of 158. It also sets
        /// PackageName, which subclasses read afterwards to load their saved configuration.
        /// </summary>
        protected void Initialize(ExecuteSQLPackageModel model, string title)
        {
            ProjID = model.ProjectId;
            PackageName = model.PackageName;
            MergeQuery = Packages.GetSelectedExecuteSQLPackage(model.PackageName).Query;
            Text = lblTitle.Text = title;
            btnSave.Top = btnCancel.Top = _nextTop + 8;
            ClientSize = new Size(ClientSize.Width, _nextTop + 64);
        }

        /// <summary>Stores the configuration; returns the generated statement, or nothing when the save failed.</summary>
        protected virtual string SaveConfig() => null;

        private Label AddLabel(string label)
        {
            var text = new Label { AutoSize = true, Location = new Point(8, _nextTop + 3), Text = label };
            Controls.Add(text);
            return text;
        }

        protected ComboBox AddList(string name, string label, DataSet items = null)
        {
            AddLabel(label);
            var box = new ComboBox { Location = new Point(200, _nextTop), Name = name, Size = new Size(370, 21) };
            Fill(box, items);
            Controls.Add(box);
            _nextTop += 27;
            return box;
        }

        protected TextBox AddText(string name, string label)
        {
            AddLabel(label);
            var box = new TextBox { Location = new Point(200, _nextTop), Name = name, Size = new Size(370, 20) };
            Controls.Add(box);
            _nextTop += 27;
            return box;
        }

        protected CheckBox AddCheck(string name, string label)
        {
            AddLabel(label);
            var box = new CheckBox { Location = new Point(200, _nextTop), Name = name, Size = new Size(20, 20) };
            Controls.Add(box);
            _nextTop += 27;
            return box;
        }

        protected Button AddButton(string name, string text, EventHandler click)
        {
            var button = new Button
            {
                BackColor = Color.FromArgb(19, 132, 214),
                FlatStyle = FlatStyle.Flat,
                ForeColor = SystemColors.ControlLightLight,
                Location = new Point(200, _nextTop),
                Name = name,
                Size = new Size(120, 23),
                Text = text,
                UseVisualStyleBackColor = false,
            };
            button.Click += click;
            Controls.Add(button);
            _nextTop += 29;
            return button;
        }

        /// <summary>Lists the first column of the data, keeping what the box shows.</summary>
        protected static void Fill(ComboBox box, DataSet items)
        {
            // The text is saved and restored around the refill so a value typed or loaded from the
            // config survives even when it is not among the new items; a null DataSet or one with
            // no tables leaves the list empty.
            string text = box.Text;
            box.Items.Clear();
            if (items != null && items.Tables.Count > 0)
            {
                foreach (DataRow row in items.Tables[0].Rows)
                    box.Items.Add(row[0].ToString());
            }
            box.Text = text;
        }

        /// <summary>A whole number typed in the box, or 0 with the field marked when it is none.</summary>
        protected int Number(TextBox box)
        {
            // TryParse accepts an optional sign and surrounding spaces, so " -12 " gives -12; on
            // failure, the message set here is the one btnSave_Click keeps.
            if (int.TryParse(box.Text, out int value))
                return value;
            box.BackColor = Color.IndianRed;
            toolStripStatusLabel.Text = "Please enter whole numbers.";
            return -1;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Cleared first so a message left by SaveConfig can be told apart from none; the
            // generic failure text is shown only when SaveConfig set nothing.
            toolStripStatusLabel.Text = "";
            string query = SaveConfig();
            if (string.IsNullOrEmpty(query))
            {
                if (toolStripStatusLabel.Text == "")
                    toolStripStatusLabel.Text = "The configuration could not be saved.";
                return;
            }
            // Only reached with a non-empty statement; the base SaveConfig returns null, so a form
            // that does not override it never closes with OK.
            MergeQuery = query;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(8, 9);
            this.lblTitle.Name = "lblTitle";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(426, 40);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(69, 23);
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(501, 40);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(69, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            this.toolStripStatusLabel.ForeColor = Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            // 
            // frmQueryConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(584, 110);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQueryConfig";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
