/*
 * Maps four SQL Server tables to plain classes for LINQ to SQL: scheduler entries, contract
 * reference data, user-defined field definitions and per-ticker field values. Each class carries a
 * Table attribute naming its table and one Column attribute per property that gives the SQL type
 * and the private field holding the value. When rows are read, LINQ to SQL creates each object
 * through the parameterless constructor and writes the fields named by Storage directly, bypassing
 * the setters. The classes hold no logic and refer to each other only through id values such as
 * flexi_field_id, with no association declared between them.
 */
using System;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.Mapping;

/// CAVEAT: This file must be this way for the datacontext to work.
/// I know it looks ugly but hey, it's fast to read
/// In case of DB structure change, discard this very file, create a brand new dataclass in visual studio
/// and copy paste from there

namespace DataAccessLayer.ReferenceDB
{
    /// <summary>
    /// Each row holds a name, six timing expressions kept as text, a task uid, a timezone, a folder
    /// id and an active flag; the class neither parses nor checks any of them.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.scheduler")]
    public class SchedulerScripts
    {
        /// <summary>
        /// The Storage strings in the Column attributes name these fields, so renaming a field
        /// without updating its attribute breaks the mapping.
        /// </summary>
        private int _id;
        private string _name;
        private string _exp_second;
        private string _exp_minute;
        private string _exp_hour;
        private string _exp_day;
        private string _exp_month;
        private string _exp_week;
        private string _taskuid;
        private string _timezone;
        /// <summary>
        /// Columns declared without NOT NULL are backed by Nullable fields, so a SQL NULL reads as
        /// null rather than as 0.
        /// </summary>
        private System.Nullable<int> _folder_id;
        private System.Nullable<int> _active;

        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create an object for each row it
        /// reads.
        /// </summary>
        public SchedulerScripts()
        {

        }

        /// <summary>
        /// IsDbGenerated means the database assigns id on insert, and AutoSync.Always makes LINQ to
        /// SQL copy the stored value back into _id after each insert or update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // The setter skips the write only when the value is unchanged; no change
                // notification is raised, so the DataContext finds edits by comparing against its
                // own copy of the original values.
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }

        /// <summary>
        /// A VarChar column without NOT NULL maps to a string that may be null, holding at most 250
        /// characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_name", DbType = "VarChar(250)")]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this._name = value;
                }
            }
        }

        /// <summary>
        /// exp_second through exp_week are all VarChar(50) text, so each expression is limited to
        /// 50 characters, and their meaning is left to whatever reads them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_exp_second", DbType = "VarChar(50)")]
        public string exp_second
        {
            get
            {
                return this._exp_second;
            }
            set
            {
                if ((this._exp_second != value))
                {
                    this._exp_second = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_exp_minute", DbType = "VarChar(50)")]
        public string exp_minute
        {
            get
            {
                return this._exp_minute;
            }
            set
            {
                if ((this._exp_minute != value))
                {
                    this._exp_minute = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_exp_hour", DbType = "VarChar(50)")]
        public string exp_hour
        {
            get
            {
                return this._exp_hour;
            }
            set
            {
                if ((this._exp_hour != value))
                {
                    this._exp_hour = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_exp_day", DbType = "VarChar(50)")]
        public string exp_day
        {
            get
            {
                return this._exp_day;
            }
            set
            {
                if ((this._exp_day != value))
                {
                    this._exp_day = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_exp_month", DbType = "VarChar(50)")]
        public string exp_month
        {
            get
            {
                return this._exp_month;
            }
            set
            {
                if ((this._exp_month != value))
                {
                    this._exp_month = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_exp_week", DbType = "VarChar(50)")]
        public string exp_week
        {
            get
            {
                return this._exp_week;
            }
            set
            {
                if ((this._exp_week != value))
                {
                    this._exp_week = value;
                }
            }
        }

        /// <summary>
        /// taskuid is plain text of up to 250 characters; no mapping here ties it to another table.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_taskuid", DbType = "VarChar(250)")]
        public string taskuid
        {
            get
            {
                return this._taskuid;
            }
            set
            {
                if ((this._taskuid != value))
                {
                    this._taskuid = value;
                }
            }
        }

        /// <summary>
        /// timezone is free text; nothing in the class checks it against a list of zones.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_timezone", DbType = "VarChar(250)")]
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
        /// folder_id holds an id by value only, with no association to a folder table declared
        /// here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_folder_id", DbType = "Int")]
        public System.Nullable<int> folder_id
        {
            get
            {
                return this._folder_id;
            }
            set
            {
                if ((this._folder_id != value))
                {
                    this._folder_id = value;
                }
            }
        }

        /// <summary>
        /// active is an Int rather than a bit, so any integer or null may be stored; the class
        /// gives no meaning to the values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_active", DbType = "Int")]
        public System.Nullable<int> active
        {
            get
            {
                return this._active;
            }
            set
            {
                if ((this._active != value))
                {
                    this._active = value;
                }
            }
        }
    }

    /// <summary>
    /// One row per contract name with optional dates and sync state; only name is declared NOT
    /// NULL.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.contract_info")]
    public class ContractInfo
    {

        private int _id;

        private string _name;

        /// <summary>
        /// DateTime columns without NOT NULL map to DateTime?, so a missing date stays null instead
        /// of becoming DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _first_notice_date;

        private System.Nullable<System.DateTime> _last_trade_date;

        /// <summary>
        /// Backs a TinyInt column, so the value lies between 0 and 255 or is null.
        /// </summary>
        private System.Nullable<byte> _ref_synchronized;

        private System.Nullable<System.DateTime> _last_data_sync_date;

        private string _commodity_specify;

        public ContractInfo()
        {

        }

        /// <summary>
        /// Assigned by the database on insert and read back into _id after each insert or update,
        /// as with SchedulerScripts.id.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false records that the column is NOT NULL, so a name must be set before a
        /// new row is submitted or the database rejects the insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_name", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this._name = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_first_notice_date", DbType = "DateTime")]
        public System.Nullable<System.DateTime> first_notice_date
        {
            get
            {
                return this._first_notice_date;
            }
            set
            {
                // The lifted comparison on DateTime? treats two nulls as equal, so assigning null
                // over null skips the write.
                if ((this._first_notice_date != value))
                {
                    this._first_notice_date = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_last_trade_date", DbType = "DateTime")]
        public System.Nullable<System.DateTime> last_trade_date
        {
            get
            {
                return this._last_trade_date;
            }
            set
            {
                if ((this._last_trade_date != value))
                {
                    this._last_trade_date = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ref_synchronized", DbType = "TinyInt")]
        public System.Nullable<byte> ref_synchronized
        {
            get
            {
                return this._ref_synchronized;
            }
            set
            {
                if ((this._ref_synchronized != value))
                {
                    this._ref_synchronized = value;
                }
            }
        }

        /// <summary>
        /// last_data_sync_date is only stored here; nothing in this class sets it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_last_data_sync_date", DbType = "DateTime")]
        public System.Nullable<System.DateTime> last_data_sync_date
        {
            get
            {
                return this._last_data_sync_date;
            }
            set
            {
                if ((this._last_data_sync_date != value))
                {
                    this._last_data_sync_date = value;
                }
            }
        }

        /// <summary>
        /// The database limits commodity_specify to 50 characters and allows null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_commodity_specify", DbType = "VarChar(50)")]
        public string commodity_specify
        {
            get
            {
                return this._commodity_specify;
            }
            set
            {
                if ((this._commodity_specify != value))
                {
                    this._commodity_specify = value;
                }
            }
        }
    }
                                   
    /// <summary>
    /// Each row defines one user field: a label, a type, options, the name of the table it applies
    /// to, and a display position.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.flexi_field")]
    public class flexi_field
    {
        private int _id;

        private string _fieldlabel;

        private string _fieldtype;

        private string _fieldoptions;

        private string _tablename;

        private System.Nullable<short> _displayorder;

        public flexi_field()
        {

        }

        /// <summary>
        /// Identity column handled as in the other classes: generated on insert and synced back
        /// afterwards.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fieldlabel", DbType = "VarChar(250)")]
        public string fieldlabel
        {
            get
            {
                return this._fieldlabel;
            }
            set
            {
                if ((this._fieldlabel != value))
                {
                    this._fieldlabel = value;
                }
            }
        }

        /// <summary>
        /// fieldtype is plain text; no enumeration restricts its values here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fieldtype", DbType = "VarChar(50)")]
        public string fieldtype
        {
            get
            {
                return this._fieldtype;
            }
            set
            {
                if ((this._fieldtype != value))
                {
                    this._fieldtype = value;
                }
            }
        }

        /// <summary>
        /// Text columns are marked UpdateCheck.Never so they stay out of the optimistic-concurrency
        /// WHERE clause on updates and deletes, because SQL Server cannot compare text values with
        /// =.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fieldoptions", DbType = "Text", UpdateCheck = UpdateCheck.Never)]
        public string fieldoptions
        {
            get
            {
                return this._fieldoptions;
            }
            set
            {
                if ((this._fieldoptions != value))
                {
                    this._fieldoptions = value;
                }
            }
        }

        /// <summary>
        /// tablename holds a table name as a string only; nothing maps it to that table.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tablename", DbType = "VarChar(250)")]
        public string tablename
        {
            get
            {
                return this._tablename;
            }
            set
            {
                if ((this._tablename != value))
                {
                    this._tablename = value;
                }
            }
        }

        /// <summary>
        /// SmallInt maps to short?, so the position ranges from -32768 to 32767 or is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_displayorder", DbType = "SmallInt")]
        public System.Nullable<short> displayorder
        {
            get
            {
                return this._displayorder;
            }
            set
            {
                if ((this._displayorder != value))
                {
                    this._displayorder = value;
                }
            }
        }
    }

    /// <summary>
    /// Holds one value per ticker and field definition; unlike the other classes its id is a
    /// nullable plain Int and not a database-generated identity, so callers supply it when
    /// inserting.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.strategy_c_cont_flexi_data")]
    public class strategy_c_cont_flexi_data
    {

        /// <summary>
        /// Every column of this table is nullable, so any property may come back null.
        /// </summary>
        private System.Nullable<int> _id;

        private System.Nullable<int> _flexi_field_id;

        private string _val;

        private string _ticker;

        public strategy_c_cont_flexi_data()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", DbType = "Int")]
        public System.Nullable<int> id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }

        /// <summary>
        /// flexi_field_id carries a flexi_field id by value only; with no Association attribute
        /// linking the two classes, queries must join them explicitly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_flexi_field_id", DbType = "Int")]
        public System.Nullable<int> flexi_field_id
        {
            get
            {
                return this._flexi_field_id;
            }
            set
            {
                if ((this._flexi_field_id != value))
                {
                    this._flexi_field_id = value;
                }
            }
        }

        /// <summary>
        /// val is Text with UpdateCheck.Never for the same reason as flexi_field.fieldoptions, and
        /// it is stored as a string whatever the field's type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_val", DbType = "Text", UpdateCheck = UpdateCheck.Never)]
        public string val
        {
            get
            {
                return this._val;
            }
            set
            {
                if ((this._val != value))
                {
                    this._val = value;
                }
            }
        }

        /// <summary>
        /// ticker holds up to 250 characters and is the key this row's value belongs to.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ticker", DbType = "VarChar(250)")]
        public string ticker
        {
            get
            {
                return this._ticker;
            }
            set
            {
                if ((this._ticker != value))
                {
                    this._ticker = value;
                }
            }
        }
    }
}
