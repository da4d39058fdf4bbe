/*
 * Defines the named choices the program switches on: argument kinds and directions, query history
 * patterns with display text, and package pattern types.
 */
namespace ELTSnapDeveloper
{
    public enum ArgumentTypeEnum
    {
        OleDb,
        SMTP,
        Parameter,
        Package,
        Environemnt,
        Connection,
        Project,
        SystemVariable,
        EnvironmentVariable
    };

    public enum ArgumentDirectionEnum
    {
        Available,
        In_Project
    };

    public enum QueryHistoryPattern
    {
        /// <summary>
        /// Each Description attribute holds the readable name for its member, which can be read
        /// through reflection as DescriptionAttribute.Description; the member names keep their
        /// underscores.
        /// </summary>
        [System.ComponentModel.Description("Data Flow")]
        Data_Flow,

        [System.ComponentModel.Description("Foreach Data Flow Source")]
        Foreach_Data_Flow_Source,

        [System.ComponentModel.Description("Foreach Data Flow Foreach")]
        Foreach_Data_Flow_Foreach,

        [System.ComponentModel.Description("Foreach Execute SQL Source")]
        Foreach_Execute_SQL_Source,

        [System.ComponentModel.Description("Foreach Execute SQL Foreach")]
        Foreach_Execute_SQL_Foreach,

        [System.ComponentModel.Description("Execute SQL")]
        Execute_SQL
    }

    /// <summary>
    /// ValidationController.UniquePackageName handles the first five members; the last two match no
    /// case in its switch, so no lookup runs for them.
    /// </summary>
    public enum PackagePatternType
    {
        Data_Flow,
        Foreach_Data_Flow,
        Foreach_Execute_Sql,
        Execute_Sql,
        Execute_Process,
        Json_Table_Transfer,
        Semi_Structured_Load
    }
}
