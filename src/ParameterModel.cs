/*
 * Carries one parameter's data as auto-properties only; IsSensitive defaults to false and
 * ProjectId to zero when unassigned.
 */
namespace ELTSnapDeveloper
{    
    public class ParameterModel
    {        
        public string ParameterName { get; set; }

        public string ParameterType { get; set; }

        public string KeyVaultName { get; set; }

        public string ParameterValue { get; set; }

        public string ParameterReference { get; set; }

        public int ProjectId { get; set; }
                
        public bool IsSensitive { get; set; }
    }
}
