/*
 * Maps one row of the dbo.exchanges table to a LINQ to SQL entity keyed by Code. It links to many
 * ExchangeOfCommodity rows and to one GLClearingKey, both joined on Code. Every column setter
 * raises PropertyChanging before a real change and PropertyChanged after it, which is how a
 * tracking DataContext learns the object must be updated. The association setters and the
 * EntitySet callbacks also write the back-reference on the other entity, so both sides of each
 * link agree in memory.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataAccessLayer.ReferenceDB
{
    [Table(Name = "dbo.exchanges")]
    public class Exchange : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared instance with an empty property name is passed on every PropertyChanging, so
        /// nothing is allocated per change, and listeners cannot tell which property is about to
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _Code;
        private string _Name;
        private string _Prefix;
        private string _TimeZone;
        private string _TimeZone_R;
        private EntitySet<ExchangeOfCommodity> _ExchangeOfCommodities;
        private EntityRef<GLClearingKey> _GLClearingKey;

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        public Exchange()
        {
            // The attach and detach callbacks run whenever an item is added to or removed from the
            // set. They set or clear that item's Exchange so the child side matches the
            // collection.
            this._ExchangeOfCommodities = new EntitySet<ExchangeOfCommodity>(new Action<ExchangeOfCommodity>(this.attach_ExchangeOfCommodities), new Action<ExchangeOfCommodity>(this.detach_ExchangeOfCommodities));
            this._GLClearingKey = default(EntityRef<GLClearingKey>);
        }

        /// <summary>
        /// True only when Code equals that one literal; string == is ordinal and case-sensitive, so
        /// a lower-case code returns false.
        /// </summary>
        public bool HasSingleMaturity()
        {
            return (this.Code == "LME") ? true : false;
        }

        /// <summary>
        /// Code is the primary key and also the ThisKey of both associations below.
        /// </summary>
        [Column(Storage = "_Code", DbType = "VarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string Code
        {
            get { return this._Code; }
            set
            {
                // Events fire only on an actual change; assigning an equal string, compared by
                // value, leaves the entity and its tracking state untouched.
                if (this._Code != value)
                {
                    this.SendPropertyChanging();
                    this._Code = value;
                    this.SendPropertyChanged("Code");
                }
            }
        }

        [Column(Storage = "_Name", DbType = "VarChar(100)")]
        public string Name
        {
            get { return this._Name; }
            set
            {
                if (this._Name != value)
                {
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }

        [Column(Storage = "_Prefix", DbType = "VarChar(5)")]
        public string Prefix
        {
            get { return this._Prefix; }
            set
            {
                if (this._Prefix != value)
                {
                    this.SendPropertyChanging();
                    this._Prefix = value;
                    this.SendPropertyChanged("Prefix");
                }
            }
        }

        [Column(Storage = "_TimeZone", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string TimeZone
        {
            get { return this._TimeZone; }
            set
            {
                if (this._TimeZone != value)
                {
                    this.SendPropertyChanging();
                    this._TimeZone = value;
                    this.SendPropertyChanged("TimeZone");
                }
            }
        }

        [Column(Storage = "_TimeZone_R", DbType = "VarChar(50)")]
        public string TimeZone_R
        {
            get { return this._TimeZone_R; }
            set
            {
                if (this._TimeZone_R != value)
                {
                    this.SendPropertyChanging();
                    this._TimeZone_R = value;
                    this.SendPropertyChanged("TimeZone_R");
                }
            }
        }

        [Association(Name = "Exchange_ExchangeOfCommodity", Storage = "_ExchangeOfCommodities", ThisKey = "Code", OtherKey = "Code")]
        public EntitySet<ExchangeOfCommodity> ExchangeOfCommodities
        {
            get { return this._ExchangeOfCommodities; }
            // Assign replaces the contents of the existing set rather than swapping the set
            // object, so the attach and detach callbacks from the constructor still run for each
            // item.
            set { this._ExchangeOfCommodities.Assign(value); }
        }

        [Association(Name = "Exchange_GLClearingKey", Storage = "_GLClearingKey", ThisKey = "Code", OtherKey = "Exchange", IsUnique = true, IsForeignKey = false)]
        public GLClearingKey GLClearingKey
        {
            get { return this._GLClearingKey.Entity; }
            set
            {
                GLClearingKey previousValue = this._GLClearingKey.Entity;
                // The HasLoadedOrAssignedValue check lets the first assignment through even when
                // it equals the current value. For example, setting null on a link that was never
                // loaded still marks it as assigned.
                if (previousValue != value || this._GLClearingKey.HasLoadedOrAssignedValue == false)
                {
                    this.SendPropertyChanging();
                    // The old key is detached first and its Exchange1 cleared so it no longer
                    // points back here; the new key's Exchange1 is then set to this exchange.
                    if (previousValue != null)
                    {
                        this._GLClearingKey.Entity = null;
                        previousValue.Exchange1 = null;
                    }
                    this._GLClearingKey.Entity = value;
                    if (value != null)
                    {
                        value.Exchange1 = this;
                    }
                    this.SendPropertyChanged("GLClearingKey");
                }
            }
        }

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// PropertyChanging is raised on this exchange before the child is changed, so tracking
        /// sees the parent as modified too.
        /// </summary>
        private void attach_ExchangeOfCommodities(ExchangeOfCommodity entity)
        {
            this.SendPropertyChanging();
            entity.Exchange = this;
        }

        private void detach_ExchangeOfCommodities(ExchangeOfCommodity entity)
        {
            this.SendPropertyChanging();
            entity.Exchange = null;
        }
    }
}
