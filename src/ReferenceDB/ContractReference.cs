/*
 * Reads one column of the ContractReference table in the reference database, looked up by contract
 * name. Both overloads open a connection to the server address that MasterConfig returns for
 * .CONFIG4E_DB_REFERENCE_IP, put the requested column name into the SQL text and pass contract
 * names as parameters. The single form returns the first cell or null; the list form returns a
 * contract-to-value map or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccessLayer.Utils;
using DataAccessLayer.Config;
using System.Data.SqlClient;
using System.Data;

namespace DataAccessLayer.ReferenceDB
{
    public class ContractReference
    {
        /// <summary>
        /// This function output the value of the contract reference table of the reference database
        /// </summary>
        /// <param name="contract">Contract in the form : "G1 Comdty"</param>
        /// <param name="field">Column name</param>
        public static object GetContractReference(string contract, ContractReferenceFields field)
        {
            MasterConfig mc = new MasterConfig();
            // The enum member's name is placed verbatim in the SELECT, so each
            // ContractReferenceFields member must match a column name.
            string myField = field.ToString();
            string myIP = mc.Get(".CONFIG4E_DB_REFERENCE_IP");
            using SqlConnection connection = new SqlConnection("Server=" + myIP + ";Database=reference;Uid=dbuser;Pwd=<password>;");
            connection.Open();
            string sqlString = "SELECT " + myField + " from ContractReference WHERE contract_name=@contract";
            SqlCommand cmd = new SqlCommand(sqlString, connection);
            // A null contract is sent as an empty string and so matches only a row whose name is
            // empty.
            cmd.Parameters.AddWithValue("@contract", contract ?? "");
            DataTable DT = new DataTable();
            SqlDataAdapter myDA = new SqlDataAdapter(cmd);
            myDA.Fill(DT);
            connection.Close();
            // Returns null when nothing matches; if several rows match, the first one returned is
            // used, and with no ORDER BY that row is not fixed.
            if (DT.Rows.Count == 0)
                return null;
            else
                return DT.Rows[0][0];
        }

        /// <summary>
        /// This function output the value of the contract reference table of the reference database
        /// </summary>
        /// <param name="contract">Contract in the form : "G1 Comdty"</param>
        /// <param name="field">Column name</param>
        public static Dictionary<string, object> GetContractReference(List<string> contracts, ContractReferenceFields field)
        {
            MasterConfig mc = new MasterConfig();
            string myField = field.ToString();
            string myIP = mc.Get(".CONFIG4E_DB_REFERENCE_IP");
         
            using SqlConnection connection = new SqlConnection("Server="+myIP+";Database=reference;Uid=dbuser;Pwd=<password>;"); 
            connection.Open();
            List<string> paramNames = new List<string>();
            // One parameter per contract: three contracts give @c0, @c1, @c2 in the IN list.
            for (int i = 0; i < contracts.Count; i++)
                paramNames.Add("@c" + i);
            // An empty list becomes IN ('') so the statement stays valid instead of having an
            // empty IN list.
            string inList = paramNames.Count == 0 ? "''" : String.Join(",", paramNames);
            string sqlString = "SELECT contract_name," + myField + " from ContractReference WHERE contract_name IN (" + inList + ")";
            SqlCommand cmd = new SqlCommand(sqlString,connection);
            for (int i = 0; i < contracts.Count; i++)
                cmd.Parameters.AddWithValue(paramNames[i], contracts[i] ?? "");
            DataTable DT = new DataTable();
            SqlDataAdapter myDA = new SqlDataAdapter(cmd);
            myDA.Fill(DT);
            connection.Close();
            // No match, including an empty input list, gives null rather than an empty dictionary.
            if (DT.Rows.Count == 0)
                return null;
            else
            {
                Dictionary<string, object> output = new Dictionary<string, object>();
                foreach (DataRow dr in DT.Rows)
                {
                    // Column 1 is the requested field because contract_name is selected first; Add
                    // throws if the table holds two rows with the same contract_name.
                    output.Add(dr["contract_name"].ToString(), dr[1]);
                }
                return output;
            }
        }

        
    }
}
