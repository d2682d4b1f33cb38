#pragma warning disable 1591

namespace DataAccessLayer.ReferenceDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="reference")]
	public partial class ReferenceDataClassesDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		public ReferenceDataClassesDataContext() : 
				base(global::DataAccessLayer.Properties.Settings.Default.referenceConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public ReferenceDataClassesDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ReferenceDataClassesDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ReferenceDataClassesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ReferenceDataClassesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<MonthsLetter> MonthsLetters
		{
			get
			{
				return this.GetTable<MonthsLetter>();
			}
		}
		
		public System.Data.Linq.Table<CommodityRef> CommodityRefs
		{
			get
			{
				return this.GetTable<CommodityRef>();
			}
		}
		
		public System.Data.Linq.Table<FidessaMapping> FidessaMappings
		{
			get
			{
				return this.GetTable<FidessaMapping>();
			}
		}
		
		public System.Data.Linq.Table<Exchange> Exchanges
		{
			get
			{
				return this.GetTable<Exchange>();
			}
		}
		
		public System.Data.Linq.Table<ExchangeOfCommodity> ExchangeOfCommodities
		{
			get
			{
				return this.GetTable<ExchangeOfCommodity>();
			}
		}
		
		public System.Data.Linq.Table<FidessaIrregularTicker> FidessaIrregularTickers
		{
			get
			{
				return this.GetTable<FidessaIrregularTicker>();
			}
		}
		
		public System.Data.Linq.Table<GLMapping> GLMappings
		{
			get
			{
				return this.GetTable<GLMapping>();
			}
		}
		
		public System.Data.Linq.Table<IrregularTicker> IrregularTickers
		{
			get
			{
				return this.GetTable<IrregularTicker>();
			}
		}
		
		public System.Data.Linq.Table<CommodityExtension> CommodityExtensions
		{
			get
			{
				return this.GetTable<CommodityExtension>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GLMappings")]
	public partial class GLMapping : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Commodity;
		
		private string _GLTicker;
		
		private bool _Irregular;
		
		private bool _Inverted;
		
		private EntityRef<CommodityRef> _CommodityRef;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnCommodityChanging(string value);
    partial void OnCommodityChanged();
    partial void OnGLTickerChanging(string value);
    partial void OnGLTickerChanged();
    partial void OnIrregularChanging(bool value);
    partial void OnIrregularChanged();
    partial void OnInvertedChanging(bool value);
    partial void OnInvertedChanged();
    #endregion
		
		public GLMapping()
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
					this.OnCommodityChanging(value);
					this.SendPropertyChanging();
					this._Commodity = value;
					this.SendPropertyChanged("Commodity");
					this.OnCommodityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLTicker", DbType="VarChar(50)")]
		public string GLTicker
		{
			get
			{
				return this._GLTicker;
			}
			set
			{
				if ((this._GLTicker != value))
				{
					this.OnGLTickerChanging(value);
					this.SendPropertyChanging();
					this._GLTicker = value;
					this.SendPropertyChanged("GLTicker");
					this.OnGLTickerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Irregular", DbType="Bit NOT NULL")]
		public bool Irregular
		{
			get
			{
				return this._Irregular;
			}
			set
			{
				if ((this._Irregular != value))
				{
					this.OnIrregularChanging(value);
					this.SendPropertyChanging();
					this._Irregular = value;
					this.SendPropertyChanged("Irregular");
					this.OnIrregularChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inverted", DbType="Bit NOT NULL")]
		public bool Inverted
		{
			get
			{
				return this._Inverted;
			}
			set
			{
				if ((this._Inverted != value))
				{
					this.OnInvertedChanging(value);
					this.SendPropertyChanging();
					this._Inverted = value;
					this.SendPropertyChanged("Inverted");
					this.OnInvertedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_GLMapping", Storage="_CommodityRef", ThisKey="Commodity", OtherKey="commodity", IsForeignKey=true)]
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
						previousValue.GLMapping = null;
					}
					this._CommodityRef.Entity = value;
					if ((value != null))
					{
						value.GLMapping = this;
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IrregularTickers")]
	public partial class IrregularTicker : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Commodity;
		
		private string _Maturity;
		
		private string _GLTicker;
		
		private EntityRef<CommodityRef> _CommodityRef;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnCommodityChanging(string value);
    partial void OnCommodityChanged();
    partial void OnMaturityChanging(string value);
    partial void OnMaturityChanged();
    partial void OnGLTickerChanging(string value);
    partial void OnGLTickerChanged();
    #endregion
		
		public IrregularTicker()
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
					this.OnCommodityChanging(value);
					this.SendPropertyChanging();
					this._Commodity = value;
					this.SendPropertyChanged("Commodity");
					this.OnCommodityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Maturity", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string Maturity
		{
			get
			{
				return this._Maturity;
			}
			set
			{
				if ((this._Maturity != value))
				{
					this.OnMaturityChanging(value);
					this.SendPropertyChanging();
					this._Maturity = value;
					this.SendPropertyChanged("Maturity");
					this.OnMaturityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLTicker", DbType="VarChar(50)")]
		public string GLTicker
		{
			get
			{
				return this._GLTicker;
			}
			set
			{
				if ((this._GLTicker != value))
				{
					this.OnGLTickerChanging(value);
					this.SendPropertyChanging();
					this._GLTicker = value;
					this.SendPropertyChanged("GLTicker");
					this.OnGLTickerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_IrregularTicker", Storage="_CommodityRef", ThisKey="Commodity", OtherKey="commodity", IsForeignKey=true)]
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
						previousValue.IrregularTickers.Remove(this);
					}
					this._CommodityRef.Entity = value;
					if ((value != null))
					{
						value.IrregularTickers.Add(this);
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommodityExtensions")]
	public partial class CommodityExtension : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _commodity;
		
		private string _Extension;
		
		private EntityRef<CommodityRef> _CommodityRef;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OncommodityChanging(string value);
    partial void OncommodityChanged();
    partial void OnExtensionChanging(string value);
    partial void OnExtensionChanged();
    #endregion
		
		public CommodityExtension()
		{
			this._CommodityRef = default(EntityRef<CommodityRef>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_commodity", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					if (this._CommodityRef.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OncommodityChanging(value);
					this.SendPropertyChanging();
					this._commodity = value;
					this.SendPropertyChanged("commodity");
					this.OncommodityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Extension", DbType="VarChar(50)")]
		public string Extension
		{
			get
			{
				return this._Extension;
			}
			set
			{
				if ((this._Extension != value))
				{
					this.OnExtensionChanging(value);
					this.SendPropertyChanging();
					this._Extension = value;
					this.SendPropertyChanged("Extension");
					this.OnExtensionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_CommodityExtension", Storage="_CommodityRef", ThisKey="commodity", OtherKey="commodity", IsForeignKey=true)]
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
						previousValue.CommodityExtension = null;
					}
					this._CommodityRef.Entity = value;
					if ((value != null))
					{
						value.CommodityExtension = this;
						this._commodity = value.commodity;
					}
					else
					{
						this._commodity = default(string);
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GLLimits")]
	public partial class GLLimit : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Commodity;
		
		private EntityRef<CommodityRef> _CommodityRef;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnCommodityChanging(string value);
    partial void OnCommodityChanged();
    #endregion
		
		public GLLimit()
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
					this.OnCommodityChanging(value);
					this.SendPropertyChanging();
					this._Commodity = value;
					this.SendPropertyChanged("Commodity");
					this.OnCommodityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_GLLimit", Storage="_CommodityRef", ThisKey="Commodity", OtherKey="commodity", IsForeignKey=true)]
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
						previousValue.GLLimit = null;
					}
					this._CommodityRef.Entity = value;
					if ((value != null))
					{
						value.GLLimit = this;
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommodityTicks")]
	public partial class CommodityTick : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Commodity;
		
		private EntityRef<CommodityRef> _CommodityRef;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnCommodityChanging(string value);
    partial void OnCommodityChanged();
    #endregion
		
		public CommodityTick()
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
					this.OnCommodityChanging(value);
					this.SendPropertyChanging();
					this._Commodity = value;
					this.SendPropertyChanged("Commodity");
					this.OnCommodityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_CommodityTick", Storage="_CommodityRef", ThisKey="Commodity", OtherKey="commodity", IsForeignKey=true)]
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
						previousValue.CommodityTick = null;
					}
					this._CommodityRef.Entity = value;
					if ((value != null))
					{
						value.CommodityTick = this;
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
