/*
 * Fills a project rule model from bound lists of projects and rules and saves it through
 * ProjectRuleController. The constructor binds the lists, then either loads an existing rule or
 * clears every selection. Only after that does it set _loaded, so ValidateInput starts reacting.
 * ValidateInput keeps four ValidationController slots for project, rule, wait time and reference
 * projects, and Save is enabled only while none of them is false.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Adds a project rule (ConstraintId empty) or edits one: the target project, the rule, the
    /// wait time, the reference projects and the rule's optional quantity and date part.
    /// </summary>
    public partial class frmAddEditProjectRule : Form
    {
        ProjectRuleModel _model;
        bool _loaded;
        Controller.ValidationController _validation;

        public frmAddEditProjectRule(ProjectRuleModel model)
        {
            InitializeComponent();
            _model = model;
            _validation = new Controller.ValidationController(4, toolStripStatusLabel);

            var projects = new ProjectController().GetAllProjects().Tables[0];
            cbProjects.DataSource = projects;
            cbProjects.DisplayMember = "project_name";
            cbProjects.ValueMember = "project_id";
            // The list box gets its own copy of the table. Bound to the same DataTable, it would
            // share the combo box's CurrencyManager, and picking a target project would move the
            // list selection.
            lbReferenceProjects.DataSource = projects.Copy();
            lbReferenceProjects.DisplayMember = "project_name";
            cbRules.DataSource = new ProjectRuleController().GetAllRules().Tables[0];
            cbRules.DisplayMember = "rule";
            cbRules.ValueMember = "rule_id";

            if (model.ConstraintId != Guid.Empty)
            {
                _validation.Edit();
                lblTitle.Text = "Edit Project Rule";
                cbProjects.SelectedValue = model.ProjectId;
                cbRules.SelectedValue = model.RuleId;
                txtWaitTimeQuantity.Text = model.WaitTimeQueantity.ToString();
                cbWaitTimeUnit.Text = model.WaitTimeUnit;
                txtRuleQuantity.Text = model.RuleQuantity?.ToString();
                cbRuleDatePart.Text = model.RuleDatePart;
                lbReferenceProjects.ClearSelected();
                // Reference projects are stored as a comma-separated list of project names and
                // matched to list items by display text. "Sales, HR" splits and trims to Sales and
                // HR, and each list item with one of those names is selected.
                var references = (model.ReferenceProjects ?? "").Split(',').Select(p => p.Trim()).ToList();
                for (int i = 0; i < lbReferenceProjects.Items.Count; i++)
                {
                    if (references.Contains(lbReferenceProjects.GetItemText(lbReferenceProjects.Items[i])))
                        lbReferenceProjects.SetSelected(i, true);
                }
                btnSave.Enabled = true;
            }
            else
            {
                // Binding a data source selects its first row, so a new rule resets both combo
                // boxes and the list to no selection and the user must choose.
                cbProjects.SelectedIndex = -1;
                cbRules.SelectedIndex = -1;
                lbReferenceProjects.ClearSelected();
                cbWaitTimeUnit.SelectedIndex = 0;
            }
            ShowQualifier();
            _loaded = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            _model.ProjectId = (int)cbProjects.SelectedValue;
            _model.RuleId = (Guid)cbRules.SelectedValue;
            _model.WaitTimeQueantity = int.Parse(txtWaitTimeQuantity.Text);
            _model.WaitTimeUnit = cbWaitTimeUnit.Text;
            // The names are joined without spaces, e.g. "Sales,HR", which the trimmed split in the
            // constructor reads back.
            _model.ReferenceProjects = string.Join(",", lbReferenceProjects.SelectedItems.Cast<object>().Select(lbReferenceProjects.GetItemText));
            // "12" gives 12, and an empty or non-numeric entry gives null rather than failing.
            _model.RuleQuantity = int.TryParse(txtRuleQuantity.Text, out int quantity) ? quantity : (int?)null;
            // The blank first item of the date-part list, or any whitespace, is stored as null.
            _model.RuleDatePart = string.IsNullOrWhiteSpace(cbRuleDatePart.Text) ? null : cbRuleDatePart.Text;
            if (new ProjectRuleController().SaveProjectRule(_model) > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAddEditProjectRule_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = DialogResult == DialogResult.Ignore;
        }

        private void ShowQualifier()
        {
            // Bound items are DataRowViews. With no rule selected, or a qualifier that is not a
            // string such as DBNull, the box falls back to the model's stored qualifier.
            txtRuleQualifier.Text = (cbRules.SelectedItem as DataRowView)?["rule_qualifier"] as string ?? _model.RuleQualifier;
        }

        private void ValidateInput(object sender, EventArgs e)
        {
            // Binding the lists in the constructor raises their events too; those are not input.
            if (!_loaded)
                return;
            if (sender == cbRules)
                ShowQualifier();
            if (sender == cbProjects || _validation.FirstKey[0])
                _validation.TextChanged(cbProjects, 0, "Please select the target project.");
            if (sender == cbRules || _validation.FirstKey[1])
                _validation.TextChanged(cbRules, 1, "Please select a rule.");
            if (sender == txtWaitTimeQuantity || _validation.FirstKey[2])
                _validation.ValidateNumbers(txtWaitTimeQuantity, 2, "The wait time quantity must be a whole number.");
            if (sender == lbReferenceProjects || _validation.FirstKey[3])
                _validation.ItemSelected(lbReferenceProjects, 3, "Please select the reference projects.");
            btnSave.Enabled = !_validation.ValidControl.Contains(false);
        }
    }
}
