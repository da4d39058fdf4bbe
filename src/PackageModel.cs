/*
 * Data carrier for one package definition, made only of public auto-properties with no logic.
 * Strings start null, flags false and integers zero, so readers must handle members that were
 * never assigned.
 */
using System.Collections.Generic;

namespace ELTSnapDeveloper
{    
    public class PackageModel
    {
        public string PackageName { get; set; }

        public string SourceConnection { get; set; }

        public string Query { get; set; }

        public bool IsExpression { get; set; }

        public string PackageQualifier { get; set; }

        public string DestinationConnection { get; set; }

        public string DestinationSchema { get; set; }

        public string DestinationTable { get; set; }

        public bool TruncateDestination { get; set; }

        public bool KeepIdentity { get; set; }

        public bool ReturnRowCount { get; set; }

        public string ExecutableExpression { get; set; }

        public string ArgumentsExpression { get; set; }

        public string WorkingDirectory { get; set; }

        public bool PlaceValuesInEltData { get; set; }

        public string VariableName { get; set; }

        public string VariableValue { get; set; }

        public string VariableReference { get; set; }

        public string FilePathSource { get; set; }

        public string FileFormatSource { get; set; }

        public string FilePathDestination { get; set; }

        public string FileFormatDestination { get; set; }

        public string OldPackageName { get; set; }

        /// <summary>
        /// The member is spelled ProjectID here, while the other models use ProjectId; code that
        /// matches members by name must allow for that difference.
        /// </summary>
        public int ProjectID { get; set; }

        public string ForeachConnection { get; set; }

        public string ForeachQuery { get; set; }

        public string QueryConfigurationTable { get; set; }

        public bool IsDimTableMergeUsed { get; set; }

        /// <summary>
        /// Null until assigned, and its elements are untyped objects, so whoever reads the list
        /// must cast each entry.
        /// </summary>
        public List<object> ExecuteProcessVariables { get; set; }
        public string ProjectName { get; set; }
        public string EnvironmentName { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public bool UseBulkCopy { get; set; }
        public int BatchSize { get; set; }
        public string PackageSourceControl { get; set; }
    }
}
