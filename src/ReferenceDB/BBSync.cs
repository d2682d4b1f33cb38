/*
 * Maps the bbsync database for LINQ to SQL: the context class exposes five typed tables that
 * callers query or submit through, and Scheduler maps rows of dbo.scheduler_logs. Every context
 * built without an explicit mapping source shares one static attribute-based mapping source.
 * Scheduler raises no change-notification events, so LINQ to SQL finds its edits by comparing
 * current values with the ones it loaded.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;
using DataAccessLayer.Properties;

namespace DataAccessLayer.ReferenceDB
{
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="bbsync")]
	public class BBSyncDataClassesDataContext : System.Data.Linq.DataContext
	{		
		/// <summary>
		/// Static so that the attribute metadata is reflected once and reused by every constructor
		/// that does not receive its own mapping source.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		/// <summary>
		/// Takes its connection string from the bbsyncConnectionString1 application setting, so a
		/// context can be created with no arguments.
		/// </summary>
		public BBSyncDataClassesDataContext() : 
				base(DataAccessLayer.Properties.Settings.Default.bbsyncConnectionString1, mappingSource)
		{
		}
		
		public BBSyncDataClassesDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public BBSyncDataClassesDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Overloads that take a mapping source use it in place of the shared attribute mapping, so
		/// the attributes in this file are then not used for the mapping.
		/// </summary>
		public BBSyncDataClassesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public BBSyncDataClassesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Each table property calls GetTable on every access; a query against it runs only when it
		/// is enumerated, and inserts reach the database only on SubmitChanges.
		/// </summary>
		public System.Data.Linq.Table<Scheduler> Schedulers
		{
			get
			{
				return this.GetTable<Scheduler>();
			}
		}
		
		public System.Data.Linq.Table<SchedulerScripts> SchedulerScripts
		{
			get
			{
				return this.GetTable<SchedulerScripts>();
			}
		}
		
		public System.Data.Linq.Table<ContractInfo> ContractInfos
		{
			get
			{
				return this.GetTable<ContractInfo>();
			}
		}
		
		public System.Data.Linq.Table<flexi_field> flexi_fields
		{
			get
			{
				return this.GetTable<flexi_field>();
			}
		}
		
		public System.Data.Linq.Table<strategy_c_cont_flexi_data> strategy_c_cont_flexi_datas
		{
			get
			{
				return this.GetTable<strategy_c_cont_flexi_data>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.scheduler_logs")]
	public class Scheduler
	{
		
		private int _id;
		
		private System.Nullable<System.DateTime> _start_time;
		
		private System.Nullable<System.DateTime> _end_time;
		
		private string _timezone;
		
		private int _scheduler_id;
		
		private string _status;
		
		private string _messages;
		
		public Scheduler()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value, and AutoSync Always makes LINQ to SQL read it
		/// back into the entity after inserts and updates, so a newly created Scheduler has a valid
		/// id only after SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// Assigns only when the value differs; with no notification events this has no
				// effect on change tracking.
				if ((this._id != value))
				{
					this._id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_start_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> start_time
		{
			get
			{
				return this._start_time;
			}
			set
			{
				if ((this._start_time != value))
				{
					this._start_time = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_end_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> end_time
		{
			get
			{
				return this._end_time;
			}
			set
			{
				if ((this._end_time != value))
				{
					this._end_time = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_timezone", DbType="VarChar(250)")]
		public string timezone
		{
			get
			{
				return this._timezone;
			}
			set
			{
				if ((this._timezone != value))
				{
					this._timezone = value;
				}
			}
        }

        /// <summary>
        /// Mapped as a non-nullable int, so a new row gets 0 here unless the caller sets it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_scheduler_id", DbType = "Int NOT NULL")]
        public int scheduler_id
        {
            get
            {
                return this._scheduler_id;
            }
            set
            {
                if ((this._scheduler_id != value))
                {
                    this._scheduler_id = value;
                }
            }
        }
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_status", DbType="VarChar(50)")]
		public string status
		{
			get
			{
				return this._status;
			}
			set
			{
				if ((this._status != value))
				{
					this._status = value;
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck Never keeps this Text column out of the optimistic concurrency comparison,
		/// so an update to a log row is not rejected when only its messages changed in the
		/// database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_messages", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string messages
		{
			get
			{
				return this._messages;
			}
			set
			{
				if ((this._messages != value))
				{
					this._messages = value;
				}
			}
		}

	}
}
#pragma warning restore 1591
