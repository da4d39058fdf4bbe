using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// What the clone dialogs of projects, parameters and connections share: a new name, checked
    /// for forbidden characters and against the names taken, then the clone. OK when cloned.
    /// </summary>
    public partial class frmCloneName : Form
    {
        private protected Controller.ValidationController _validation;

        public frmCloneName()
        {
            InitializeComponent();
            _validation = new Controller.ValidationController(1, toolStripStatusLabel);
        }

        protected void SetTitle(string title, string label)
        {
            Text = lblTitle.Text = title;
            label1.Text = label;
        }

        /// <summary>Whether the name typed is still free; marks the field when it is not.</summary>
        protected virtual bool IsNameFree() => true;

        /// <summary>Clones under the name; true when it went through.</summary>
        protected virtual bool Clone(string name) => true;

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (Clone(txtName.Text))
                DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtName_KeyUp(object sender, KeyEventArgs e)
        {
            btnSave.Enabled = _validation.KeyUp(txtName, 0) && IsNameFree();
        }
    }
}
