/*
 * Maps one row of dbo.tblBasketSyncLog for LINQ to SQL. A row records a basket name and a sync
 * time, which together form the primary key, plus a date column that the database fills in. Each
 * setter raises PropertyChanging before storing a new value and PropertyChanged after it. A setter
 * does nothing when the value is unchanged, which lets a change-tracking context notice only real
 * edits.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Linq.Expressions;


namespace DataAccessLayer.TradingDB
{
	[Table(Name = "dbo.tblBasketSyncLog")]
    public class BasketSyncLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
        private string _basket_name;
        private System.DateTime _sync_time;
        private System.Nullable<System.DateTime> _tdate;

        public BasketSyncLog()
        {
        }


        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_basket_name", DbType = "VarChar(100) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string basket_name
        {
            get
            {
                return this._basket_name;
            }
            set
            {
                if ((_basket_name != value))
                {
                    this.SendPropertyChanging();
                    this._basket_name = value;
                    this.SendPropertyChanged("basket_name");
                }
            }
        }

        /// <summary>
        /// Forms the composite key together with basket_name, so one basket can have many rows as
        /// long as their sync times differ.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sync_time", DbType = "DateTime NOT NULL", IsPrimaryKey = true)]
        public System.DateTime sync_time
        {
            get
            {
                return this._sync_time;
            }
            set
            {
                if ((this._sync_time != value))
                {
                    this.SendPropertyChanging();
                    this._sync_time = value;
                    this.SendPropertyChanged("sync_time");
                }
            }
        }

        /// <summary>
        /// The database generates tdate. AutoSync.Always reloads it after each insert and update,
        /// and UpdateCheck.Never leaves it out of the concurrency check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tdate", AutoSync = AutoSync.Always, DbType = "Date", IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public System.Nullable<System.DateTime> tdate
        {
            get
            {
                return this._tdate;
            }
            set
            {
                if ((this._tdate != value))
                {
                    this.SendPropertyChanging();
                    this._tdate = value;
                    this.SendPropertyChanged("tdate");
                }
            }
        }
        #region Diagnostics
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Every PropertyChanging event receives this one shared instance with an empty property
        /// name, so no new args object is allocated per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(String.Empty);
        #endregion
	}
}
