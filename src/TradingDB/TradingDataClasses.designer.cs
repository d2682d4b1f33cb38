#pragma warning disable 1591

namespace DataAccessLayer.TradingDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="trading")]
	public partial class TradingDataClassesDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		public TradingDataClassesDataContext() : 
				base(global::DataAccessLayer.Properties.Settings.Default.tradingConnectionString1, mappingSource)
		{
			OnCreated();
		}
		
		public TradingDataClassesDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public TradingDataClassesDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public TradingDataClassesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public TradingDataClassesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<DBOutput> DBOutputs
		{
			get
			{
				return this.GetTable<DBOutput>();
			}
		}
		
		public System.Data.Linq.Table<tblAllOrder> tblAllOrders
		{
			get
			{
				return this.GetTable<tblAllOrder>();
			}
		}
		
		public System.Data.Linq.Table<DBSpread> DBSpreads
		{
			get
			{
				return this.GetTable<DBSpread>();
			}
		}
		
		public System.Data.Linq.Table<DBStrategy> DBStrategies
		{
			get
			{
				return this.GetTable<DBStrategy>();
			}
		}
		
		public System.Data.Linq.Table<StrategyContract> StrategyContracts
		{
			get
			{
				return this.GetTable<StrategyContract>();
			}
		}
		
		public System.Data.Linq.Table<Outbox> Outboxes
		{
			get
			{
				return this.GetTable<Outbox>();
			}
		}
		
		public System.Data.Linq.Table<RVSpread> RVSpreads
		{
			get
			{
				return this.GetTable<RVSpread>();
			}
		}
		
		public System.Data.Linq.Table<ContractAllocation> ContractAllocations
		{
			get
			{
				return this.GetTable<ContractAllocation>();
			}
		}
		
		public System.Data.Linq.Table<DBTrade> DBTrades
		{
			get
			{
				return this.GetTable<DBTrade>();
			}
		}
		
		public System.Data.Linq.Table<TradingUniverse> TradingUniverses
		{
			get
			{
				return this.GetTable<TradingUniverse>();
			}
		}
		
		public System.Data.Linq.Table<BasketConfig> BasketConfigs
		{
			get
			{
				return this.GetTable<BasketConfig>();
			}
		}
		
		public System.Data.Linq.Table<BasketTradeMap> BasketTradeMaps
		{
			get
			{
				return this.GetTable<BasketTradeMap>();
			}
		}
		
		public System.Data.Linq.Table<tblTradingParameter> tblTradingParameters
		{
			get
			{
				return this.GetTable<tblTradingParameter>();
			}
		}
		
		public System.Data.Linq.Table<tblTradingParametersBasket> tblTradingParametersBaskets
		{
			get
			{
				return this.GetTable<tblTradingParametersBasket>();
			}
		}
		
		public System.Data.Linq.Table<tblBasketPriority> tblBasketPriorities
		{
			get
			{
				return this.GetTable<tblBasketPriority>();
			}
		}
		
		public System.Data.Linq.Table<BasketAutoAssign> BasketAutoAssigns
		{
			get
			{
				return this.GetTable<BasketAutoAssign>();
			}
		}
		
		public System.Data.Linq.Table<BasketSyncLog> BasketSyncLogs
		{
			get
			{
				return this.GetTable<BasketSyncLog>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblOutputs")]
	public partial class DBOutput : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _OutputID;
		
		private System.Nullable<System.Guid> _tradeID;
		
		private int _Quantity;
		
		private float _Price;
		
		private System.DateTime _Timestamp;
		
		private EntityRef<DBTrade> _DBTrade;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnOutputIDChanging(System.Guid value);
    partial void OnOutputIDChanged();
    partial void OntradeIDChanging(System.Nullable<System.Guid> value);
    partial void OntradeIDChanged();
    partial void OnQuantityChanging(int value);
    partial void OnQuantityChanged();
    partial void OnPriceChanging(float value);
    partial void OnPriceChanged();
    partial void OnTimestampChanging(System.DateTime value);
    partial void OnTimestampChanged();
    #endregion
		
		public DBOutput()
		{
			this._DBTrade = default(EntityRef<DBTrade>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutputID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid OutputID
		{
			get
			{
				return this._OutputID;
			}
			set
			{
				if ((this._OutputID != value))
				{
					this.OnOutputIDChanging(value);
					this.SendPropertyChanging();
					this._OutputID = value;
					this.SendPropertyChanged("OutputID");
					this.OnOutputIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tradeID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> tradeID
		{
			get
			{
				return this._tradeID;
			}
			set
			{
				if ((this._tradeID != value))
				{
					if (this._DBTrade.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OntradeIDChanging(value);
					this.SendPropertyChanging();
					this._tradeID = value;
					this.SendPropertyChanged("tradeID");
					this.OntradeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Int NOT NULL")]
		public int Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				if ((this._Quantity != value))
				{
					this.OnQuantityChanging(value);
					this.SendPropertyChanging();
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
					this.OnQuantityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Real NOT NULL")]
		public float Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this.OnPriceChanging(value);
					this.SendPropertyChanging();
					this._Price = value;
					this.SendPropertyChanged("Price");
					this.OnPriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timestamp", DbType="DateTime NOT NULL")]
		public System.DateTime Timestamp
		{
			get
			{
				return this._Timestamp;
			}
			set
			{
				if ((this._Timestamp != value))
				{
					this.OnTimestampChanging(value);
					this.SendPropertyChanging();
					this._Timestamp = value;
					this.SendPropertyChanged("Timestamp");
					this.OnTimestampChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DBTrade_DBOutput", Storage="_DBTrade", ThisKey="tradeID", OtherKey="tradeID", IsForeignKey=true, DeleteRule="CASCADE")]
		public DBTrade DBTrade
		{
			get
			{
				return this._DBTrade.Entity;
			}
			set
			{
				DBTrade previousValue = this._DBTrade.Entity;
				if (((previousValue != value) 
							|| (this._DBTrade.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DBTrade.Entity = null;
						previousValue.DBOutputs.Remove(this);
					}
					this._DBTrade.Entity = value;
					if ((value != null))
					{
						value.DBOutputs.Add(this);
						this._tradeID = value.tradeID;
					}
					else
					{
						this._tradeID = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("DBTrade");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblAllOrders")]
	public partial class tblAllOrder : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Nullable<System.Guid> _orderID;
		
		private System.Nullable<System.Guid> _tradesID;

		private string _orderRef;
		
		private string _name;
		
		private string _ric;
		
		private string _expiry;
		
		private string _bbgTicker;
		
		private string _exchange;
		
		private string _ccy;
		
		private string _uk_close_time;
		
		private string _order1;
		
		private string _order2;
		
		private string _order3;
		
		private string _sector;
		
		private System.Nullable<bool> _forGL;
		
		private System.Nullable<bool> _forNW;
		
		private EntityRef<DBTrade> _DBTrade;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnorderIDChanging(System.Nullable<System.Guid> value);
    partial void OnorderIDChanged();
    partial void OntradesIDChanging(System.Nullable<System.Guid> value);
    partial void OntradesIDChanged();
    partial void OnorderRefChanging(string value);
    partial void OnorderRefChanged();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    partial void OnricChanging(string value);
    partial void OnricChanged();
    partial void OnexpiryChanging(string value);
    partial void OnexpiryChanged();
    partial void OnbbgTickerChanging(string value);
    partial void OnbbgTickerChanged();
    partial void OnexchangeChanging(string value);
    partial void OnexchangeChanged();
    partial void OnccyChanging(string value);
    partial void OnccyChanged();
    partial void Onuk_close_timeChanging(string value);
    partial void Onuk_close_timeChanged();
    partial void Onorder1Changing(string value);
    partial void Onorder1Changed();
    partial void Onorder2Changing(string value);
    partial void Onorder2Changed();
    partial void Onorder3Changing(string value);
    partial void Onorder3Changed();
    partial void OnsectorChanging(string value);
    partial void OnsectorChanged();
    partial void OnforGLChanging(System.Nullable<bool> value);
    partial void OnforGLChanged();
    partial void OnforNWChanging(System.Nullable<bool> value);
    partial void OnforNWChanged();
    #endregion
		
		public tblAllOrder()
		{
			this._DBTrade = default(EntityRef<DBTrade>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderID", DbType="UniqueIdentifier", IsPrimaryKey=true)]
		public System.Nullable<System.Guid> orderID
		{
			get
			{
				return this._orderID;
			}
			set
			{
				if ((this._orderID != value))
				{
					this.OnorderIDChanging(value);
					this.SendPropertyChanging();
					this._orderID = value;
					this.SendPropertyChanged("orderID");
					this.OnorderIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tradesID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> tradesID
		{
			get
			{
				return this._tradesID;
			}
			set
			{
				if ((this._tradesID != value))
				{
					if (this._DBTrade.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OntradesIDChanging(value);
					this.SendPropertyChanging();
					this._tradesID = value;
					this.SendPropertyChanged("tradesID");
					this.OntradesIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderRef", DbType="VarChar(50)")]
		public string orderRef
		{
			get
			{
				return this._orderRef;
			}
			set
			{
				if ((this._orderRef != value))
				{
					this.OnorderRefChanging(value);
					this.SendPropertyChanging();
					this._orderRef = value;
					this.SendPropertyChanged("orderRef");
					this.OnorderRefChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50)")]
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
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ric", DbType="VarChar(50)")]
		public string ric
		{
			get
			{
				return this._ric;
			}
			set
			{
				if ((this._ric != value))
				{
					this.OnricChanging(value);
					this.SendPropertyChanging();
					this._ric = value;
					this.SendPropertyChanged("ric");
					this.OnricChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expiry", DbType="VarChar(50)")]
		public string expiry
		{
			get
			{
				return this._expiry;
			}
			set
			{
				if ((this._expiry != value))
				{
					this.OnexpiryChanging(value);
					this.SendPropertyChanging();
					this._expiry = value;
					this.SendPropertyChanged("expiry");
					this.OnexpiryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bbgTicker", DbType="VarChar(50)")]
		public string bbgTicker
		{
			get
			{
				return this._bbgTicker;
			}
			set
			{
				if ((this._bbgTicker != value))
				{
					this.OnbbgTickerChanging(value);
					this.SendPropertyChanging();
					this._bbgTicker = value;
					this.SendPropertyChanged("bbgTicker");
					this.OnbbgTickerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exchange", DbType="VarChar(50)")]
		public string exchange
		{
			get
			{
				return this._exchange;
			}
			set
			{
				if ((this._exchange != value))
				{
					this.OnexchangeChanging(value);
					this.SendPropertyChanging();
					this._exchange = value;
					this.SendPropertyChanged("exchange");
					this.OnexchangeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ccy", DbType="VarChar(50)")]
		public string ccy
		{
			get
			{
				return this._ccy;
			}
			set
			{
				if ((this._ccy != value))
				{
					this.OnccyChanging(value);
					this.SendPropertyChanging();
					this._ccy = value;
					this.SendPropertyChanged("ccy");
					this.OnccyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uk_close_time", DbType="VarChar(50)")]
		public string uk_close_time
		{
			get
			{
				return this._uk_close_time;
			}
			set
			{
				if ((this._uk_close_time != value))
				{
					this.Onuk_close_timeChanging(value);
					this.SendPropertyChanging();
					this._uk_close_time = value;
					this.SendPropertyChanged("uk_close_time");
					this.Onuk_close_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_order1", DbType="VarChar(50)")]
		public string order1
		{
			get
			{
				return this._order1;
			}
			set
			{
				if ((this._order1 != value))
				{
					this.Onorder1Changing(value);
					this.SendPropertyChanging();
					this._order1 = value;
					this.SendPropertyChanged("order1");
					this.Onorder1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_order2", DbType="VarChar(50)")]
		public string order2
		{
			get
			{
				return this._order2;
			}
			set
			{
				if ((this._order2 != value))
				{
					this.Onorder2Changing(value);
					this.SendPropertyChanging();
					this._order2 = value;
					this.SendPropertyChanged("order2");
					this.Onorder2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_order3", DbType="VarChar(50)")]
		public string order3
		{
			get
			{
				return this._order3;
			}
			set
			{
				if ((this._order3 != value))
				{
					this.Onorder3Changing(value);
					this.SendPropertyChanging();
					this._order3 = value;
					this.SendPropertyChanged("order3");
					this.Onorder3Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sector", DbType="VarChar(50)")]
		public string sector
		{
			get
			{
				return this._sector;
			}
			set
			{
				if ((this._sector != value))
				{
					this.OnsectorChanging(value);
					this.SendPropertyChanging();
					this._sector = value;
					this.SendPropertyChanged("sector");
					this.OnsectorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_forGL", DbType="Bit")]
		public System.Nullable<bool> forGL
		{
			get
			{
				return this._forGL;
			}
			set
			{
				if ((this._forGL != value))
				{
					this.OnforGLChanging(value);
					this.SendPropertyChanging();
					this._forGL = value;
					this.SendPropertyChanged("forGL");
					this.OnforGLChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_forNW", DbType="Bit")]
		public System.Nullable<bool> forNW
		{
			get
			{
				return this._forNW;
			}
			set
			{
				if ((this._forNW != value))
				{
					this.OnforNWChanging(value);
					this.SendPropertyChanging();
					this._forNW = value;
					this.SendPropertyChanged("forNW");
					this.OnforNWChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DBTrade_tblAllOrder", Storage="_DBTrade", ThisKey="tradesID", OtherKey="tradeID", IsForeignKey=true)]
		public DBTrade DBTrade
		{
			get
			{
				return this._DBTrade.Entity;
			}
			set
			{
				DBTrade previousValue = this._DBTrade.Entity;
				if (((previousValue != value) 
							|| (this._DBTrade.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DBTrade.Entity = null;
						previousValue.tblAllOrders = null;
					}
					this._DBTrade.Entity = value;
					if ((value != null))
					{
						value.tblAllOrders = this;
						this._tradesID = value.tradeID;
					}
					else
					{
						this._tradesID = default(Nullable<System.Guid>);
					}
					this.SendPropertyChanged("DBTrade");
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblSpreads")]
	public partial class DBSpread : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _spreadID;
		
		private string _spreadName;
		
		private System.DateTime _sdate;
		
		private string _contract1;
		
		private decimal _qty1;
		
		private string _contract2;
		
		private decimal _qty2;
		
		private decimal _price;
		
		private string _account;
		
		private System.Nullable<System.DateTime> _sdateonly;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnspreadIDChanging(System.Guid value);
    partial void OnspreadIDChanged();
    partial void OnspreadNameChanging(string value);
    partial void OnspreadNameChanged();
    partial void OnsdateChanging(System.DateTime value);
    partial void OnsdateChanged();
    partial void Oncontract1Changing(string value);
    partial void Oncontract1Changed();
    partial void Onqty1Changing(decimal value);
    partial void Onqty1Changed();
    partial void Oncontract2Changing(string value);
    partial void Oncontract2Changed();
    partial void Onqty2Changing(decimal value);
    partial void Onqty2Changed();
    partial void OnpriceChanging(decimal value);
    partial void OnpriceChanged();
    partial void OnaccountChanging(string value);
    partial void OnaccountChanged();
    partial void OnsdateonlyChanging(System.Nullable<System.DateTime> value);
    partial void OnsdateonlyChanged();
    #endregion
		
		public DBSpread()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_spreadID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid spreadID
		{
			get
			{
				return this._spreadID;
			}
			set
			{
				if ((this._spreadID != value))
				{
					this.OnspreadIDChanging(value);
					this.SendPropertyChanging();
					this._spreadID = value;
					this.SendPropertyChanged("spreadID");
					this.OnspreadIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_spreadName", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string spreadName
		{
			get
			{
				return this._spreadName;
			}
			set
			{
				if ((this._spreadName != value))
				{
					this.OnspreadNameChanging(value);
					this.SendPropertyChanging();
					this._spreadName = value;
					this.SendPropertyChanged("spreadName");
					this.OnspreadNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sdate", DbType="DateTime NOT NULL")]
		public System.DateTime sdate
		{
			get
			{
				return this._sdate;
			}
			set
			{
				if ((this._sdate != value))
				{
					this.OnsdateChanging(value);
					this.SendPropertyChanging();
					this._sdate = value;
					this.SendPropertyChanged("sdate");
					this.OnsdateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contract1", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string contract1
		{
			get
			{
				return this._contract1;
			}
			set
			{
				if ((this._contract1 != value))
				{
					this.Oncontract1Changing(value);
					this.SendPropertyChanging();
					this._contract1 = value;
					this.SendPropertyChanged("contract1");
					this.Oncontract1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qty1", DbType="Decimal(18,0) NOT NULL")]
		public decimal qty1
		{
			get
			{
				return this._qty1;
			}
			set
			{
				if ((this._qty1 != value))
				{
					this.Onqty1Changing(value);
					this.SendPropertyChanging();
					this._qty1 = value;
					this.SendPropertyChanged("qty1");
					this.Onqty1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contract2", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string contract2
		{
			get
			{
				return this._contract2;
			}
			set
			{
				if ((this._contract2 != value))
				{
					this.Oncontract2Changing(value);
					this.SendPropertyChanging();
					this._contract2 = value;
					this.SendPropertyChanged("contract2");
					this.Oncontract2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qty2", DbType="Decimal(18,0) NOT NULL")]
		public decimal qty2
		{
			get
			{
				return this._qty2;
			}
			set
			{
				if ((this._qty2 != value))
				{
					this.Onqty2Changing(value);
					this.SendPropertyChanging();
					this._qty2 = value;
					this.SendPropertyChanged("qty2");
					this.Onqty2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price", DbType="Decimal(20,4) NOT NULL")]
		public decimal price
		{
			get
			{
				return this._price;
			}
			set
			{
				if ((this._price != value))
				{
					this.OnpriceChanging(value);
					this.SendPropertyChanging();
					this._price = value;
					this.SendPropertyChanged("price");
					this.OnpriceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_account", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string account
		{
			get
			{
				return this._account;
			}
			set
			{
				if ((this._account != value))
				{
					this.OnaccountChanging(value);
					this.SendPropertyChanging();
					this._account = value;
					this.SendPropertyChanged("account");
					this.OnaccountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sdateonly", AutoSync=AutoSync.Always, DbType="DateTime", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> sdateonly
		{
			get
			{
				return this._sdateonly;
			}
			set
			{
				if ((this._sdateonly != value))
				{
					this.OnsdateonlyChanging(value);
					this.SendPropertyChanging();
					this._sdateonly = value;
					this.SendPropertyChanged("sdateonly");
					this.OnsdateonlyChanged();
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
