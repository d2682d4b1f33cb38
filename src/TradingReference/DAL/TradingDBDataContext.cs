/*
 * Maps the trading database for LINQ to SQL. TradingDBDataContext is a DataContext built from a
 * connection string, an open connection or the string in the application settings, and its
 * DBTrades property gives the dbo.tblTrading table as DBTrade rows. DBTrade holds the tradeID
 * primary key and the validity column. Each setter does nothing when the new value equals the old
 * one; otherwise it raises PropertyChanging before writing the field and PropertyChanged after it,
 * which lets the DataContext's change tracking find the rows to write on SubmitChanges.
 */
#pragma warning disable 1591

namespace DataAccessLayer.TradingReference.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="trading")]
	public partial class TradingDBDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One attribute-based mapping source shared by every instance built without its own; the
		/// constructors with a mappingSource parameter use that one instead, since the parameter
		/// hides this field.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hook run at the end of every constructor; with no part implementing it, its calls do
    /// nothing.
    /// </summary>
    partial void OnCreated();
    #endregion
		
		public TradingDBDataContext() : 
				base(global::DataAccessLayer.Properties.Settings.Default.tradingConnectionString1, mappingSource)
		{
			OnCreated();
		}
		
		public TradingDBDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public TradingDBDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public TradingDBDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public TradingDBDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<DBTrade> DBTrades
		{
			get
			{
				// The context's table object for DBTrade; queries on it reach the database only
				// when they are enumerated.
				return this.GetTable<DBTrade>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblTrading")]
	public partial class DBTrade : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared args with an empty property name, so PropertyChanging never says which property
		/// is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _tradeID;
		
		private string _validity;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OntradeIDChanging(System.Guid value);
    partial void OntradeIDChanged();
    partial void OnvalidityChanging(string value);
    partial void OnvalidityChanged();
    #endregion
		
		public DBTrade()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tradeID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid tradeID
		{
			get
			{
				return this._tradeID;
			}
			set
			{
				if ((this._tradeID != value))
				{
					this.OntradeIDChanging(value);
					this.SendPropertyChanging();
					this._tradeID = value;
					this.SendPropertyChanged("tradeID");
					this.OntradeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_validity", DbType="VarChar(50)")]
		public string validity
		{
			get
			{
				return this._validity;
			}
			set
			{
				if ((this._validity != value))
				{
					this.OnvalidityChanging(value);
					this.SendPropertyChanging();
					this._validity = value;
					this.SendPropertyChanged("validity");
					this.OnvalidityChanged();
				}
			}
		}
		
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
	}
}
#pragma warning restore 1591
