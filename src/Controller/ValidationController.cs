/*
 * Tracks, for a form's input controls, whether each has been touched and whether it currently
 * passes validation, colouring failed controls red and writing a message to one shared status
 * label. Controls are addressed by an integer index into two parallel flag lists sized in the
 * constructor, so every index a form passes must be below numberOfControls. Each check overwrites
 * the label, so the message shown belongs to the last check run. Uniqueness checks query the
 * connection, project, environment, package or parameter controllers on every call, and Edit marks
 * every control valid without running any check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ELTSnapDeveloper.Controller
{
    class ValidationController
    {
        /// <summary>
        /// FirstKey records whether a control has been checked or used at least once, and
        /// ValidControl holds the result of its most recent check. Both are indexed by control
        /// number and start all false.
        /// </summary>
        public List<bool> FirstKey { get => _firstKey; set => _firstKey = value; }
        public List<bool> ValidControl { get => _validControl; set => _validControl = value; }

        private List<bool> _firstKey = new List<bool>();
        private List<bool> _validControl = new List<bool>();

        /// <summary>
        /// Any one of these characters anywhere in a text box's text makes ValidateCharacters fail.
        /// </summary>
        private List<char> _forbiddenCharacters = new List<char>() { '\'', '<', '>', '"', '~', '^', 'ˇ', '`' };

        private ToolStripStatusLabel _label;

        /// <summary>
        /// Both flag lists get one false entry per control, so a form with three controls uses
        /// indices 0 to 2; a higher index throws ArgumentOutOfRangeException on first use.
        /// </summary>
        public ValidationController(int numberOfControls, ToolStripStatusLabel label)
        {
            _label = label;

            for (int i = 0; i < numberOfControls; i++)
            {
                _firstKey.Add(false);
                _validControl.Add(false);
            }
        }


        #region ValidationMethods

        /// <summary>
        /// Stops at the first forbidden character: for "ab&lt;c" the loop breaks at index 2, the
        /// box turns red and the label shows the error. Passing text turns the box white and clears
        /// the label, even when the text is empty.
        /// </summary>
        private bool ValidateCharacters(TextBox textBox)
        {
            bool valid = true;
            string text = textBox.Text;

            for (int i = 0; i < text.Length; i++)
            {
                char currentCharacter = text[i];

                if (_forbiddenCharacters.Contains(currentCharacter))
                {
                    valid = false;
                    break;
                }
            }

            if (!valid)
            {

                textBox.BackColor = System.Drawing.Color.IndianRed;
                _label.Text = "You have entered a forbiden character!";
                return false;
            }
            else
            {

                textBox.BackColor = System.Drawing.Color.White;
                _label.Text = "";
                return true;
            }
        }

        /// <summary>
        /// Whitespace-only text counts as empty; unlike the other checks, this one changes only the
        /// label and never the box colour.
        /// </summary>
        private bool ValidateEmpty(TextBox textBox)
        {
            if (string.IsNullOrWhiteSpace(textBox.Text))
            {
                _label.Text = "Please fill all empty values.";
            }
            else
            {
                _label.Text = "";
            }

            return (string.IsNullOrWhiteSpace(textBox.Text) ? false : true);
        }

        /// <summary>
        /// Uses int.TryParse with a discard, so "42" and "-7" pass, while "", "1.5" and
        /// "3000000000" (beyond Int32 range) fail and show the caller's message.
        /// </summary>
        public bool ValidateNumbers(TextBox textBox, int controlNumber, string message)
        {
            _firstKey[controlNumber] = true;

            if (!int.TryParse(textBox.Text, out _))
            {
                textBox.BackColor = System.Drawing.Color.IndianRed;
                _label.Text = message;
                _validControl[controlNumber] = false;
            }
            else
            {
                textBox.BackColor = System.Drawing.Color.White;
                _label.Text = "";
                _validControl[controlNumber] = true;
            }

            return _validControl[controlNumber];
        }

        /// <summary>
        /// Needs at least five characters: "abcd" fails and "abcde" passes, with whitespace
        /// counted. Unlike most checks, it does not mark the control as touched.
        /// </summary>
        public bool ValidateLength(TextBox textBox, int controlNumber)
        {
            if (textBox.Text.Length < 5)
            {
                textBox.BackColor = System.Drawing.Color.IndianRed;
                _label.Text = "Text is too short.";
                ValidControl[controlNumber] = false;
            }
            else
            {
                textBox.BackColor = System.Drawing.Color.White;
                _label.Text = "";
                ValidControl[controlNumber] = true;
            }

            return ValidControl[controlNumber];
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so ValidateEmpty runs only when no forbidden character is
        /// found; otherwise its label update would replace the forbidden-character message. Empty
        /// text therefore leaves a white box with the fill-all-values message.
        /// </summary>
        public bool KeyUp(TextBox textBox, int controlNumber)
        {

            _firstKey[controlNumber] = true;

            if (ValidateCharacters(textBox) && ValidateEmpty(textBox))
            {
                _validControl[controlNumber] = true;
            }
            else
            {
                _validControl[controlNumber] = false;
            }

            return _validControl[controlNumber];
        }

        /// <summary>
        /// Returns false without touching any flag when the text is the literal type name
        /// System.Data.DataRowView. A selection or any typed text marks the combo touched and
        /// valid. With neither, the combo is flagged red only if it was touched before, so one that
        /// has never held a value keeps its current flag without any visible change.
        /// </summary>
        public bool TextChanged(ComboBox comboBox, int controlNumber, string labelText)
        {
            if(comboBox.Text=="System.Data.DataRowView")
            {
                return false;
            }

            if (comboBox.SelectedIndex > -1 || comboBox.Text.Length > 0)
            {
                _firstKey[controlNumber] = true;
                _label.Text = "";
                comboBox.BackColor = System.Drawing.Color.White;
                _validControl[controlNumber] = true;
            }
            else
            {
                if (_firstKey[controlNumber])
                {
                    _label.Text = labelText;
                    comboBox.BackColor = System.Drawing.Color.IndianRed;
                    _validControl[controlNumber] = false;
                }
            }
            return _validControl[controlNumber];
        }

        /// <summary>
        /// CheckConnectionName returns false for a taken name, the opposite sense of
        /// CheckProjectNameExists below, so each condition must stay matched to its own method.
        /// </summary>
        public bool UniqueConnectionName(TextBox textBox, int controlNumber)
        {
            _firstKey[controlNumber] = true;
            ConnectionController controller = new ConnectionController();

            if (!controller.CheckConnectionName(textBox.Text))
            {
                _label.Text = "The connection name is already taken.";
                textBox.BackColor = System.Drawing.Color.IndianRed;
                _validControl[controlNumber] = false;
            }
            else
            {
                _label.Text = "";
                _validControl[controlNumber] = true;
                textBox.BackColor = System.Drawing.Color.White;
            }

            return _validControl[controlNumber];
        }

        public bool UniqueProjectName(TextBox textBox, int controlNumber)
        {
            _firstKey[controlNumber] = true;
            ProjectController controller = new ProjectController();

            if (controller.CheckProjectNameExists(textBox.Text))
            {
                _label.Text = "The project name is already taken.";
                textBox.BackColor = System.Drawing.Color.IndianRed;
                _validControl[controlNumber] = false;
            }
            else
            {
                _label.Text = "";
                _validControl[controlNumber] = true;
                textBox.BackColor = System.Drawing.Color.White;
            }

            return _validControl[controlNumber];
        }

        /// <summary>
        /// A name counts as taken when the returned data set has a first table with at least one
        /// row; no tables or no rows leave the control valid.
        /// </summary>
        public bool UniqueEnvironmentName(TextBox textBox, int controlNumber)
        {
            _firstKey[controlNumber] = true;
            EnvironmentController controller = new EnvironmentController();

            var result = controller.GetEnvironment(textBox.Text);

            if (result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
            {
                _label.Text = "The environment name is already taken.";
                textBox.BackColor = System.Drawing.Color.IndianRed;
                _validControl[controlNumber] = false;
            }
            else
            {
                _label.Text = "";
                _validControl[controlNumber] = true;
                textBox.BackColor = System.Drawing.Color.White;
            }

            return _validControl[controlNumber];
        }

        /// <summary>
        /// Looks up the package by the typed name, using the getter for its pattern type. The
        /// control is marked valid only when the returned PackageName differs from the text, and a
        /// match shows the already-taken message. Json_Table_Transfer and Semi_Structured_Load have
        /// no case, so packageExists stays false and those types always take the red branch.
        /// </summary>
        public bool UniquePackageName(TextBox textBox, int controlNumber, PackagePatternType type)
        {
            _firstKey[controlNumber] = true;
            PackageController packageController = new PackageController();

            bool packageExists = false;

            switch (type)
            {
                case PackagePatternType.Data_Flow:
                    {
                        packageExists = packageController.GetSelectedDataFlowPackage(textBox.Text).PackageName != textBox.Text;
                        break;
                    }

                case PackagePatternType.Foreach_Data_Flow:
                    {
                        packageExists = packageController.GetSelectedForeachDataFlowPackage(textBox.Text).PackageName != textBox.Text;
                        break;
                    }

                case PackagePatternType.Foreach_Execute_Sql:
                    {
                        packageExists = packageController.GetSelecteForeachExecuteSQLPackage(textBox.Text).PackageName != textBox.Text;
                        break;
                    }

                case PackagePatternType.Execute_Sql:
                    {
                        packageExists = packageController.GetSelectedExecuteSQLPackage(textBox.Text).PackageName != textBox.Text;
                        break;
                    }

                case PackagePatternType.Execute_Process:
                    {
                        packageExists = packageController.GetSelectedExecuteProcessPackage(textBox.Text).PackageName != textBox.Text;
                        break;
                    }
            }

            if (!packageExists)
            {
                _label.Text = "The package name is already taken.";
                textBox.BackColor = System.Drawing.Color.IndianRed;
                _validControl[controlNumber] = false;
            }
            else
            {
                _label.Text = "";
                _validControl[controlNumber] = true;
                textBox.BackColor = System.Drawing.Color.White;
            }

            return _validControl[controlNumber];
        }

        /// <summary>
        /// Follows the same rule as UniqueEnvironmentName, using the data set from
        /// GetSelectedParameter.
        /// </summary>
        public bool UniqueParameterName(TextBox textBox, int controlNumber)
        {
            _firstKey[controlNumber] = true;
            ParameterController controller = new ParameterController();

            var result = controller.GetSelectedParameter(textBox.Text);

            if (result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
            {
                _label.Text = "The parameter name is already taken.";
                textBox.BackColor = System.Drawing.Color.IndianRed;
                _validControl[controlNumber] = false;
            }
            else
            {
                _label.Text = "";
                _validControl[controlNumber] = true;
                textBox.BackColor = System.Drawing.Color.White;
            }

            return _validControl[controlNumber];
        }

        /// <summary>
        /// Fails when nothing is selected; only the label and the flag change, not the list box
        /// colour.
        /// </summary>
        public bool ItemSelected(ListBox listBox, int controlNumber, string labelText)
        {
            _firstKey[controlNumber] = true;

            if (listBox.SelectedItems.Count < 1)
            {
                _label.Text = labelText;
                _validControl[controlNumber] = false;
            }
            else
            {
                _label.Text = "";
                _validControl[controlNumber] = true;
            }

            return _validControl[controlNumber];
        }

        /// <summary>
        /// Sets every ValidControl entry to true without running any check or changing FirstKey,
        /// colours or the label.
        /// </summary>
        public void Edit()
        {
            for (int i = 0; i < ValidControl.Count; i++)
            {
                ValidControl[i] = true;
            }
        }
        #endregion
    }
}
