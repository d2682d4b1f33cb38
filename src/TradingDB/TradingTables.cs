/*
 * Maps three SQL Server tables onto LINQ to SQL entity classes: contract allocations, trades, and
 * a lookup of contract codes. Each class keeps one private backing field per column. Each column
 * setter acts only when the new value differs. It then runs a partial Changing hook, raises
 * PropertyChanging with a shared empty-name argument, stores the value, raises PropertyChanged
 * with the property name, and runs a partial Changed hook. DBTrade also links to many DBOutput
 * rows and to one tblAllOrder, and keeps both ends of each link in step. DBTrade also derives
 * order-state flags from its source and status strings.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Reflection.Emit;
using System.Collections.Concurrent;


namespace DataAccessLayer.TradingDB
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblContractAllocation")]
	public partial class ContractAllocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every ContractAllocation, so a setter call allocates nothing
		/// for the changing notification. Its empty property name means the whole object may be
		/// about to change. A tracking DataContext listens for this event so it can copy the
		/// entity's original values before the first write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _allocID;
		
		private System.DateTime _date;
		
		private string _contract;
		
		private decimal _val;
		
		private string _commodity;
		
		private string _month;
		
		private string _year;
		
		private System.Nullable<decimal> _rvAlloc;
		
		private System.Nullable<decimal> _idAlloc;
		
		private System.Nullable<decimal> _targetAlloc;
		
		private System.Nullable<int> _pillarNumber;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// A partial method that has no body elsewhere is removed together with its calls. A body
		/// written in another part of this class can reject a value by throwing from a Changing
		/// hook, because the hook runs before anything has been stored or announced.
		/// </summary>
		partial void OnCreated();
		partial void OnallocIDChanging(System.Guid value);
		partial void OnallocIDChanged();
		partial void OndateChanging(System.DateTime value);
		partial void OndateChanged();
		partial void OncontractChanging(string value);
		partial void OncontractChanged();
		partial void OnvalChanging(decimal value);
		partial void OnvalChanged();
		partial void OncommodityChanging(string value);
		partial void OncommodityChanged();
		partial void OnmonthChanging(string value);
		partial void OnmonthChanged();
		partial void OnyearChanging(string value);
		partial void OnyearChanged();
		partial void OnrvAllocChanging(System.Nullable<decimal> value);
		partial void OnrvAllocChanged();
		partial void OnidAllocChanging(System.Nullable<decimal> value);
		partial void OnidAllocChanged();
		partial void OntargetAllocChanging(System.Nullable<decimal> value);
		partial void OntargetAllocChanged();
		partial void OnpillarNumberChanging(System.Nullable<int> value);
		partial void OnpillarNumberChanged();
		#endregion
		
		/// <summary>
		/// OnCreated also runs when LINQ to SQL materializes a row. Rows are loaded through the
		/// Storage fields, so the hook sees default field values, and loading fires no Changing or
		/// Changed hooks or events.
		/// </summary>
		public ContractAllocation()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Primary key, and it is not database-generated, so the caller must assign a Guid before
		/// inserting. Changing the key of an entity that a DataContext already tracks makes
		/// SubmitChanges throw, because the key defines the object's identity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_allocID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid allocID
		{
			get
			{
				return this._allocID;
			}
			set
			{
				// Assigning the current value does nothing: no hooks run, no events fire, and the
				// entity stays unmodified for the tracker. The same equality gate guards every
				// column setter in this file.
				if ((this._allocID != value))
				{
					this.OnallocIDChanging(value);
					// PropertyChanging must fire before the field is overwritten, otherwise the
					// tracker would snapshot the new value as the original and the update would be
					// lost.
					this.SendPropertyChanging();
					this._allocID = value;
					this.SendPropertyChanged("allocID");
					this.OnallocIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date", DbType="DateTime NOT NULL")]
		public System.DateTime date
		{
			get
			{
				return this._date;
			}
			set
			{
				if ((this._date != value))
				{
					this.OndateChanging(value);
					this.SendPropertyChanging();
					this._date = value;
					this.SendPropertyChanged("date");
					this.OndateChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, so a null contract cannot be stored even though the string
		/// property accepts it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contract", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string contract
		{
			get
			{
				return this._contract;
			}
			set
			{
				if ((this._contract != value))
				{
					this.OncontractChanging(value);
					this.SendPropertyChanging();
					this._contract = value;
					this.SendPropertyChanged("contract");
					this.OncontractChanged();
				}
			}
		}
		
		/// <summary>
		/// With scale 6, SQL Server rounds extra decimal places when storing, for example 1.2345678
		/// is saved as 1.234568. Precision 18 leaves at most 12 integer digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_val", DbType="Decimal(18,6) NOT NULL")]
		public decimal val
		{
			get
			{
				return this._val;
			}
			set
			{
				if ((this._val != value))
				{
					this.OnvalChanging(value);
					this.SendPropertyChanging();
					this._val = value;
					this.SendPropertyChanged("val");
					this.OnvalChanged();
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of INSERT statements, and AutoSync.Always re-reads
		/// it after every submit, so a locally set value is replaced by the database's value.
		/// UpdateCheck.Never leaves it out of the optimistic concurrency check. The month and year
		/// columns below follow the same rules, each holding at most one character.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_commodity", AutoSync=AutoSync.Always, DbType="VarChar(2)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string commodity
		{
			get
			{
				return this._commodity;
			}
			set
			{
				if ((this._commodity != value))
				{
					this.OncommodityChanging(value);
					this.SendPropertyChanging();
					this._commodity = value;
					this.SendPropertyChanged("commodity");
					this.OncommodityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_month", AutoSync=AutoSync.Always, DbType="VarChar(1)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string month
		{
			get
			{
				return this._month;
			}
			set
			{
				if ((this._month != value))
				{
					this.OnmonthChanging(value);
					this.SendPropertyChanging();
					this._month = value;
					this.SendPropertyChanged("month");
					this.OnmonthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_year", AutoSync=AutoSync.Always, DbType="VarChar(1)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string year
		{
			get
			{
				return this._year;
			}
			set
			{
				if ((this._year != value))
				{
					this.OnyearChanging(value);
					this.SendPropertyChanging();
					this._year = value;
					this.SendPropertyChanged("year");
					this.OnyearChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable comparison is lifted: null equals null, but null differs from 0, so setting 0
		/// where the field was null raises both events and marks the entity modified.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rvAlloc", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> rvAlloc
		{
			get
			{
				return this._rvAlloc;
			}
			set
			{
				if ((this._rvAlloc != value))
				{
					this.OnrvAllocChanging(value);
					this.SendPropertyChanging();
					this._rvAlloc = value;
					this.SendPropertyChanged("rvAlloc");
					this.OnrvAllocChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idAlloc", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> idAlloc
		{
			get
			{
				return this._idAlloc;
			}
			set
			{
				if ((this._idAlloc != value))
				{
					this.OnidAllocChanging(value);
					this.SendPropertyChanging();
					this._idAlloc = value;
					this.SendPropertyChanged("idAlloc");
					this.OnidAllocChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_targetAlloc", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> targetAlloc
		{
			get
			{
				return this._targetAlloc;
			}
			set
			{
				if ((this._targetAlloc != value))
				{
					this.OntargetAllocChanging(value);
					this.SendPropertyChanging();
					this._targetAlloc = value;
					this.SendPropertyChanged("targetAlloc");
					this.OntargetAllocChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable integer column. Null and any number count as different, so assigning either
		/// over the other always notifies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pillarNumber", DbType="Int")]
		public System.Nullable<int> pillarNumber
		{
			get
			{
				return this._pillarNumber;
			}
			set
			{
				if ((this._pillarNumber != value))
				{
					this.OnpillarNumberChanging(value);
					this.SendPropertyChanging();
					this._pillarNumber = value;
					this.SendPropertyChanged("pillarNumber");
					this.OnpillarNumberChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers. When there are, they all receive the same
		/// empty-name argument, whatever property is changing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument carrying the property name is created on each call, so a listener can
		/// refresh only the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblTrading")]
	public partial class DBTrade : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name argument for DBTrade's changing notifications, with the same role as
		/// the one in ContractAllocation.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _tradeID;
		
		private System.DateTime _cdate;
		
		private decimal _qty;
		
		private string _contract;
		
		private decimal _price;
		
		private string _account;
		
		private string _source;
		
		private string _comment;
		
		private string _commodity;
		
		private System.Nullable<bool> _sendToBO;
		
		private System.Nullable<System.DateTime> _cdateonly;
		
		private string _traderName;
		
		private System.Nullable<decimal> _percent2;
		
		private System.Nullable<decimal> _percent;
		
		private System.Nullable<decimal> _last_price;
		
		private string _nwUID;
		
		private string _high_low_price;
		
		private string _status;
		
		private string _via;
		
		private System.Nullable<decimal> _alertLow;
		
		private System.Nullable<decimal> _alertHigh;
		
		private System.Nullable<System.DateTime> _expiry;
		
		private System.Nullable<System.DateTime> _birth;
		
		private string _freetext;
		
		private System.Nullable<System.Guid> _parentOrder;
		
		private System.Nullable<int> _automateTag;
		
		/// <summary>
		/// Child rows whose tradeID equals this trade's tradeID, kept through the DBOutputs
		/// association.
		/// </summary>
		private EntitySet<DBOutput> _DBOutputs;
		
		/// <summary>
		/// Holds at most one tblAllOrder, matched by its tradesID. It starts empty and not loaded.
		/// </summary>
		private EntityRef<tblAllOrder> _tblAllOrders;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OntradeIDChanging(System.Guid value);
		partial void OntradeIDChanged();
		partial void OncdateChanging(System.DateTime value);
		partial void OncdateChanged();
		partial void OnqtyChanging(decimal value);
		partial void OnqtyChanged();
		partial void OncontractChanging(string value);
		partial void OncontractChanged();
		partial void OnpriceChanging(decimal value);
		partial void OnpriceChanged();
		partial void OnaccountChanging(string value);
		partial void OnaccountChanged();
		partial void OnsourceChanging(string value);
		partial void OnsourceChanged();
		partial void OncommentChanging(string value);
		partial void OncommentChanged();
		partial void OncommodityChanging(string value);
		partial void OncommodityChanged();
		partial void OnsendToBOChanging(System.Nullable<bool> value);
		partial void OnsendToBOChanged();
		partial void OncdateonlyChanging(System.Nullable<System.DateTime> value);
		partial void OncdateonlyChanged();
		partial void OntraderNameChanging(string value);
		partial void OntraderNameChanged();
		partial void Onpercent2Changing(System.Nullable<decimal> value);
		partial void Onpercent2Changed();
		partial void OnpercentChanging(System.Nullable<decimal> value);
		partial void OnpercentChanged();
		partial void Onlast_priceChanging(System.Nullable<decimal> value);
		partial void Onlast_priceChanged();
		partial void OnnwUIDChanging(string value);
		partial void OnnwUIDChanged();
		partial void Onhigh_low_priceChanging(string value);
		partial void Onhigh_low_priceChanged();
		partial void OnstatusChanging(string value);
		partial void OnstatusChanged();
		partial void OnviaChanging(string value);
		partial void OnviaChanged();
		partial void OnalertLowChanging(System.Nullable<decimal> value);
		partial void OnalertLowChanged();
		partial void OnalertHighChanging(System.Nullable<decimal> value);
		partial void OnalertHighChanged();
		partial void OnexpiryChanging(System.Nullable<System.DateTime> value);
		partial void OnexpiryChanged();
		partial void OnbirthChanging(System.Nullable<System.DateTime> value);
		partial void OnbirthChanged();
		partial void OnfreetextChanging(string value);
		partial void OnfreetextChanged();
		partial void OnparentOrderChanging(System.Nullable<System.Guid> value);
		partial void OnparentOrderChanged();
		partial void OnautomateTagChanging(System.Nullable<int> value);
		partial void OnautomateTagChanged();
		#endregion
		
		public DBTrade()
		{
			// The attach and detach callbacks make adding a DBOutput point its DBTrade at this
			// trade, and removing it clear that link. The set is built before OnCreated so that
			// the hook sees a ready collection.
			this._DBOutputs = new EntitySet<DBOutput>(new Action<DBOutput>(this.attach_DBOutputs), new Action<DBOutput>(this.detach_DBOutputs));
			// The default EntityRef reports HasLoadedOrAssignedValue as false until it is loaded
			// or assigned, which the tblAllOrders setter relies on.
			this._tblAllOrders = default(EntityRef<tblAllOrder>);
			OnCreated();
		}
		
		/// <summary>
		/// Primary key, also used as ThisKey by both associations. It must be set by the caller
		/// before insert, and it must not change while the entity is tracked.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cdate", DbType="DateTime NOT NULL")]
		public System.DateTime cdate
		{
			get
			{
				return this._cdate;
			}
			set
			{
				if ((this._cdate != value))
				{
					this.OncdateChanging(value);
					this.SendPropertyChanging();
					this._cdate = value;
					this.SendPropertyChanged("cdate");
					this.OncdateChanged();
				}
			}
		}
		
		/// <summary>
		/// Scale 0 stores whole numbers only, so SQL Server rounds a fractional quantity: 10.4 is
		/// saved as 10.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qty", DbType="Decimal(18,0) NOT NULL")]
		public decimal qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				if ((this._qty != value))
				{
					this.OnqtyChanging(value);
					this.SendPropertyChanging();
					this._qty = value;
					this.SendPropertyChanged("qty");
					this.OnqtyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contract", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string contract
		{
			get
			{
				return this._contract;
			}
			set
			{
				if ((this._contract != value))
				{
					this.OncontractChanging(value);
					this.SendPropertyChanging();
					this._contract = value;
					this.SendPropertyChanged("contract");
					this.OncontractChanged();
				}
			}
		}
		
		/// <summary>
		/// Prices keep up to 8 decimal places and 12 integer digits, and SQL Server rounds any
		/// further digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price", DbType="Decimal(20,8) NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_source", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string source
		{
			get
			{
				return this._source;
			}
			set
			{
				if ((this._source != value))
				{
					this.OnsourceChanging(value);
					this.SendPropertyChanging();
					this._source = value;
					this.SendPropertyChanged("source");
					this.OnsourceChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Server cannot compare NText values with '=', so UpdateCheck.Never keeps this column
		/// out of the WHERE clause used for optimistic concurrency.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
					this.OncommentChanging(value);
					this.SendPropertyChanging();
					this._comment = value;
					this.SendPropertyChanged("comment");
					this.OncommentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_commodity", AutoSync=AutoSync.Always, DbType="VarChar(2)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string commodity
		{
			get
			{
				return this._commodity;
			}
			set
			{
				if ((this._commodity != value))
				{
					this.OncommodityChanging(value);
					this.SendPropertyChanging();
					this._commodity = value;
					this.SendPropertyChanged("commodity");
					this.OncommodityChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sendToBO", DbType="Bit")]
		public System.Nullable<bool> sendToBO
		{
			get
			{
				return this._sendToBO;
			}
			set
			{
				if ((this._sendToBO != value))
				{
					this.OnsendToBOChanging(value);
					this.SendPropertyChanging();
					this._sendToBO = value;
					this.SendPropertyChanged("sendToBO");
					this.OnsendToBOChanged();
				}
			}
		}
		
		/// <summary>
		/// Database-generated and re-read after every submit, like commodity. A value set here is
		/// not written and is overwritten after SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cdateonly", AutoSync=AutoSync.Always, DbType="DateTime", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> cdateonly
		{
			get
			{
				return this._cdateonly;
			}
			set
			{
				if ((this._cdateonly != value))
				{
					this.OncdateonlyChanging(value);
					this.SendPropertyChanging();
					this._cdateonly = value;
					this.SendPropertyChanged("cdateonly");
					this.OncdateonlyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_traderName", DbType="VarChar(30)")]
		public string traderName
		{
			get
			{
				return this._traderName;
			}
			set
			{
				if ((this._traderName != value))
				{
					this.OntraderNameChanging(value);
					this.SendPropertyChanging();
					this._traderName = value;
					this.SendPropertyChanged("traderName");
					this.OntraderNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(4,4) has no integer digits. Only values between -0.9999 and 0.9999 fit, so 1.0
		/// fails with an overflow at submit, while 0.12345 is stored as 0.1235.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_percent2", DbType="Decimal(4,4)")]
		public System.Nullable<decimal> percent2
		{
			get
			{
				return this._percent2;
			}
			set
			{
				if ((this._percent2 != value))
				{
					this.Onpercent2Changing(value);
					this.SendPropertyChanging();
					this._percent2 = value;
					this.SendPropertyChanged("percent2");
					this.Onpercent2Changed();
				}
			}
		}
		
		/// <summary>
		/// The name is bracketed because PERCENT is a reserved T-SQL keyword, and an unquoted
		/// column name would break the generated SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[percent]", Storage="_percent", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> percent
		{
			get
			{
				return this._percent;
			}
			set
			{
				if ((this._percent != value))
				{
					this.OnpercentChanging(value);
					this.SendPropertyChanging();
					this._percent = value;
					this.SendPropertyChanged("percent");
					this.OnpercentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_last_price", DbType="Decimal(20,4)")]
		public System.Nullable<decimal> last_price
		{
			get
			{
				return this._last_price;
			}
			set
			{
				if ((this._last_price != value))
				{
					this.Onlast_priceChanging(value);
					this.SendPropertyChanging();
					this._last_price = value;
					this.SendPropertyChanged("last_price");
					this.Onlast_priceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nwUID", DbType="VarChar(50)")]
		public string nwUID
		{
			get
			{
				return this._nwUID;
			}
			set
			{
				if ((this._nwUID != value))
				{
					this.OnnwUIDChanging(value);
					this.SendPropertyChanging();
					this._nwUID = value;
					this.SendPropertyChanged("nwUID");
					this.OnnwUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_high_low_price", DbType="VarChar(50)")]
		public string high_low_price
		{
			get
			{
				return this._high_low_price;
			}
			set
			{
				if ((this._high_low_price != value))
				{
					this.Onhigh_low_priceChanging(value);
					this.SendPropertyChanging();
					this._high_low_price = value;
					this.SendPropertyChanged("high_low_price");
					this.Onhigh_low_priceChanged();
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
					this.OnstatusChanging(value);
					this.SendPropertyChanging();
					this._status = value;
					this.SendPropertyChanged("status");
					this.OnstatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_via", DbType="VarChar(10)")]
		public string via
		{
			get
			{
				return this._via;
			}
			set
			{
				if ((this._via != value))
				{
					this.OnviaChanging(value);
					this.SendPropertyChanging();
					this._via = value;
					this.SendPropertyChanged("via");
					this.OnviaChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_alertLow", DbType="Decimal(20,4)")]
		public System.Nullable<decimal> alertLow
		{
			get
			{
				return this._alertLow;
			}
			set
			{
				if ((this._alertLow != value))
				{
					this.OnalertLowChanging(value);
					this.SendPropertyChanging();
					this._alertLow = value;
					this.SendPropertyChanged("alertLow");
					this.OnalertLowChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_alertHigh", DbType="Decimal(20,4)")]
		public System.Nullable<decimal> alertHigh
		{
			get
			{
				return this._alertHigh;
			}
			set
			{
				if ((this._alertHigh != value))
				{
					this.OnalertHighChanging(value);
					this.SendPropertyChanging();
					this._alertHigh = value;
					this.SendPropertyChanged("alertHigh");
					this.OnalertHighChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expiry", DbType="DateTime")]
		public System.Nullable<System.DateTime> expiry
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_birth", DbType="DateTime")]
		public System.Nullable<System.DateTime> birth
		{
			get
			{
				return this._birth;
			}
			set
			{
				if ((this._birth != value))
				{
					this.OnbirthChanging(value);
					this.SendPropertyChanging();
					this._birth = value;
					this.SendPropertyChanged("birth");
					this.OnbirthChanged();
				}
			}
		}
		
		/// <summary>
		/// The brackets quote FREETEXT, which is a reserved T-SQL keyword for full-text search.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[freetext]", Storage="_freetext", DbType="VarChar(150)")]
		public string freetext
		{
			get
			{
				return this._freetext;
			}
			set
			{
				if ((this._freetext != value))
				{
					this.OnfreetextChanging(value);
					this.SendPropertyChanging();
					this._freetext = value;
					this.SendPropertyChanged("freetext");
					this.OnfreetextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentOrder", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> parentOrder
		{
			get
			{
				return this._parentOrder;
			}
			set
			{
				if ((this._parentOrder != value))
				{
					this.OnparentOrderChanging(value);
					this.SendPropertyChanging();
					this._parentOrder = value;
					this.SendPropertyChanged("parentOrder");
					this.OnparentOrderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_automateTag", DbType="int")]
		public System.Nullable<int> automateTag
		{
			get
			{
				return this._automateTag;
			}
			set
			{
				if ((this._automateTag != value))
				{
					this.OnautomateTagChanging(value);
					this.SendPropertyChanging();
					this._automateTag = value;
					this.SendPropertyChanged("automateTag");
					this.OnautomateTagChanged();
				}
			}
		}
		
		/// <summary>
		/// One-to-many link from tradeID to DBOutput.tradeID. The setter copies the given rows into
		/// the existing set instead of replacing it, so the attach and detach callbacks run for
		/// each row that is added or removed.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DBTrade_DBOutput", Storage="_DBOutputs", ThisKey="tradeID", OtherKey="tradeID")]
		public EntitySet<DBOutput> DBOutputs
		{
			get
			{
				return this._DBOutputs;
			}
			set
			{
				this._DBOutputs.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-one link. The foreign key lives on the tblAllOrder side, in tradesID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="DBTrade_tblAllOrder", Storage="_tblAllOrders", ThisKey="tradeID", OtherKey="tradesID", IsUnique=true, IsForeignKey=false)]
		public tblAllOrder tblAllOrders
		{
			get
			{
				return this._tblAllOrders.Entity;
			}
			set
			{
				tblAllOrder previousValue = this._tblAllOrders.Entity;
				// The setter also proceeds when the reference was never loaded or assigned.
				// Assigning null to an unloaded reference still marks it assigned, so it will not
				// later lazy-load from the database.
				if (((previousValue != value) 
							|| (this._tblAllOrders.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Example: trade T linked to order A is given order B. First A.DBTrade becomes
					// null, then the reference holds B, then B.DBTrade becomes T. One changing and
					// one changed notification fire for the whole swap.
					if ((previousValue != null))
					{
						// The local reference is cleared before the old order's back-reference is
						// touched, and set before the new order's back-reference. Each side's
						// change therefore happens with this side already in its new state.
						this._tblAllOrders.Entity = null;
						previousValue.DBTrade = null;
					}
					this._tblAllOrders.Entity = value;
					if ((value != null))
					{
						value.DBTrade = this;
					}
					this.SendPropertyChanged("tblAllOrders");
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
		
		/// <summary>
		/// Called by the EntitySet when an output is added. The trade raises PropertyChanging first
		/// so it is snapshotted, then the output is pointed at this trade.
		/// </summary>
		private void attach_DBOutputs(DBOutput entity)
		{
			this.SendPropertyChanging();
			entity.DBTrade = this;
		}
		
		/// <summary>
		/// Called by the EntitySet when an output is removed. The output's DBTrade is cleared after
		/// the trade's changing notification.
		/// </summary>
		private void detach_DBOutputs(DBOutput entity)
		{
			this.SendPropertyChanging();
			entity.DBTrade = null;
		}

        /// <summary>
        /// 由自动化下单系统设置
        /// </summary>
        public bool IsWorking
        {
            get
            {
                // Both strings must match exactly, using ordinal case-sensitive comparison, so a
                // different case or trailing spaces give false. The property has no column
                // mapping, so it is evaluated in memory only, and a LINQ to SQL query that filters
                // on it cannot be translated to SQL.
                return this.source == "ORDERS" && this.status == "W AUTOMATE";
            }
        }
        /// <summary>
        /// 由4E接口居中系统设置
        /// </summary>
        public bool IsFilled
        {
            get
            {
                // Only source is compared; status is ignored. A trade with this source reads as
                // filled whatever its status.
                return this.source == "4ECapFO";
            }
        }
        /// <summary>
        /// 是否交易端挂单
        /// </summary>
        public static bool IsPending(DBTrade trade)
        {
            // A null trade throws NullReferenceException. This check and IsWorking both need
            // source "ORDERS" but require different status values, so they are never true
            // together.
            return trade.source == "ORDERS" && trade.status == "PENDING AUT";
        }
    }
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblTradingUniverse")]
	public partial class TradingUniverse : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name argument for TradingUniverse's changing notifications.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _contract_onedigit;
		
		private string _contract_twodigit;
		
		private string _commodity;
		
		private string _extension;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void Oncontract_onedigitChanging(string value);
		partial void Oncontract_onedigitChanged();
		partial void Oncontract_twodigitChanging(string value);
		partial void Oncontract_twodigitChanged();
		partial void OncommodityChanging(string value);
		partial void OncommodityChanged();
		partial void OnextensionChanging(string value);
		partial void OnextensionChanged();
		#endregion
		
		public TradingUniverse()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The only key column, and it must not be null. The other three columns are optional
		/// strings of up to 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contract_onedigit", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string contract_onedigit
		{
			get
			{
				return this._contract_onedigit;
			}
			set
			{
				if ((this._contract_onedigit != value))
				{
					this.Oncontract_onedigitChanging(value);
					this.SendPropertyChanging();
					this._contract_onedigit = value;
					this.SendPropertyChanged("contract_onedigit");
					this.Oncontract_onedigitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contract_twodigit", DbType="VarChar(50)")]
		public string contract_twodigit
		{
			get
			{
				return this._contract_twodigit;
			}
			set
			{
				if ((this._contract_twodigit != value))
				{
					this.Oncontract_twodigitChanging(value);
					this.SendPropertyChanging();
					this._contract_twodigit = value;
					this.SendPropertyChanged("contract_twodigit");
					this.Oncontract_twodigitChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_commodity", DbType="VarChar(50)")]
		public string commodity
		{
			get
			{
				return this._commodity;
			}
			set
			{
				if ((this._commodity != value))
				{
					this.OncommodityChanging(value);
					this.SendPropertyChanging();
					this._commodity = value;
					this.SendPropertyChanged("commodity");
					this.OncommodityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_extension", DbType="VarChar(50)")]
		public string extension
		{
			get
			{
				return this._extension;
			}
			set
			{
				if ((this._extension != value))
				{
					this.OnextensionChanging(value);
					this.SendPropertyChanging();
					this._extension = value;
					this.SendPropertyChanged("extension");
					this.OnextensionChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name argument when there are subscribers.
		/// Setters call it before storing a value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raises PropertyChanged with the given name when there are subscribers. Setters call it
		/// after storing a value.
		/// </summary>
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
