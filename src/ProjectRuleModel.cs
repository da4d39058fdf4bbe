/*
 * Property bag for a project rule: the Guids default to Guid.Empty, and RuleQuantity is nullable,
 * so it can be left unset.
 */
using System;

namespace ELTSnapDeveloper
{    
    public class ProjectRuleModel
    {       
        public Guid ConstraintId { get; set; }

        public Guid RuleId { get; set; }

        public int WaitTimeQueantity { get; set; }

        public string WaitTimeUnit { get; set; }

        public int ProjectId { get; set; }
               
        public string ReferenceProjects { get; set; }

        public string RuleQualifier { get; set; }

        public int? RuleQuantity { get; set; }
     
        public string RuleDatePart { get; set; }
    }
}
