/*
 * Maps five tables of commodity reference data onto LINQ to SQL entity classes that report every
 * edit through INotifyPropertyChanging and INotifyPropertyChanged, so a DataContext can track
 * changes. Every column setter follows one order: it returns early if the value is equal, then
 * calls the partial Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name and calls the partial Changed hook. Association setters
 * keep both ends of a relation in step: they unlink the old parent, link the new one and copy its
 * key into the foreign-key field. A foreign-key column cannot be edited once its association has
 * been loaded or assigned, so such edits must go through the association property.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.marketTimes")]
	public partial class MarketTime : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance with an empty property name is shared by every PropertyChanging raise in
		/// this class. Listeners learn only that the object is about to change, not which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Commodity;
		
		private System.TimeSpan _OpenTime;
		
		private System.TimeSpan _CloseTime;
		
		private string _Type;
		
		/// <summary>
		/// The default struct is neither loaded nor assigned. That state is what lets the Commodity
		/// setter accept direct writes until the CommodityRef association is first read from the
		/// database or set.
		/// </summary>
		private EntityRef<CommodityRef> _CommodityRef;
		public MarketTime()
		{
			this._CommodityRef = default(EntityRef<CommodityRef>);
			OnCreated();
		}

		/// <summary>
		/// Commodity and Type together form the composite primary key. Commodity is also the
		/// foreign key matched against CommodityRef.commodity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commodity", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Commodity
		{
			get
			{
				return this._Commodity;
			}
			set
			{
				if ((this._Commodity != value))
				{
					// Once the association holds an entity, the key must follow that entity.
					// Writing the key alone would leave the two out of step, so the setter throws
					// instead; change the key by assigning CommodityRef.
					if (this._CommodityRef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OncommodityChanging(value);
					this.SendPropertyChanging();
					this._Commodity = value;
					this.SendPropertyChanged("Commodity");
					this.OncommodityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OpenTime", DbType="Time NOT NULL")]
		public System.TimeSpan OpenTime
		{
			get
			{
				return this._OpenTime;
			}
			set
			{
				if ((this._OpenTime != value))
				{
					this.OnOpenTimeChanging(value);
					this.SendPropertyChanging();
					this._OpenTime = value;
					this.SendPropertyChanged("OpenTime");
					this.OnOpenTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CloseTime", DbType="Time NOT NULL")]
		public System.TimeSpan CloseTime
		{
			get
			{
				return this._CloseTime;
			}
			set
			{
				if ((this._CloseTime != value))
				{
					this.OnCloseTimeChanging(value);
					this.SendPropertyChanging();
					this._CloseTime = value;
					this.SendPropertyChanged("CloseTime");
					this.OnCloseTimeChanged();
				}
			}
		}
		/// <summary>
		/// Second half of the composite key. Two rows may share a Commodity only if their Type
		/// differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="VarChar(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.OnTypeChanging(value);
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
					this.OnTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// DeleteOnNull means that assigning null here marks this row for deletion on the next
		/// submit, rather than leaving an orphan with no key. The database rule cascades deletes
		/// from the parent commodity.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_MarketTime", Storage="_CommodityRef", ThisKey="Commodity", OtherKey="commodity", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public CommodityRef CommodityRef
		{
			get
			{
				return this._CommodityRef.Entity;
			}
			set
			{
				CommodityRef previousValue = this._CommodityRef.Entity;
				// The second test makes the first assignment always take effect. For example, on a
				// new object, setting null gives previousValue null equal to value null, but
				// HasLoadedOrAssignedValue is false, so the body still runs: it records the
				// association as assigned and clears _Commodity.
				if (((previousValue != value) 
							|| (this._CommodityRef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The link is cleared before the row is removed from the old parent's
						// MarketTimes set, so any callback from that removal sees an
						// already-detached entity.
						this._CommodityRef.Entity = null;
						previousValue.MarketTimes.Remove(this);
					}
					this._CommodityRef.Entity = value;
					if ((value != null))
					{
						value.MarketTimes.Add(this);
						// Writes the field, not the Commodity property, so the foreign-key guard
						// above is not tripped. Only a "CommodityRef" change is raised, not a
						// "Commodity" one.
						this._Commodity = value.commodity;
					}
					else
					{
						// With no parent the key becomes null, although the column is NOT NULL.
						// With DeleteOnNull the row is expected to be deleted rather than saved
						// that way.
						this._Commodity = default(string);
					}
					this.SendPropertyChanged("CommodityRef");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raised before each stored change so a tracker can snapshot the original values. With no
		/// subscribers it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, MarketTime.emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built for each call because, unlike the changing event, it
				// names the property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		partial void OnCreated();
		partial void OncommodityChanging(string value);
		partial void OncommodityChanged();
		partial void OnOpenTimeChanging(System.TimeSpan value);
		partial void OnOpenTimeChanged();
		partial void OnCloseTimeChanging(System.TimeSpan value);
		partial void OnCloseTimeChanged();
		partial void OnTypeChanging(string value);
		partial void OnTypeChanged();
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MonthsLetters")]
	public partial class MonthsLetter : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key, matched by NextMonthsOfCommodity.CurrentMonth through the association
		/// below.
		/// </summary>
		private int _Nbr;
		
		private char _Letter;
		
		private string _Label;
		
		private EntitySet<NextMonthsOfCommodity> _NextMonthsOfCommodities;
		public MonthsLetter()
		{
			// The two callbacks run whenever a row enters or leaves this set. They keep each
			// child's MonthsLetter reference and CurrentMonth key consistent with set membership.
			this._NextMonthsOfCommodities = new EntitySet<NextMonthsOfCommodity>(new Action<NextMonthsOfCommodity>(this.attach_NextMonthsOfCommodities), new Action<NextMonthsOfCommodity>(this.detach_NextMonthsOfCommodities));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nbr", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Nbr
		{
			get
			{
				return this._Nbr;
			}
			set
			{
				if ((this._Nbr != value))
				{
					this.OnNbrChanging(value);
					this.SendPropertyChanging();
					this._Nbr = value;
					this.SendPropertyChanged("Nbr");
					this.OnNbrChanged();
				}
			}
		}
		
		/// <summary>
		/// Exactly one character. A char default of '\0' is what a new instance holds until
		/// assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Letter", DbType="Char(1) NOT NULL")]
		public char Letter
		{
			get
			{
				return this._Letter;
			}
			set
			{
				if ((this._Letter != value))
				{
					this.OnLetterChanging(value);
					this.SendPropertyChanging();
					this._Letter = value;
					this.SendPropertyChanged("Letter");
					this.OnLetterChanged();
				}
			}
		}
		
		/// <summary>
		/// The only nullable column in this class; null to null is treated as no change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label", DbType="VarChar(15)")]
		public string Label
		{
			get
			{
				return this._Label;
			}
			set
			{
				if ((this._Label != value))
				{
					this.OnLabelChanging(value);
					this.SendPropertyChanging();
					this._Label = value;
					this.SendPropertyChanged("Label");
					this.OnLabelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MonthsLetter_NextMonthsOfCommodity", Storage="_NextMonthsOfCommodities", ThisKey="Nbr", OtherKey="CurrentMonth")]
		public EntitySet<NextMonthsOfCommodity> NextMonthsOfCommodities
		{
			get
			{
				return this._NextMonthsOfCommodities;
			}
			set
			{
				// Assign replaces the set's contents. Rows leaving it go through
				// detach_NextMonthsOfCommodities and rows entering go through
				// attach_NextMonthsOfCommodities.
				this._NextMonthsOfCommodities.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, MonthsLetter.emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_NextMonthsOfCommodities(NextMonthsOfCommodity entity)
		{
			// The parent is reported as changing because its child set is about to gain a member.
			this.SendPropertyChanging();
			// This runs the child's MonthsLetter setter, which copies Nbr into the child's
			// CurrentMonth.
			entity.MonthsLetter = this;
		}
		
		private void detach_NextMonthsOfCommodities(NextMonthsOfCommodity entity)
		{
			this.SendPropertyChanging();
			// The child's setter then resets its CurrentMonth to 0. For a child whose link was
			// already cleared, this nested call finds nothing to change and stops.
			entity.MonthsLetter = null;
		}
		partial void OnCreated();
		partial void OnNbrChanging(int value);
		partial void OnNbrChanged();
		partial void OnLetterChanging(char value);
		partial void OnLetterChanged();
		partial void OnLabelChanging(string value);
		partial void OnLabelChanged();
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.NextMonthsOfCommodities")]
	public partial class NextMonthsOfCommodity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Commodity;
		
		private int _CurrentMonth;
		
		/// <summary>
		/// The three month fields are optional single characters. The lifted != on
		/// Nullable&lt;char&gt; treats two nulls as equal, so writing null over null raises no
		/// events.
		/// </summary>
		private System.Nullable<char> _FirstMonth;
		
		private System.Nullable<char> _SecondMonth;
		
		private System.Nullable<char> _ThirdMonth;
		
		/// <summary>
		/// Required bit column; false is the value of a new instance.
		/// </summary>
		private bool _LastNextYear;
		
		/// <summary>
		/// The two EntityRef fields back this row's two foreign keys. Each starts neither loaded
		/// nor assigned, so CurrentMonth and Commodity can be set directly on a fresh object.
		/// </summary>
		private EntityRef<MonthsLetter> _MonthsLetter;
		
		private EntityRef<CommodityRef> _CommodityRef;
		public NextMonthsOfCommodity()
		{
			this._MonthsLetter = default(EntityRef<MonthsLetter>);
			this._CommodityRef = default(EntityRef<CommodityRef>);
			OnCreated();
		}

		/// <summary>
		/// Together with CurrentMonth this forms the composite primary key, so each commodity has
		/// at most one row per month number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commodity", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Commodity
		{
			get
			{
				return this._Commodity;
			}
			set
			{
				if ((this._Commodity != value))
				{
					if (this._CommodityRef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OncommodityChanging(value);
					this.SendPropertyChanging();
					this._Commodity = value;
					this.SendPropertyChanged("Commodity");
					this.OncommodityChanged();
				}
			}
		}
		
		/// <summary>
		/// Both a primary-key part and the foreign key to MonthsLetter.Nbr.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentMonth", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CurrentMonth
		{
			get
			{
				return this._CurrentMonth;
			}
			set
			{
				if ((this._CurrentMonth != value))
				{
					// Same guard as Commodity. Once MonthsLetter is set or loaded, the month
					// number must be changed by assigning a different MonthsLetter.
					if (this._MonthsLetter.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCurrentMonthChanging(value);
					this.SendPropertyChanging();
					this._CurrentMonth = value;
					this.SendPropertyChanged("CurrentMonth");
					this.OnCurrentMonthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstMonth", DbType="Char(1)")]
		public System.Nullable<char> FirstMonth
		{
			get
			{
				return this._FirstMonth;
			}
			set
			{
				if ((this._FirstMonth != value))
				{
					this.OnFirstMonthChanging(value);
					this.SendPropertyChanging();
					this._FirstMonth = value;
					this.SendPropertyChanged("FirstMonth");
					this.OnFirstMonthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SecondMonth", DbType="Char(1)")]
		public System.Nullable<char> SecondMonth
		{
			get
			{
				return this._SecondMonth;
			}
			set
			{
				if ((this._SecondMonth != value))
				{
					this.OnSecondMonthChanging(value);
					this.SendPropertyChanging();
					this._SecondMonth = value;
					this.SendPropertyChanged("SecondMonth");
					this.OnSecondMonthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ThirdMonth", DbType="Char(1)")]
		public System.Nullable<char> ThirdMonth
		{
			get
			{
				return this._ThirdMonth;
			}
			set
			{
				if ((this._ThirdMonth != value))
				{
					this.OnThirdMonthChanging(value);
					this.SendPropertyChanging();
					this._ThirdMonth = value;
					this.SendPropertyChanged("ThirdMonth");
					this.OnThirdMonthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastNextYear", DbType="Bit NOT NULL")]
		public bool LastNextYear
		{
			get
			{
				return this._LastNextYear;
			}
			set
			{
				if ((this._LastNextYear != value))
				{
					this.OnLastNextYearChanging(value);
					this.SendPropertyChanging();
					this._LastNextYear = value;
					this.SendPropertyChanged("LastNextYear");
					this.OnLastNextYearChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike the CommodityRef link, this one has no DeleteOnNull. Clearing it detaches the row
		/// but does not schedule it for deletion.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="MonthsLetter_NextMonthsOfCommodity", Storage="_MonthsLetter", ThisKey="CurrentMonth", OtherKey="Nbr", IsForeignKey=true)]
		public MonthsLetter MonthsLetter
		{
			get
			{
				return this._MonthsLetter.Entity;
			}
			set
			{
				MonthsLetter previousValue = this._MonthsLetter.Entity;
				// As an example, if this row points to MonthsLetter A and is assigned B, the body
				// runs: it removes the row from A's set, adds it to B's set and copies B.Nbr into
				// _CurrentMonth. Assigning A again raises nothing.
				if (((previousValue != value) 
							|| (this._MonthsLetter.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing Entity first matters. Remove fires
						// detach_NextMonthsOfCommodities, which assigns null back to this
						// property; because Entity is already null and marked assigned, that
						// nested call skips its body instead of looping.
						this._MonthsLetter.Entity = null;
						previousValue.NextMonthsOfCommodities.Remove(this);
					}
					this._MonthsLetter.Entity = value;
					if ((value != null))
					{
						// Add fires attach_NextMonthsOfCommodities on the new parent, which
						// assigns this same parent back; previousValue then equals value, so that
						// call is a no-op.
						value.NextMonthsOfCommodities.Add(this);
						this._CurrentMonth = value.Nbr;
					}
					else
					{
						// With no parent the key falls back to 0. For example, removing the parent
						// from a row keyed to month 3 leaves CurrentMonth at 0.
						this._CurrentMonth = default(int);
					}
					this.SendPropertyChanged("MonthsLetter");
				}
			}
		}
		
		/// <summary>
		/// As with MarketTime, DeleteOnNull makes clearing this link schedule the row for deletion
		/// on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_NextMonthsOfCommodity", Storage="_CommodityRef", ThisKey="Commodity", OtherKey="commodity", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public CommodityRef CommodityRef
		{
			get
			{
				return this._CommodityRef.Entity;
			}
			set
			{
				CommodityRef previousValue = this._CommodityRef.Entity;
				if (((previousValue != value) 
							|| (this._CommodityRef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CommodityRef.Entity = null;
						previousValue.NextMonthsOfCommodities.Remove(this);
					}
					this._CommodityRef.Entity = value;
					if ((value != null))
					{
						value.NextMonthsOfCommodities.Add(this);
						// The field is written directly, so the Commodity guard does not throw
						// even though the association now holds a value.
						this._Commodity = value.commodity;
					}
					else
					{
						this._Commodity = default(string);
					}
					this.SendPropertyChanged("CommodityRef");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, NextMonthsOfCommodity.emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		partial void OnCreated();
		partial void OncommodityChanging(string value);
		partial void OncommodityChanged();
		partial void OnCurrentMonthChanging(int value);
		partial void OnCurrentMonthChanged();
		partial void OnFirstMonthChanging(System.Nullable<char> value);
		partial void OnFirstMonthChanged();
		partial void OnSecondMonthChanging(System.Nullable<char> value);
		partial void OnSecondMonthChanged();
		partial void OnThirdMonthChanging(System.Nullable<char> value);
		partial void OnThirdMonthChanged();
		partial void OnLastNextYearChanging(bool value);
		partial void OnLastNextYearChanged();
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LMEMappings")]
	public partial class LMEMapping : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Commodity;
		
		private string _GenericBB;
		
		private EntityRef<CommodityRef> _CommodityRef;
		public LMEMapping()
		{
			this._CommodityRef = default(EntityRef<CommodityRef>);
			OnCreated();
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
				if ((this._Commodity != value))
				{
					if (this._CommodityRef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OncommodityChanging(value);
					this.SendPropertyChanging();
					this._Commodity = value;
					this.SendPropertyChanged("Commodity");
					this.OncommodityChanged();
				}
			}
		}
		
		/// <summary>
		/// Required: CanBeNull=false lets the mapping reject null before the database does.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GenericBB", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string GenericBB
		{
			get
			{
				return this._GenericBB;
			}
			set
			{
				if ((this._GenericBB != value))
				{
					this.OnGenericBBChanging(value);
					this.SendPropertyChanging();
					this._GenericBB = value;
					this.SendPropertyChanged("GenericBB");
					this.OnGenericBBChanged();
				}
			}
		}
		
		/// <summary>
		/// One-to-one link: the parent exposes a single LMEMapping instead of a set. It carries no
		/// DeleteOnNull, so clearing it nulls the key without scheduling a delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_LMEMapping", Storage="_CommodityRef", ThisKey="Commodity", OtherKey="commodity", IsForeignKey=true)]
		public CommodityRef CommodityRef
		{
			get
			{
				return this._CommodityRef.Entity;
			}
			set
			{
				CommodityRef previousValue = this._CommodityRef.Entity;
				if (((previousValue != value) 
							|| (this._CommodityRef.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CommodityRef.Entity = null;
						// Instead of removing from a collection, the old parent's single reference
						// is cleared. Entity was nulled just before, so any re-entry into this
						// setter finds nothing to change.
						previousValue.LMEMapping = null;
					}
					this._CommodityRef.Entity = value;
					if ((value != null))
					{
						// Takes over the new parent's one slot. If that parent already pointed to
						// another LMEMapping, setting its reference here is what unlinks that
						// other row.
						value.LMEMapping = this;
						this._Commodity = value.commodity;
					}
					else
					{
						this._Commodity = default(string);
					}
					this.SendPropertyChanged("CommodityRef");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, LMEMapping.emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		partial void OnCreated();
		partial void OncommodityChanging(string value);
		partial void OncommodityChanged();
		partial void OnGenericBBChanging(string value);
		partial void OnGenericBBChanged();
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblTimingAlarms")]
	public partial class TimingAlarm : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Sole primary key. With no associations in this class, Name has no foreign-key guard and
		/// can be set at any time.
		/// </summary>
		private string _Name;
		
		private bool _Enabled;
		public TimingAlarm()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.OnNameChanging(value);
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
					this.OnNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Required bit column that holds the alarm's on/off state; a new instance starts as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enabled", DbType="Bit NOT NULL")]
		public bool Enabled
		{
			get
			{
				return this._Enabled;
			}
			set
			{
				if ((this._Enabled != value))
				{
					this.OnEnabledChanging(value);
					this.SendPropertyChanging();
					this._Enabled = value;
					this.SendPropertyChanged("Enabled");
					this.OnEnabledChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, TimingAlarm.emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		partial void OnCreated();
		partial void OnNameChanging(string value);
		partial void OnNameChanged();
		partial void OnEnabledChanging(bool value);
		partial void OnEnabledChanged();
	}
}
#pragma warning restore 1591
