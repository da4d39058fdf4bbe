/*
 * Plain data holder of six auto-properties: unset strings are null and ProjectId is zero, with no
 * validation or behaviour.
 */
namespace ELTSnapDeveloper
{
    public class EnvironmentModel
    {
        public string EnvironmentName { get; set; }
        public string TemplateGroup { get; set; }
        public int ProjectId { get; set; }
        public string ParameterName { get; set; }
        public string ParameterValue { get; set; }
        public string KeyVaultName { get; set; }
    }
}
