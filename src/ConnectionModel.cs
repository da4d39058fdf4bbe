/*
 * Holds one connection's settings as public auto-properties with no logic, so every string starts
 * null and ProjectId zero until a caller sets them.
 */
namespace ELTSnapDeveloper
{   
    public class ConnectionModel
    {    
        public string ConnectionName { get; set; }

        public string ServerName { get; set; }

        public string DatabaseName { get; set; }

        public string Provider { get; set; }
        
        public string CustomConnectString { get; set; }

        public string ConnectionExpression { get; set; }

        public string SMTPUsername { get; set; }

        public string SMTPPassword { get; set; }
        public int ProjectId { get; set; }
    }
}
