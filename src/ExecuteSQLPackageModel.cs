/*
 * Mutable property bag with no behaviour. Every member is an auto-property with a public getter
 * and setter, so a new instance has null strings, zero integers and false flags until a caller
 * fills them. Nothing here checks that related members agree, such as ProjectId and ProjectName or
 * the staging and destination names.
 */
namespace ELTSnapDeveloper
{
    public class ExecuteSQLPackageModel
    {               
        public string Connection { get; set; }
          
        public string PackageQualifier { get; set; }
                      
        public string Query { get; set; }  
       
        public bool IsExpression { get; set; }
       
        public bool ReturnRowCount { get; set; }
       
        public string PackageName { get; set; }
       
        public string QueryConfigurationTable { get; set; }
       
        public int ProjectId { get; set; }
       
        public bool IsCodeGeneratorUsed { get; set; }
       
        public string OldPackageName { get; set; }
        
        public string ColumnNameTag { get; set; }
        
        /// <summary>
        /// The current-row and row date members are strings, not date types, so any format check or
        /// conversion happens wherever they are read.
        /// </summary>
        public string CurrentRow { get; set; }
        
        public string RowEffectiveDate { get; set; }
        
        public string RowExpirationDate { get; set; }
        
        public string RowInsertDate { get; set; }
        
        public string RowUpdateDate { get; set; }
        
        public string StagingServer { get; set; }
       
        public string StagingDatabase { get; set; }
      
        public string StagingSchema { get; set; }
    
        public string DestinationSchema { get; set; }
        
        public string StagingTable { get; set; }
        
        public string DestinationTable { get; set; }
      
        public string StagingParamName { get; set; }
        
        public string DestinationParamName { get; set; }
        
        public string DestinationDatabase { get; set; }
      
        public string PartitionScheme { get; set; }
        
        public string PartitionFunction { get; set; }
        
        /// <summary>
        /// These integer counts default to zero when unset; nothing here bounds them or rejects
        /// negative values.
        /// </summary>
        public int DaysAhead { get; set; }
      
        public int Days { get; set; }
      
        public int Months { get; set; }
       
        public int Quarters { get; set; }
     
        public int Years { get; set; }
      
        public bool TruncateSwitchTable { get; set; }
       
        public string SourceSchema { get; set; }
      
        public string SourceTable { get; set; }
        
        public string OutSchemaName { get; set; }
        
        public string OutTableName { get; set; }
        
        public string ProjectParameter { get; set; }
        
        /// <summary>
        /// A plain int with no enum, so any integer is accepted here.
        /// </summary>
        public int SwitchOption { get; set; }
        public string ProjectName { get; set; }
        public string EnvironmentName { get; set; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string PackageSourceControl { get; set; }
    }
}
