/*
 * Drives the project and project-rule grids and their add, edit, clone and delete forms, then
 * checks the database through the controllers. Projects added through a form are found again by
 * their unique project_name in GetAllProjects, because the form hands back no id. Rule rows are
 * read by position: index 0 is the Guid id, 3 the wait time quantity, 4 its unit, 6 the rule name,
 * 7 the reference project, 9 the rule quantity and 10 the date part. Each rule test creates its
 * own target, reference and other projects so that GetAllProjectRulesInProject returns only its
 * own rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ELTSnapDeveloper.Tests
{
    /// <summary>Projects and project rules, through frmDgProject and frmDgProjectRules.</summary>
    public class ProjectFormTests
    {
        [Fact]
        public void AddEditCloneAndDeleteAProject()
        {
            string name = Support.Unique("Project");
            using (var grid = new frmDgProject())
            {
                grid.Show();
                // On this grid, btnSave opens the add form.
                Support.WhenShown<frmAddEditProject>(add =>
                {
                    Support.Type(add, "txtProjectName", name);
                    Support.Click(add, "btnSave");
                }, () => Support.Click(grid, "btnSave"));
                // The grid shows project names in cell 1.
                Assert.Contains(name, Support.Column(grid, "dgProjects", 1));
                // Single fails if the unique name matched no rows or several, so this also checks
                // the add saved exactly one project.
                int id = (int)new ProjectController().GetAllProjects().Tables[0].Rows.Cast<DataRow>().Single(r => (string)r["project_name"] == name)["project_id"];

                Support.Select(grid, "dgProjects", 1, name);
                Support.WhenShown<frmAddEditProject>(edit =>
                {
                    // Index 2 picks the third template group. The assertion below expects that
                    // group's text stored in column 2 of the project row.
                    Support.Find<ComboBox>(edit, "cbTemplateGroup").SelectedIndex = 2;
                    Support.Click(edit, "btnSave");
                }, () => Support.Click(grid, "btnEdit"));
                Assert.Equal("Framework Logging with Alerts and Informational Emails", new ProjectController().GetSelectedProject(id).Tables[0].Rows[0][2]);

                string parameter = Support.Unique("Parameter");
                // The parameter is attached to the project before cloning, so the clone can be
                // checked for copied parameters.
                new ParameterController().SaveParameter(new ParameterModel { ParameterName = parameter, ParameterType = "String", ParameterValue = "v", KeyVaultName = "", ProjectId = id });
                Support.Select(grid, "dgProjects", 1, name);
                Support.WhenShown<frmCloneProject>(clone =>
                {
                    Support.Type(clone, "txtName", name + "c");
                    Support.Click(clone, "btnSave");
                }, () => Support.Click(grid, "btnClone"));
                int cloneId = (int)new ProjectController().GetAllProjects().Tables[0].Rows.Cast<DataRow>().Single(r => (string)r["project_name"] == name + "c")["project_id"];
                // The clone's first parameter row carries the same parameter name in index 0.
                Assert.Equal(parameter, new ParameterController().GetParametersInProject(cloneId).Tables[0].Rows[0][0]);
                Assert.Contains(name + "c", Support.Column(grid, "dgProjects", 1));

                Support.Select(grid, "dgProjects", 1, name + "c");
                // Deleting asks through a message box titled "Message", answered with Yes.
                Support.Answer("Message", "Yes", () => Support.Click(grid, "btnDelete"));
                Assert.DoesNotContain(name + "c", Support.Column(grid, "dgProjects", 1));
                // Deleting the project also removes the parameters of that project.
                Assert.Empty(new ParameterController().GetParametersInProject(cloneId).Tables[0].Rows);
            }
        }

        [Fact]
        public void ATakenProjectNameIsRefused()
        {
            string name = Support.Unique("Project");
            // The id is kept for the edit case further down.
            int id = new ProjectController().SaveProject(new ProjectModel { ProjectName = name, TemplateGroup = "Framework Logging" });
            using (var add = new frmAddEditProject(new ProjectModel()))
            {
                add.Show();
                // Typing raises KeyUp, which runs the name check.
                Support.Type(add, "txtProjectName", name);
                Assert.False(Support.Find<Button>(add, "btnSave").Enabled);
                Assert.Equal("The project name is already taken.", add.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            }
            // In its own edit the unchanged name is not taken.
            using (var edit = new frmAddEditProject(new ProjectModel { ProjectId = id, ProjectName = name, TemplateGroup = "Framework Logging" }))
            {
                // Given the project's own id, the edit form must not count the unchanged name as
                // taken, so Save stays enabled.
                edit.Show();
                Support.Type(edit, "txtProjectName", name);
                Assert.True(Support.Find<Button>(edit, "btnSave").Enabled);
            }
        }

        [Fact]
        public void AddEditCloneAndDeleteAProjectRule()
        {
            var projects = new ProjectController();
            // The target gets the rule, the reference is chosen as its reference project, and the
            // other project receives the clone.
            string target = Support.Unique("Target"), reference = Support.Unique("Reference"), other = Support.Unique("Other");
            int targetId = projects.SaveProject(new ProjectModel { ProjectName = target, TemplateGroup = "Framework Logging" });
            projects.SaveProject(new ProjectModel { ProjectName = reference, TemplateGroup = "Framework Logging" });
            int otherId = projects.SaveProject(new ProjectModel { ProjectName = other, TemplateGroup = "Framework Logging" });

            using (var grid = new frmDgProjectRules(targetId, false))
            {
                grid.Show();
                Support.WhenShown<frmAddEditProjectRule>(add =>
                {
                    // Pick raises SelectionChangeCommitted as well as setting the index. Picking
                    // the rule is what fills txtRuleQualifier, which is checked next.
                    Support.Pick(add, "cbProjects", p => p == target);
                    Support.Pick(add, "cbRules", r => r == "Limit runs");
                    Assert.Equal("At most the rule quantity of runs per rule date part", Support.Find<TextBox>(add, "txtRuleQualifier").Text);
                    // Only the wait time is typed; the rule quantity is left empty and is expected
                    // to be stored as DBNull.
                    Support.Type(add, "txtWaitTimeQuantity", "15");
                    var list = Support.Find<ListBox>(add, "lbReferenceProjects");
                    // The list entry is found by its display text, and SetSelected adds it to the
                    // selection.
                    list.SetSelected(Enumerable.Range(0, list.Items.Count).First(i => list.GetItemText(list.Items[i]) == reference), true);
                    Support.Click(add, "btnSave");
                }, () => Support.Click(grid, "btnSave"));
                var rule = new ProjectRuleController().GetAllProjectRulesInProject(targetId).Tables[0].Rows.Cast<DataRow>().Single();
                // After the add, the row is expected to hold 15, "minute" (a unit the test never
                // set), the reference project, and DBNull for the rule quantity.
                Assert.Equal((15, "minute", reference, DBNull.Value), ((int)rule[3], rule[4], rule[7], rule[9]));
                Assert.Single(Support.Column(grid, "dgProjectRules", 0));

                Guid id = (Guid)rule[0];
                // Rule rows are picked by their Guid in cell 0. Select compares with Equals, so a
                // boxed Guid matches by value.
                Support.Select(grid, "dgProjectRules", 0, id);
                Support.WhenShown<frmAddEditProjectRule>(edit =>
                {
                    Support.Type(edit, "txtWaitTimeQuantity", "30");
                    Support.Find<TextBox>(edit, "txtRuleQuantity").Text = "2";
                    Support.Find<ComboBox>(edit, "cbRuleDatePart").Text = "day";
                    Support.Click(edit, "btnSave");
                }, () => Support.Click(grid, "btnEdit"));
                rule = new ProjectRuleController().GetAllProjectRulesInProject(targetId).Tables[0].Rows.Cast<DataRow>().Single();
                // The edit sets 30, 2 and "day", while the reference project stays as it was.
                Assert.Equal((30, reference, 2, "day"), ((int)rule[3], rule[7], rule[9], rule[10]));

                Support.Select(grid, "dgProjectRules", 0, id);
                Support.WhenShown<frmCloneProjectRule>(clone =>
                {
                    // The clone is sent to the other project, so it is looked up there instead of
                    // in the target.
                    Support.Pick(clone, "cbProjects", p => p == other);
                    Support.Click(clone, "btnSave");
                }, () => Support.Click(grid, "btnClone"));
                var cloned = new ProjectRuleController().GetAllProjectRulesInProject(otherId).Tables[0].Rows.Cast<DataRow>().Single();
                // The cloned rule keeps the edited wait time of 30 and the rule name.
                Assert.Equal((30, "Limit runs"), ((int)cloned[3], cloned[6]));

                Support.Select(grid, "dgProjectRules", 0, id);
                Support.Answer("Message", "Yes", () => Support.Click(grid, "btnDelete"));
                // Deleting removes the rule from both the database and the grid. The clone in the
                // other project is not checked.
                Assert.Empty(new ProjectRuleController().GetAllProjectRulesInProject(targetId).Tables[0].Rows);
                Assert.Empty(Support.Column(grid, "dgProjectRules", 0));
            }
        }
    }
}
