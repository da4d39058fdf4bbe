/*
 * Holds exactly one of two models, set by whichever public constructor is used; both chain to the
 * private constructor, which builds the controls and the validator. Each key-up in the qualifier
 * box rebuilds the read-only package name and enables Clone only while the qualifier passes its
 * check and the new name is unique for the pattern. btnSave branches on which model is set and,
 * for the general model, on the pattern.
 */
using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Clones a package under a new qualifier, its name built as its pattern builds it. Execute SQL
    /// and Execute Process packages have their own clone; the other patterns are saved anew under
    /// the new name. Returns OK when cloned.
    /// </summary>
    public partial class frmClonePackage : Form
    {
        PackageModel _package;
        /// <summary>
        /// Set only by the Execute SQL constructor; when it is not null, btnSave calls
        /// CloneExecuteSQLPackage.
        /// </summary>
        ExecuteSQLPackageModel _executeSqlPackage;
        PackagePatternType _type;
        Controller.ValidationController _validation;

        public frmClonePackage(PackageModel model, PackagePatternType type) : this(type)
        {
            _package = model;
            txtPackageQualifier.Text = model.PackageQualifier;
        }

        public frmClonePackage(ExecuteSQLPackageModel model, PackagePatternType type) : this(type)
        {
            _executeSqlPackage = model;
            txtPackageQualifier.Text = model.PackageQualifier;
        }

        private frmClonePackage(PackagePatternType type)
        {
            InitializeComponent();
            _type = type;
            _validation = new Controller.ValidationController(1, toolStripStatusLabel);
        }

        /// <summary>The name the pattern gives a package with this qualifier.</summary>
        private string PackageName(string qualifier)
        {
            // With qualifier Sales and destination dbo.Orders, Data Flow gives "Data Flow - Sales
            // - dbo.Orders" and Foreach Data Flow gives "Foreach Data Flow - Sales - Orders",
            // without the schema; an empty destination table drops the part after the qualifier.
            switch (_type)
            {
                case PackagePatternType.Data_Flow:
                    return string.IsNullOrWhiteSpace(_package.DestinationTable) ? $"Data Flow - {qualifier}" : $"Data Flow - {qualifier} - {_package.DestinationSchema}.{_package.DestinationTable}";
                case PackagePatternType.Foreach_Data_Flow:
                    return string.IsNullOrWhiteSpace(_package.DestinationTable) ? $"Foreach Data Flow - {qualifier}" : $"Foreach Data Flow - {qualifier} - {_package.DestinationTable}";
                case PackagePatternType.Foreach_Execute_Sql:
                    return $"Foreach Execute SQL - {qualifier}";
                case PackagePatternType.Execute_Sql:
                    return $"Execute SQL - {qualifier}";
                // Any pattern not listed above is named as Execute Process.
                default:
                    return $"Execute Process - {qualifier}";
            }
        }

        private void txtPackageQualifier_KeyUp(object sender, KeyEventArgs e)
        {
            // Built first because the uniqueness check reads the name box, not the qualifier.
            txtPackageName.Text = PackageName(txtPackageQualifier.Text);
            btnSave.Enabled = _validation.KeyUp(txtPackageQualifier, 0) && _validation.UniquePackageName(txtPackageName, 0, _type);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var controller = new PackageController();
            if (_executeSqlPackage != null)
            {
                _executeSqlPackage.PackageName = txtPackageName.Text;
                _executeSqlPackage.PackageQualifier = txtPackageQualifier.Text;
                controller.CloneExecuteSQLPackage(_executeSqlPackage);
            }
            else
            {
                // Saved before PackageName is overwritten, because the Execute Process branch
                // needs it.
                string source = _package.PackageName;
                _package.PackageName = txtPackageName.Text;
                _package.PackageQualifier = txtPackageQualifier.Text;
                // A save under a name that is not stored yet adds the package.
                _package.OldPackageName = txtPackageName.Text;
                // Data Flow, Foreach Data Flow and Foreach Execute SQL packages go through their
                // ordinary save methods.
                switch (_type)
                {
                    case PackagePatternType.Data_Flow:
                        controller.SaveDataFlowPackage(_package);
                        break;
                    case PackagePatternType.Foreach_Data_Flow:
                        controller.SaveForeachDataFlowPackage(_package);
                        break;
                    case PackagePatternType.Foreach_Execute_Sql:
                        controller.SaveForeachExecuteSQLPackage(_package);
                        break;
                    default:
                        // The clone copies the source package's variables, found by its old name.
                        _package.OldPackageName = source;
                        controller.CloneExecuteProcessPackage(_package);
                        break;
                }
            }
            // OK tells the caller that a clone was made; closing any other way leaves the Cancel
            // result.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting a result returns Cancel.
            Close();
        }
    }
}
