/*
 * Drives the environment grid and the environment-parameter grid the way a user would. Each test
 * shows a form, opens the add, edit or clone dialog through Support.WhenShown, fills it with
 * Support.Type, Pick or Click, and then checks both the grid's columns and what the controllers
 * read back from the database. WhenShown runs its first delegate on the dialog that its second
 * delegate brings up, so the dialog steps are written before the click that opens them. Data the
 * forms do not create is set up through the controllers first.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ELTSnapDeveloper.Tests
{
    /// <summary>Environments and environment parameters, through frmDgEnvironments and frmDgEnvironmentParameter.</summary>
    public class EnvironmentFormTests
    {
        /// <summary>
        /// Creates a project with a fresh name and returns its id, which the grids are opened on.
        /// </summary>
        static int NewProject() => new ProjectController().SaveProject(new ProjectModel { ProjectName = Support.Unique("Project"), TemplateGroup = "Framework Logging" });

        [Fact]
        public void AddEditCloneAndDeleteAnEnvironment()
        {
            int project = NewProject();
            string name = Support.Unique("Env");
            var environments = new EnvironmentController();
            using (var grid = new frmDgEnvironments(new EnvironmentModel { ProjectId = project }, false))
            {
                grid.Show();
                Support.WhenShown<frmAddEnvironment>(add =>
                {
                    Support.Type(add, "txtEnvironmentName", name);
                    Support.Click(add, "btnSave");
                }, () => Support.Click(grid, "btnSave"));
                // The grid lists only this environment, so an environment added from a grid opened
                // with a project belongs to that project.
                Assert.Equal(new object[] { name }, Support.Column(grid, "dgData", 0));

                // Edit and clone act on the grid row whose column 0 holds the given name, so that
                // row is selected first.
                Support.Select(grid, "dgData", 0, name);
                Support.WhenShown<frmAddEnvironment>(edit =>
                {
                    // Index 1 of the template group list is Framework Logging with Alert Emails,
                    // as the read-back below shows.
                    Support.Find<ComboBox>(edit, "cbTemplateGroup").SelectedIndex = 1;
                    Support.Click(edit, "btnSave");
                }, () => Support.Click(grid, "btnEdit"));
                Assert.Equal("Framework Logging with Alert Emails", environments.GetEnvironment(name).Tables[0].Rows[0][1]);

                string parameter = Support.Unique("Parameter");
                new ParameterController().SaveParameter(new ParameterModel { ParameterName = parameter, ParameterType = "String", ParameterValue = "v", KeyVaultName = "" });
                // Gives the environment its own parameter value before cloning, so the clone can
                // be checked for a copy of it.
                environments.SaveEnvironmentParameter(new EnvironmentModel { EnvironmentName = name, ParameterName = parameter, ParameterValue = "in env", KeyVaultName = "" });
                Support.Select(grid, "dgData", 0, name);
                Support.WhenShown<frmAddEnvironment>(clone =>
                {
                    Support.Type(clone, "txtEnvironmentName", name + "c");
                    Support.Click(clone, "btnSave");
                }, () => Support.Click(grid, "btnClone"));
                Assert.Equal(new object[] { name, name + "c" }, Support.Column(grid, "dgData", 0).OrderBy(n => n).ToArray());
                // The clone carries the original's parameter values, so in env comes back for the
                // clone's name.
                Assert.Equal("in env", new ParameterController().GetParameterValue("@[$Project::" + parameter + "]", name + "c"));
                // Asked for by Project, the dependencies are the projects that use the environment.
                Assert.Single(environments.ShowEnvironmentDependencies(name + "c", ArgumentTypeEnum.Project).Tables[0].Rows);

                Support.Select(grid, "dgData", 0, name + "c");
                // Deleting an environment that a project still uses first shows the warning window
                // listing that one project; OK goes on with the delete.
                Support.WhenShown<frmWarningConnection>(w =>
                {
                    Assert.Single(Support.Column(w, "dgProjects", 0));
                    Support.Click(w, "btnOk");
                }, () => Support.Click(grid, "btnDelete"));
                Assert.Equal(new object[] { name }, Support.Column(grid, "dgData", 0));
                Assert.Empty(environments.GetEnvironment(name + "c").Tables[0].Rows);
                // With the clone deleted, asking with its name falls back to the parameter's own
                // value, v.
                Assert.Equal("v", new ParameterController().GetParameterValue("@[$Project::" + parameter + "]", name + "c"));
            }
        }

        [Fact]
        public void AddEditAndDeleteAnEnvironmentParameterWhoseValueOverridesTheParameters()
        {
            int project = NewProject();
            string environment = Support.Unique("Env"), parameter = Support.Unique("Parameter");
            new EnvironmentController().SaveEnvironment(new EnvironmentModel { EnvironmentName = environment, TemplateGroup = "Framework Logging", ProjectId = project });
            new ParameterController().SaveParameter(new ParameterModel { ParameterName = parameter, ParameterType = "String", ParameterValue = "base", KeyVaultName = "", ProjectId = project });
            string reference = "@[$Project::" + parameter + "]";
            // The environment and the parameter were both saved into this project before the grid
            // is opened on it.
            using (var grid = new frmDgEnvironmentParameter(project, false))
            {
                grid.Show();
                Support.WhenShown<frmAddEditEnvironmentParameter>(add =>
                {
                    // Pick chooses the list entry for which the predicate holds.
                    Support.Pick(add, "cbEnvironmentNames", e => e == environment);
                    Support.Pick(add, "cbParameters", p => p == parameter);
                    Support.Type(add, "txtValue", "first");
                    Support.Click(add, "btnSave");
                }, () => Support.Click(grid, "btnSave"));
                Assert.Equal(new object[] { environment }, Support.Column(grid, "dgData", 0));
                Assert.Equal("first", new ParameterController().GetParameterValue(reference, environment));

                Support.Select(grid, "dgData", 0, environment);
                Support.WhenShown<frmAddEditEnvironmentParameter>(edit =>
                {
                    Support.Type(edit, "txtValue", "second");
                    Support.Click(edit, "btnSave");
                }, () => Support.Click(grid, "btnEdit"));
                // Column 2 of the grid holds the value, which now shows the edited one.
                Assert.Equal(new object[] { "second" }, Support.Column(grid, "dgData", 2));
                Assert.Equal("second", new ParameterController().GetParameterValue(reference, environment));

                Support.Select(grid, "dgData", 0, environment);
                // Delete asks for confirmation in a box titled Message, which is answered Yes
                // here.
                Support.Answer("Message", "Yes", () => Support.Click(grid, "btnDelete"));
                Assert.Empty(Support.Column(grid, "dgData", 0));
                // Once the environment's value is deleted, the parameter's base value applies
                // again.
                Assert.Equal("base", new ParameterController().GetParameterValue(reference, environment));
            }
        }

        [Fact]
        public void ATakenEnvironmentNameIsRefused()
        {
            string name = Support.Unique("Env");
            new EnvironmentController().SaveEnvironment(new EnvironmentModel { EnvironmentName = name, TemplateGroup = "Framework Logging" });
            using (var add = new frmAddEnvironment(new EnvironmentModel()))
            {
                add.Show();
                Support.Type(add, "txtEnvironmentName", name);
                // The name is checked as it is typed, before any click: a taken name disables Save
                // and puts the message in the first status strip item.
                Assert.False(Support.Find<Button>(add, "btnSave").Enabled);
                Assert.Equal("The environment name is already taken.", add.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            }
        }
    }
}
