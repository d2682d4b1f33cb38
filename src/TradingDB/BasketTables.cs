/*
 * Maps six trading-database tables onto LINQ to SQL entity classes: basket settings,
 * trade-to-basket assignment, per-trade and per-basket key/value parameters, basket priorities,
 * and dated auto-assign code. The Table and Column attributes give LINQ to SQL each table name,
 * SQL type, nullability and primary key. The Storage names let it fill the private fields directly
 * when reading rows, without going through the setters. Every setter follows the same sequence:
 * skip equal values, call the Changing hook, raise PropertyChanging, store the value, raise
 * PropertyChanged, then call the Changed hook. The change tracker listens to PropertyChanging, so
 * edits on attached entities must go through these setters to be saved.
 */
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblBasketConfig")]
	public partial class BasketConfig : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance of the class. PropertyChanging is raised with an empty property
		/// name, so listeners learn only that this entity is about to change, not which member is
		/// changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key, not marked as database-generated, so the Guid assigned in code before
		/// insertion is the key that gets written. LINQ to SQL does not allow an identity member of
		/// a tracked entity to change.
		/// </summary>
		private System.Guid _basket_id;
		
		private string _name;
		
		private bool _enabled;
		
		/// <summary>
		/// Nullable because the column allows NULL. The setter's != uses lifted comparison: null to
		/// null raises nothing, while null to a value or a value to null counts as a change.
		/// </summary>
		private System.Nullable<System.DateTime> _heartbeat;
		
		private string _machine_name;
		
		private string _color;
		
		/// <summary>
		/// Free text up to 500 characters. Nothing in this class parses or checks its format, and
		/// the same holds for the other three constraint columns.
		/// </summary>
		private string _commo_constraint;
		
		private string _exchange_constraint;
		
		private string _account_constraint;
		
		private string _strategy_constraint;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks that other parts of this partial class may implement. By C# rules, a call to a
    /// partial method with no implementation is removed, so these declarations cost nothing when
    /// unused.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onbasket_idChanging(System.Guid value);
    partial void Onbasket_idChanged();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    partial void OnenabledChanging(bool value);
    partial void OnenabledChanged();
    partial void OnheartbeatChanging(System.Nullable<System.DateTime> value);
    partial void OnheartbeatChanged();
    partial void Onmachine_nameChanging(string value);
    partial void Onmachine_nameChanged();
    partial void OncolorChanging(string value);
    partial void OncolorChanged();
    partial void Oncommo_constraintChanging(string value);
    partial void Oncommo_constraintChanged();
    partial void Onexchange_constraintChanging(string value);
    partial void Onexchange_constraintChanged();
    partial void Onaccount_constraintChanging(string value);
    partial void Onaccount_constraintChanged();
    partial void Onstrategy_constraintChanging(string value);
    partial void Onstrategy_constraintChanged();
    #endregion
		
		/// <summary>
		/// Only runs the OnCreated hook and initialises no field, so every field starts at its CLR
		/// default. Because name maps to a NOT NULL column, it needs a value before the row is
		/// inserted.
		/// </summary>
		public BasketConfig()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_basket_id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid basket_id
		{
			get
			{
				return this._basket_id;
			}
			set
			{
				// Equality guard: assigning the current value raises no events and calls no hooks.
				if ((this._basket_id != value))
				{
					// The Changing hook runs before anything is raised or stored, so a hook that
					// throws leaves both the field and the listeners untouched. The Changed hook
					// runs last and sees the stored value.
					this.Onbasket_idChanging(value);
					this.SendPropertyChanging();
					this._basket_id = value;
					this.SendPropertyChanged("basket_id");
					this.Onbasket_idChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that null is not valid for this column, but the setter
		/// itself still accepts and stores null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// A NOT NULL bit column maps to a plain bool, so a new instance starts as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enabled", DbType="Bit NOT NULL")]
		public bool enabled
		{
			get
			{
				return this._enabled;
			}
			set
			{
				if ((this._enabled != value))
				{
					this.OnenabledChanging(value);
					this.SendPropertyChanging();
					this._enabled = value;
					this.SendPropertyChanged("enabled");
					this.OnenabledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_heartbeat", DbType="DateTime")]
		public System.Nullable<System.DateTime> heartbeat
		{
			get
			{
				return this._heartbeat;
			}
			set
			{
				if ((this._heartbeat != value))
				{
					this.OnheartbeatChanging(value);
					this.SendPropertyChanging();
					this._heartbeat = value;
					this.SendPropertyChanged("heartbeat");
					this.OnheartbeatChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable VarChar(50). Unlike name, null is accepted both here and in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_machine_name", DbType="VarChar(50)")]
		public string machine_name
		{
			get
			{
				return this._machine_name;
			}
			set
			{
				if ((this._machine_name != value))
				{
					this.Onmachine_nameChanging(value);
					this.SendPropertyChanging();
					this._machine_name = value;
					this.SendPropertyChanged("machine_name");
					this.Onmachine_nameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_color", DbType="VarChar(50)")]
		public string color
		{
			get
			{
				return this._color;
			}
			set
			{
				if ((this._color != value))
				{
					this.OncolorChanging(value);
					this.SendPropertyChanging();
					this._color = value;
					this.SendPropertyChanged("color");
					this.OncolorChanged();
				}
			}
		}
		
		/// <summary>
		/// Same shape as the other three constraint columns: a nullable VarChar(500) with no
		/// validation in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_commo_constraint", DbType="VarChar(500)")]
		public string commo_constraint
		{
			get
			{
				return this._commo_constraint;
			}
			set
			{
				if ((this._commo_constraint != value))
				{
					this.Oncommo_constraintChanging(value);
					this.SendPropertyChanging();
					this._commo_constraint = value;
					this.SendPropertyChanged("commo_constraint");
					this.Oncommo_constraintChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exchange_constraint", DbType="VarChar(500)")]
		public string exchange_constraint
		{
			get
			{
				return this._exchange_constraint;
			}
			set
			{
				if ((this._exchange_constraint != value))
				{
					this.Onexchange_constraintChanging(value);
					this.SendPropertyChanging();
					this._exchange_constraint = value;
					this.SendPropertyChanged("exchange_constraint");
					this.Onexchange_constraintChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_account_constraint", DbType="VarChar(500)")]
		public string account_constraint
		{
			get
			{
				return this._account_constraint;
			}
			set
			{
				if ((this._account_constraint != value))
				{
					this.Onaccount_constraintChanging(value);
					this.SendPropertyChanging();
					this._account_constraint = value;
					this.SendPropertyChanged("account_constraint");
					this.Onaccount_constraintChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_strategy_constraint", DbType="VarChar(500)")]
		public string strategy_constraint
		{
			get
			{
				return this._strategy_constraint;
			}
			set
			{
				if ((this._strategy_constraint != value))
				{
					this.Onstrategy_constraintChanging(value);
					this.SendPropertyChanging();
					this._strategy_constraint = value;
					this.SendPropertyChanged("strategy_constraint");
					this.Onstrategy_constraintChanged();
				}
			}
		}
		
		/// <summary>
		/// Listeners such as the LINQ to SQL change tracker or data bindings attach here.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before the field is written, so subscribers can still read the old value. The
		/// change tracker uses this moment to keep an entity's original values before its first
		/// edit.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new event args on each call carrying the property name, unlike the shared
		/// nameless args used for PropertyChanging.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblBasketTradeMap")]
	public partial class BasketTradeMap : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Not part of the key. Many trades may share one basket, but because trade_id alone is the
		/// key, each trade appears under at most one basket in this table.
		/// </summary>
		private System.Guid _basket_id;
		
		private System.Guid _trade_id;
		
		private System.DateTime _trade_date;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onbasket_idChanging(System.Guid value);
    partial void Onbasket_idChanged();
    partial void Ontrade_idChanging(System.Guid value);
    partial void Ontrade_idChanged();
    partial void Ontrade_dateChanging(System.DateTime value);
    partial void Ontrade_dateChanged();
    #endregion
		
		/// <summary>
		/// No field is initialised, so basket_id, trade_id and trade_date all start at their CLR
		/// defaults until set.
		/// </summary>
		public BasketTradeMap()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_basket_id", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid basket_id
		{
			get
			{
				return this._basket_id;
			}
			set
			{
				if ((this._basket_id != value))
				{
					this.Onbasket_idChanging(value);
					this.SendPropertyChanging();
					this._basket_id = value;
					this.SendPropertyChanged("basket_id");
					this.Onbasket_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Sole primary key, so LINQ to SQL identifies rows by trade alone. Within one context, the
		/// same trade loaded twice resolves to the same object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trade_id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid trade_id
		{
			get
			{
				return this._trade_id;
			}
			set
			{
				if ((this._trade_id != value))
				{
					this.Ontrade_idChanging(value);
					this.SendPropertyChanging();
					this._trade_id = value;
					this.SendPropertyChanged("trade_id");
					this.Ontrade_idChanged();
				}
			}
		}
		
		/// <summary>
		/// Maps to the SQL Date type, which keeps no time of day. The in-memory DateTime may still
		/// carry a time, and the setter compares the full value. A value that differs only in time
		/// therefore raises change events even though the stored date is unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trade_date", DbType="Date NOT NULL")]
		public System.DateTime trade_date
		{
			get
			{
				return this._trade_date;
			}
			set
			{
				if ((this._trade_date != value))
				{
					this.Ontrade_dateChanging(value);
					this.SendPropertyChanging();
					this._trade_date = value;
					this.SendPropertyChanged("trade_date");
					this.Ontrade_dateChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblTradingParameters")]
	public partial class tblTradingParameter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// First part of a composite key with key, so each trade holds at most one row per
		/// parameter name.
		/// </summary>
		private System.Guid _tradeID;
		
		/// <summary>
		/// Second key part. Two entries for the same trade need different key strings, or the
		/// insert collides on the primary key.
		/// </summary>
		private string _key;
		
		/// <summary>
		/// Stored as nullable text up to 500 characters whatever it represents. The type column
		/// next to it is a separate string, and this class never uses it to convert value.
		/// </summary>
		private string _value;
		
		private string _type;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OntradeIDChanging(System.Guid value);
    partial void OntradeIDChanged();
    partial void OnkeyChanging(string value);
    partial void OnkeyChanged();
    partial void OnvalueChanging(string value);
    partial void OnvalueChanged();
    partial void OntypeChanging(string value);
    partial void OntypeChanged();
    #endregion
		
		/// <summary>
		/// Only the OnCreated hook runs. tradeID and key must be set before insertion because
		/// together they form the identity.
		/// </summary>
		public tblTradingParameter()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_key", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string key
		{
			get
			{
				return this._key;
			}
			set
			{
				if ((this._key != value))
				{
					this.OnkeyChanging(value);
					this.SendPropertyChanging();
					this._key = value;
					this.SendPropertyChanged("key");
					this.OnkeyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_value", DbType="VarChar(500)")]
		public string value
		{
			get
			{
				return this._value;
			}
			set
			{
				// Inside this setter, bare value is the implicit setter parameter, not the
				// property named value. The field is reached only through this._value, so the
				// comparison is between the stored field and the incoming value.
				if ((this._value != value))
				{
					this.OnvalueChanging(value);
					this.SendPropertyChanging();
					this._value = value;
					this.SendPropertyChanged("value");
					this.OnvalueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", DbType="VarChar(50)")]
		public string type
		{
			get
			{
				return this._type;
			}
			set
			{
				// type is a nullable VarChar(50); assigning null where null is already stored
				// raises nothing.
				if ((this._type != value))
				{
					this.OntypeChanging(value);
					this.SendPropertyChanging();
					this._type = value;
					this.SendPropertyChanged("type");
					this.OntypeChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblTradingParametersBasket")]
	public partial class tblTradingParametersBasket : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Composite key with key, mirroring tblTradingParameter but scoped to a basket rather than
		/// a trade: each basket holds at most one row per parameter name.
		/// </summary>
		private System.Guid _basket_id;
		
		private string _key;
		
		private string _value;
		
		private string _type;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void Onbasket_idChanging(System.Guid value);
    partial void Onbasket_idChanged();
    partial void OnkeyChanging(string value);
    partial void OnkeyChanged();
    partial void OnvalueChanging(string value);
    partial void OnvalueChanged();
    partial void OntypeChanging(string value);
    partial void OntypeChanged();
    #endregion
		
		public tblTradingParametersBasket()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_basket_id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid basket_id
		{
			get
			{
				return this._basket_id;
			}
			set
			{
				if ((this._basket_id != value))
				{
					this.Onbasket_idChanging(value);
					this.SendPropertyChanging();
					this._basket_id = value;
					this.SendPropertyChanged("basket_id");
					this.Onbasket_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_key", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string key
		{
			get
			{
				return this._key;
			}
			set
			{
				if ((this._key != value))
				{
					this.OnkeyChanging(value);
					this.SendPropertyChanging();
					this._key = value;
					this.SendPropertyChanged("key");
					this.OnkeyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_value", DbType="VarChar(500)")]
		public string value
		{
			get
			{
				return this._value;
			}
			set
			{
				// As in tblTradingParameter, bare value here is the setter parameter and
				// this._value is the stored field.
				if ((this._value != value))
				{
					this.OnvalueChanging(value);
					this.SendPropertyChanging();
					this._value = value;
					this.SendPropertyChanged("value");
					this.OnvalueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_type", DbType="VarChar(50)")]
		public string type
		{
			get
			{
				return this._type;
			}
			set
			{
				if ((this._type != value))
				{
					this.OntypeChanging(value);
					this.SendPropertyChanging();
					this._type = value;
					this.SendPropertyChanged("type");
					this.OntypeChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblBasketPriority")]
	public partial class tblBasketPriority : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key of up to 100 characters, while BasketConfig.name allows 50. No association
		/// attribute ties this table to any other entity.
		/// </summary>
		private string _name;
		
		/// <summary>
		/// Int NOT NULL, so a new instance starts at zero until assigned. Nothing here enforces a
		/// range or uniqueness among priorities.
		/// </summary>
		private int _priority;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    partial void OnpriorityChanging(int value);
    partial void OnpriorityChanged();
    #endregion
		
		public tblBasketPriority()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_priority", DbType="Int NOT NULL")]
		public int priority
		{
			get
			{
				return this._priority;
			}
			set
			{
				// Value-type comparison, so setting the same number again raises no events.
				if ((this._priority != value))
				{
					this.OnpriorityChanging(value);
					this.SendPropertyChanging();
					this._priority = value;
					this.SendPropertyChanged("priority");
					this.OnpriorityChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblBasketAutoAssign")]
	public partial class BasketAutoAssign : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Sole primary key, including the time of day: two rows whose dates differ only in time
		/// are distinct keys.
		/// </summary>
		private System.DateTime _date;
		
		private string _code;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OndateChanging(System.DateTime value);
    partial void OndateChanged();
    partial void OncodeChanging(string value);
    partial void OncodeChanged();
    #endregion
		
		/// <summary>
		/// No field is initialised, so date starts at DateTime's default value until it is
		/// assigned.
		/// </summary>
		public BasketAutoAssign()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date", DbType="DateTime NOT NULL", IsPrimaryKey=true)]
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
		/// SQL Server cannot compare text columns with =, so UpdateCheck.Never keeps code out of
		/// the WHERE clause LINQ to SQL builds for optimistic concurrency. Updates and deletes then
		/// match on the date key only, and a concurrent change to code is not detected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				if ((this._code != value))
				{
					this.OncodeChanging(value);
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
					this.OncodeChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same pattern as the other classes: the event is raised only when at least one handler is
		/// attached.
		/// </summary>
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
