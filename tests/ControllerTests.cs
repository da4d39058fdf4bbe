using System.Data;
using System.Linq;
using DatabaseWrapper;
using Xunit;

namespace ELTSnapDeveloper.Tests
{
    public class ControllerTests
    {
        [Fact]
        public void SaveProjectThenListIt()
        {
            var controller = new ProjectController();
            string name = Support.Unique("Project");
            int id = controller.SaveProject(new ProjectModel { ProjectName = name, TemplateGroup = "Framework Logging" });
            Assert.True(id > 0);
            var row = controller.GetAllProjects().Tables[0].Rows.Cast<DataRow>().Single(r => (string)r["project_name"] == name);
            Assert.Equal(id, (int)row["project_id"]);
        }
    }
}
