/*
 * Maps six reference tables to LINQ to SQL entity classes through Table, Column and Association
 * attributes, each Column naming the private field the DataContext reads and writes directly. All
 * classes except FidessaMapping implement INotifyPropertyChanging and INotifyPropertyChanged,
 * raising PropertyChanging before and PropertyChanged after every real value change so change
 * tracking can record originals and detect edits. ExchangeOfCommodity and GLClearingKey carry
 * EntityRef associations: their association setters keep the key column and the other side's
 * back-reference in step, and their key setters refuse direct edits once the reference is loaded
 * or assigned.
 */
namespace DataAccessLayer.ReferenceDB
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// A row is identified by the pair Commodity plus Code; each half of that key is also a foreign
    /// key, Commodity to CommodityRef.commodity and Code to Exchange.Code, and deleting either
    /// parent cascades to this row in the database.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.exchangeOfcommodities")]
    public class ExchangeOfCommodity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Shared by every PropertyChanging raise, so no arguments are allocated per set; its empty
        /// property name tells listeners the object is changing but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private string _Commodity;
        
        private string _Code;
        
        private string _RICExchange;
        
        /// <summary>
        /// Whether this reference HasLoadedOrAssignedValue decides if the Commodity key may still
        /// be set directly.
        /// </summary>
        private EntityRef<CommodityRef> _CommodityRef;
        
        private EntityRef<Exchange> _Exchange;

        /// <summary>
        /// Default EntityRef values start neither loaded nor assigned, which leaves the Commodity
        /// and Code key setters usable until an entity is attached or loaded.
        /// </summary>
        public ExchangeOfCommodity()
        {
            this._CommodityRef = default(EntityRef<CommodityRef>);
            this._Exchange = default(EntityRef<Exchange>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commodity", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string Commodity
        {
            get
            {
                return this._Commodity;
            }
            set
            {
                // String != compares by value, so assigning an equal string raises no events and
                // changes nothing.
                if ((this._Commodity != value))
                {
                    // Once the related CommodityRef is loaded or assigned, a direct key edit would
                    // disagree with that entity, so it throws
                    // ForeignKeyReferenceAlreadyHasValueException; change the CommodityRef
                    // property instead, which rewrites this field itself.
                    if (this._CommodityRef.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    // Raising PropertyChanging before the write lets a change tracker capture the
                    // old value; PropertyChanged after it reports the new one.
                    this.SendPropertyChanging();
                    this._Commodity = value;
                    this.SendPropertyChanged("Commodity");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Code", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                if ((this._Code != value))
                {
                    // Same lock as Commodity, but tied to the Exchange reference.
                    if (this._Exchange.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RICExchange", DbType="VarChar(50)")]
        public string RICExchange
        {
            get
            {
                return this._RICExchange;
            }
            set
            {
                if ((this._RICExchange != value))
                {
                    this.SendPropertyChanging();
                    this._RICExchange = value;
                    this.SendPropertyChanged("RICExchange");
                }
            }
        }

        /// <summary>
        /// DeleteOnNull means setting this reference to null marks the row for deletion on submit
        /// rather than leaving it with a null key; the other side holds a single
        /// ExchangeOfCommodity property, so each CommodityRef points back at one row.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_ExchangeOfCommodity", Storage="_CommodityRef", ThisKey="Commodity", OtherKey="commodity", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        public CommodityRef CommodityRef
        {
            get
            {
                return this._CommodityRef.Entity;
            }
            set
            {
                CommodityRef previousValue = this._CommodityRef.Entity;
                // Runs when the entity changes, or on the first assignment even if the value is
                // the same or null, so that assignment is still recorded and the key synchronized.
                if (((previousValue != value) 
                            || (this._CommodityRef.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // This side is cleared before the old parent's back-reference; if that
                    // parent's setter calls back here with null, the check above then sees null on
                    // both sides with the reference already assigned and returns, ending the chain
                    // of calls.
                    if ((previousValue != null))
                    {
                        this._CommodityRef.Entity = null;
                        previousValue.ExchangeOfCommodity = null;
                    }
                    this._CommodityRef.Entity = value;
                    if ((value != null))
                    {
                        // Back-reference first, then the key: the Commodity field copies
                        // value.commodity directly, bypassing the Commodity setter, which would
                        // now throw, so only a CommodityRef change is announced.
                        value.ExchangeOfCommodity = this;
                        this._Commodity = value.commodity;
                    }
                    else
                    {
                        // Detaching clears the key to null; with DeleteOnNull the row is then
                        // scheduled for deletion.
                        this._Commodity = default(string);
                    }
                    this.SendPropertyChanged("CommodityRef");
                }
            }
        }
        
        
        /// <summary>
        /// Unlike CommodityRef, the Exchange side keeps a collection, ExchangeOfCommodities, so one
        /// exchange can own many rows here; null again means delete on submit, and a database
        /// delete of the exchange cascades.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Exchange_ExchangeOfCommodity", Storage="_Exchange", ThisKey="Code", OtherKey="Code", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        public Exchange Exchange
        {
            get
            {
                return this._Exchange.Entity;
            }
            set
            {
                Exchange previousValue = this._Exchange.Entity;
                // Same first-assignment rule as the CommodityRef setter.
                if (((previousValue != value) 
                            || (this._Exchange.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._Exchange.Entity = null;
                        // The old exchange's collection drops this row only after the reference is
                        // already cleared, so both sides agree once the setter returns.
                        previousValue.ExchangeOfCommodities.Remove(this);
                    }
                    this._Exchange.Entity = value;
                    if ((value != null))
                    {
                        // Joining the new exchange's collection and copying its Code keep the Code
                        // column equal to the parent key; for example, assigning an exchange whose
                        // Code is "ABC" sets _Code to "ABC" without raising a Code event.
                        value.ExchangeOfCommodities.Add(this);
                        this._Code = value.Code;
                    }
                    else
                    {
                        this._Code = default(string);
                    }
                    this.SendPropertyChanged("Exchange");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so subclasses can intercept notifications; with no subscriber nothing is raised.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Each raise carries the property name, unlike the shared empty PropertyChanging
        /// arguments.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// A row is keyed by the exchange code alone, which is also a foreign key to Exchange.Code;
    /// CKey and Account are required non-null columns.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GLClearingKey")]
    public class GLClearingKey : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Same shared empty-name arguments as in ExchangeOfCommodity.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Holds the key string; the related Exchange entity lives in _Exchange1 and the Exchange1
        /// property, since the column already uses the name Exchange.
        /// </summary>
        private string _Exchange;
        
        private string _CKey;
        
        private string _Account;
    
        private EntityRef<Exchange> _Exchange1;

        public GLClearingKey()
        {
            this._Exchange1 = default(EntityRef<Exchange>);
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exchange", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string Exchange
        {
            get
            {
                return this._Exchange;
            }
            set
            {
                if ((this._Exchange != value))
                {
                    // Locked once Exchange1 is loaded or assigned; change Exchange1 instead, which
                    // rewrites this field.
                    if (this._Exchange1.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._Exchange = value;
                    this.SendPropertyChanged("Exchange");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CKey", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string CKey
        {
            get
            {
                return this._CKey;
            }
            set
            {
                if ((this._CKey != value))
                {
                    this.SendPropertyChanging();
                    this._CKey = value;
                    this.SendPropertyChanged("CKey");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string Account
        {
            get
            {
                return this._Account;
            }
            set
            {
                if ((this._Account != value))
                {
                    this.SendPropertyChanging();
                    this._Account = value;
                    this.SendPropertyChanged("Account");
                }
            }
        }
        

        /// <summary>
        /// No DeleteOnNull or delete rule here: setting Exchange1 to null only clears the Exchange
        /// key string and schedules no delete. The Exchange side holds a single GLClearingKey, so
        /// each exchange points back at one key row.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Exchange_GLClearingKey", Storage="_Exchange1", ThisKey="Exchange", OtherKey="Code", IsForeignKey=true)]
        public Exchange Exchange1
        {
            get
            {
                return this._Exchange1.Entity;
            }
            set
            {
                Exchange previousValue = this._Exchange1.Entity;
                if (((previousValue != value) 
                            || (this._Exchange1.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    // The old exchange is detached on both sides before the new one is attached,
                    // in the same order as the ExchangeOfCommodity.CommodityRef setter.
                    if ((previousValue != null))
                    {
                        this._Exchange1.Entity = null;
                        previousValue.GLClearingKey = null;
                    }
                    this._Exchange1.Entity = value;
                    if ((value != null))
                    {
                        value.GLClearingKey = this;
                        // The key copies value.Code into the field directly, because the Exchange
                        // setter would throw once the reference is assigned.
                        this._Exchange = value.Code;
                    }
                    else
                    {
                        this._Exchange = default(string);
                    }
                    this.SendPropertyChanged("Exchange1");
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
    
    /// <summary>
    /// Keyed by the pair Exchange plus Account with two optional codes; having no associations, its
    /// key setters have no lock and only raise change notifications.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FidessaSubAccount")]
    public class FidessaSubAccount : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private string _Exchange;
        
        private string _Account;
        
        private string _SubAccountCode;
        
        private string _CounterPartyCode;

        public FidessaSubAccount()
        {
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exchange", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string Exchange
        {
            get
            {
                return this._Exchange;
            }
            set
            {
                if ((this._Exchange != value))
                {
                    this.SendPropertyChanging();
                    this._Exchange = value;
                    this.SendPropertyChanged("Exchange");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Account", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string Account
        {
            get
            {
                return this._Account;
            }
            set
            {
                if ((this._Account != value))
                {
                    this.SendPropertyChanging();
                    this._Account = value;
                    this.SendPropertyChanged("Account");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubAccountCode", DbType="VarChar(50)")]
        public string SubAccountCode
        {
            get
            {
                return this._SubAccountCode;
            }
            set
            {
                if ((this._SubAccountCode != value))
                {
                    this.SendPropertyChanging();
                    this._SubAccountCode = value;
                    this.SendPropertyChanged("SubAccountCode");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CounterPartyCode", DbType="VarChar(50)")]
        public string CounterPartyCode
        {
            get
            {
                return this._CounterPartyCode;
            }
            set
            {
                if ((this._CounterPartyCode != value))
                {
                    this.SendPropertyChanging();
                    this._CounterPartyCode = value;
                    this.SendPropertyChanged("CounterPartyCode");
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
    
    /// <summary>
    /// No column is marked IsPrimaryKey and the class raises no notifications, so LINQ to SQL can
    /// read these rows but cannot insert, update or delete them through a DataContext.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FidessaMapping")]
    public class FidessaMapping
    {
        
        private string _commodity;
        
        private string _fim;
        
        /// <summary>
        /// Maps a nullable Decimal(18,6), so a stored price factor keeps six decimal places and can
        /// be missing.
        /// </summary>
        private System.Nullable<decimal> _price_factor;

        public FidessaMapping()
        {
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
                    // No change events here, so edits are invisible to notification-based change
                    // tracking.
                    this._commodity = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fim", DbType="VarChar(50)")]
        public string fim
        {
            get
            {
                return this._fim;
            }
            set
            {
                if ((this._fim != value))
                {
                    this._fim = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_price_factor", DbType="Decimal(18,6)")]
        public System.Nullable<decimal> price_factor
        {
            get
            {
                return this._price_factor;
            }
            set
            {
                // Lifted != on nullable decimals: null against 0 counts as a change, two nulls do
                // not, and 1.50 equals 1.5 because decimal comparison ignores scale.
                if ((this._price_factor != value))
                {
                    this._price_factor = value;
                }
            }
        }
    }
    
    /// <summary>
    /// One row per contract, with an optional value column.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FidessaIrregularTickers")]
    public class FidessaIrregularTicker : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private string _contract;
        
        private string _value;

        public FidessaIrregularTicker()
        {
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contract", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
                    this.SendPropertyChanging();
                    this._contract = value;
                    this.SendPropertyChanged("contract");
                }
            }
        }
        
        /// <summary>
        /// Inside this setter the bare name value is the incoming argument, not the property, so
        /// the comparison is field against new value; reading the property needs this.value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_value", DbType="VarChar(50)")]
        public string value
        {
            get
            {
                return this._value;
            }
            set
            {
                if ((this._value != value))
                {
                    this.SendPropertyChanging();
                    this._value = value;
                    this.SendPropertyChanged("value");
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

    /// <summary>
    /// Keyed by account alone, so each account maps to at most one row with an optional strategy
    /// and broker account, each up to 100 characters.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblStrategyAccountMapping")]
    public class StrategyAccountMapping : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private string _strategy;
        
        private string _account;
        
        private string _brokeraccount;
        
        public StrategyAccountMapping()
        {
        }
        
        /// <summary>
        /// Nullable, so a row may hold an account with no strategy.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_strategy", DbType="VarChar(100)")]
        public string strategy
        {
            get
            {
                return this._strategy;
            }
            set
            {
                if ((this._strategy != value))
                {
                    this.SendPropertyChanging();
                    this._strategy = value;
                    this.SendPropertyChanged("strategy");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_account", DbType="VarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string account
        {
            get
            {
                return this._account;
            }
            set
            {
                // account is the only key column, and LINQ to SQL does not let a tracked row
                // change its key, so edit it only on rows not yet attached.
                if ((this._account != value))
                {
                    this.SendPropertyChanging();
                    this._account = value;
                    this.SendPropertyChanged("account");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_brokeraccount", DbType="VarChar(100)")]
        public string brokeraccount
        {
            get
            {
                return this._brokeraccount;
            }
            set
            {
                if ((this._brokeraccount != value))
                {
                    this.SendPropertyChanging();
                    this._brokeraccount = value;
                    this.SendPropertyChanged("brokeraccount");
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
