/*
 * Bare record of a project's id, name and template group.
 */
namespace ELTSnapDeveloper
{
    public class ProjectModel
    {       
        public int ProjectId { get; set; }
       
        public string ProjectName { get; set; }
     
        public string TemplateGroup { get; set; }
    }
}
