/*
 * Maps a LINQ to SQL context onto the database named "tradingRef" and exposes four reference
 * tables (commodities, accounts, exchanges and sub-accounts) as queryable Table properties.
 * Constructors differ only in where the connection comes from and which mapping source is used.
 * Rows are read through the properties, and changes go back through the usual DataContext submit.
 */
using DataAccessLayer.ReferenceDB;
using DataAccessLayer;
using System.Data.Linq;
using DataAccessLayer.Utils;

namespace DataAccessLayer
{

        [global::System.Data.Linq.Mapping.DatabaseAttribute(Name="tradingRef")]
        public class TradingReferenceDataContext : System.Data.Linq.DataContext
        {
            /// <summary>
            /// Takes the connection string from the application settings and uses the shared
            /// attribute mapping source.
            /// </summary>
            public TradingReferenceDataContext() : 
                    base(global::DataAccessLayer.Properties.Settings.Default.tradingRefConnectionString, mappingSource) {
            }
            
            public TradingReferenceDataContext(string connection) : 
                    base(connection, mappingSource) {
            }
            
            public TradingReferenceDataContext(System.Data.IDbConnection connection) : 
                    base(connection, mappingSource) {
            }
            
            /// <summary>
            /// The two overloads taking a MappingSource use the caller's mapping source instead of
            /// the static one.
            /// </summary>
            public TradingReferenceDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
                    base(connection, mappingSource) {
            }
            
            public TradingReferenceDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
                    base(connection, mappingSource) {
            }
            
            /// <summary>
            /// Each property only hands back the table for this context; no SQL runs until a query
            /// built on it is enumerated.
            /// </summary>
            public System.Data.Linq.Table<tradingReferenceCommodity> tradingReferenceCommodities {
                get {
                    return this.GetTable<tradingReferenceCommodity>();
                }
            }
            
            public System.Data.Linq.Table<tradingReferenceAccount> tradingReferenceAccounts {
                get {
                    return this.GetTable<tradingReferenceAccount>();
                }
            }
            
            public System.Data.Linq.Table<tradingReferenceExchange> tradingReferenceExchanges {
                get {
                    return this.GetTable<tradingReferenceExchange>();
                }
            }

            public System.Data.Linq.Table<FidessaSubAccount> FidessaSubAccounts
            {
                get
                {
                    return this.GetTable<FidessaSubAccount>();
                }
            }

            /// <summary>
            /// Static, so every instance made by the first three constructors shares one
            /// attribute-based mapping, read from the attributes on the entity classes.
            /// </summary>
            private static System.Data.Linq.Mapping.MappingSource mappingSource = new System.Data.Linq.Mapping.AttributeMappingSource();
        }
}
