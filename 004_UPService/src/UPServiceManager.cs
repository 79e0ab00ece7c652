using System.Collections.Generic;
using K2Service;
using Npgsql;

namespace UPService
{
    /// <summary>
    /// Base of the UP service managers: the system database named by the settings SQLServer,
    /// SQLDatabase, SQLLogin, SQLPassword and SQLTimeout, and the companies it lists.
    /// </summary>
    public abstract class UPServiceManager : K2ServiceManager
    {
        protected UPServiceManager(string Name, bool Verbose)
            : base(Name, Verbose)
        {
        }

        /// <summary>
        /// Returns an unopened connection to the system database.
        /// </summary>
        public NpgsqlConnection NewSQLConnection(bool PersistSecurityInfo)
        {
            var builder = new NpgsqlConnectionStringBuilder();
            SetDataSource(builder, GetApplicationSetting("SQLServer", true, "127.0.0.1", null));
            builder.Database = GetApplicationSetting("SQLDatabase", true, "LANNETOROsysDB", null);
            builder.PersistSecurityInfo = PersistSecurityInfo;
            builder.Username = GetApplicationSetting("SQLLogin", true, "postgres", null);
            builder.Password = GetApplicationSetting("SQLPassword", false, "", null);
            builder.Timeout = int.Parse(GetApplicationSetting("SQLTimeout", false, "30", null));
            return new NpgsqlConnection(builder.ConnectionString);
        }

        /// <summary>
        /// A server is written as host or host,port.
        /// </summary>
        public static void SetDataSource(NpgsqlConnectionStringBuilder Builder, string DataSource)
        {
            string[] parts = DataSource.Split(',');
            Builder.Host = parts[0].Trim();
            if (parts.Length > 1) Builder.Port = int.Parse(parts[1]);
        }

        /// <summary>
        /// Every company of the system database. A company without an owner login or without its
        /// password keeps the matching error code.
        /// </summary>
        public List<MIVANOCompany> GetCompanies()
        {
            var companies = new List<MIVANOCompany>();
            var adapter = new LANNETOROsysDBTableAdapters.MSD_CompaniesTableAdapter() { Connection = NewSQLConnection(true) };
            foreach (LANNETOROsysDB.MSD_CompaniesRow row in adapter.GetData())
            {
                var company = new MIVANOCompany(row.Company, row.DBServer, row.DBName, row.IsDBLoginNull() ? null : row.DBLogin, row.IsDBTimeoutNull() ? 0 : row.DBTimeout);
                if (string.IsNullOrWhiteSpace(company.DBLogin)) company.ErrorCode = MIVANOCompany.Errors.noDBOwnerLogin;
                else if (row.IsDBPasswordNull()) company.ErrorCode = MIVANOCompany.Errors.noDBServerLoginPassword;
                else company.DBPassword = row.DBPassword;
                companies.Add(company);
            }
            return companies;
        }
    }
}
