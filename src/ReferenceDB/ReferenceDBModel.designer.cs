#pragma warning disable 1591

namespace DataAccessLayer.ReferenceDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.commodityRef")]
	public partial class CommodityRef : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _commodity;
		
		private string _sector;
		
		private string _name;
		
		private string _exchange;
		
		private string _ric;
		
		private string _ccy;
		
		private string _uk_close_time;
		
		private string _local_close_time;
		
		private int _orderNo;
		
		private System.Nullable<float> _newedge_factor;
		
		private System.Nullable<decimal> _gl_factor;
		
		private System.Nullable<bool> _isRounded;
		
		private string _local_open_time;
		
		private string _electronic_open_time;
		
		private string _electronic_close_time;
		
		private string _first_session_close_time;
		
		private string _second_session_open_time;
		
		private string _bbgTicker;
		
		private string _mondayOpenOffset;
		
		private System.Nullable<bool> _secondSessionNewTD;
		
		private string _override_electronic_close_time;
		
		private string _regular_electronic_close_time;
		
		private string _override_local_close_time;
		
		private string _regular_local_close_time;
		
		private string _override_local_open_time;
		
		private string _regular_local_open_time;
		
		private string _override_electronic_open_time;
		
		private string _regular_electronic_open_time;
		
		private System.Nullable<bool> _isTradable;
		
		private string _fixing_time;
		
		private System.Nullable<decimal> _max_gun_size;
		
		private string _accounts;
		
		private EntityRef<GLMapping> _GLMapping;
		
		private EntitySet<IrregularTicker> _IrregularTickers;
		
		private EntitySet<MarketTime> _MarketTimes;
		
		private EntitySet<NextMonthsOfCommodity> _NextMonthsOfCommodities;
		
		private EntityRef<LMEMapping> _LMEMapping;
		
		private EntityRef<GLLimit> _GLLimit;
		
		private EntityRef<CommodityTick> _CommodityTick;
		
		private EntityRef<CommodityExtension> _CommodityExtension;
		
		private EntityRef<ExchangeOfCommodity> _ExchangeOfCommodity;
		
    #region 可扩展性方法定义
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OncommodityChanging(string value);
    partial void OncommodityChanged();
    partial void OnsectorChanging(string value);
    partial void OnsectorChanged();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    partial void OnexchangeChanging(string value);
    partial void OnexchangeChanged();
    partial void OnricChanging(string value);
    partial void OnricChanged();
    partial void OnccyChanging(string value);
    partial void OnccyChanged();
    partial void Onuk_close_timeChanging(string value);
    partial void Onuk_close_timeChanged();
    partial void Onlocal_close_timeChanging(string value);
    partial void Onlocal_close_timeChanged();
    partial void OnorderNoChanging(int value);
    partial void OnorderNoChanged();
    partial void Onnewedge_factorChanging(System.Nullable<float> value);
    partial void Onnewedge_factorChanged();
    partial void Ongl_factorChanging(System.Nullable<decimal> value);
    partial void Ongl_factorChanged();
    partial void OnisRoundedChanging(System.Nullable<bool> value);
    partial void OnisRoundedChanged();
    partial void Onlocal_open_timeChanging(string value);
    partial void Onlocal_open_timeChanged();
    partial void Onelectronic_open_timeChanging(string value);
    partial void Onelectronic_open_timeChanged();
    partial void Onelectronic_close_timeChanging(string value);
    partial void Onelectronic_close_timeChanged();
    partial void Onfirst_session_close_timeChanging(string value);
    partial void Onfirst_session_close_timeChanged();
    partial void Onsecond_session_open_timeChanging(string value);
    partial void Onsecond_session_open_timeChanged();
    partial void OnbbgTickerChanging(string value);
    partial void OnbbgTickerChanged();
    partial void OnmondayOpenOffsetChanging(string value);
    partial void OnmondayOpenOffsetChanged();
    partial void OnsecondSessionNewTDChanging(System.Nullable<bool> value);
    partial void OnsecondSessionNewTDChanged();
    partial void Onoverride_electronic_close_timeChanging(string value);
    partial void Onoverride_electronic_close_timeChanged();
    partial void Onregular_electronic_close_timeChanging(string value);
    partial void Onregular_electronic_close_timeChanged();
    partial void Onoverride_local_close_timeChanging(string value);
    partial void Onoverride_local_close_timeChanged();
    partial void Onregular_local_close_timeChanging(string value);
    partial void Onregular_local_close_timeChanged();
    partial void Onoverride_local_open_timeChanging(string value);
    partial void Onoverride_local_open_timeChanged();
    partial void Onregular_local_open_timeChanging(string value);
    partial void Onregular_local_open_timeChanged();
    partial void Onoverride_electronic_open_timeChanging(string value);
    partial void Onoverride_electronic_open_timeChanged();
    partial void Onregular_electronic_open_timeChanging(string value);
    partial void Onregular_electronic_open_timeChanged();
    partial void OnisTradableChanging(System.Nullable<bool> value);
    partial void OnisTradableChanged();
    partial void Onfixing_timeChanging(string value);
    partial void Onfixing_timeChanged();
    partial void Onmax_gun_sizeChanging(System.Nullable<decimal> value);
    partial void Onmax_gun_sizeChanged();
    partial void OnaccountsChanging(string value);
    partial void OnaccountsChanged();
    #endregion
		
		public CommodityRef()
		{
			this._GLMapping = default(EntityRef<GLMapping>);
			this._IrregularTickers = new EntitySet<IrregularTicker>(new Action<IrregularTicker>(this.attach_IrregularTickers), new Action<IrregularTicker>(this.detach_IrregularTickers));
			this._MarketTimes = new EntitySet<MarketTime>(new Action<MarketTime>(this.attach_MarketTimes), new Action<MarketTime>(this.detach_MarketTimes));
			this._NextMonthsOfCommodities = new EntitySet<NextMonthsOfCommodity>(new Action<NextMonthsOfCommodity>(this.attach_NextMonthsOfCommodities), new Action<NextMonthsOfCommodity>(this.detach_NextMonthsOfCommodities));
			this._LMEMapping = default(EntityRef<LMEMapping>);
			this._GLLimit = default(EntityRef<GLLimit>);
			this._CommodityTick = default(EntityRef<CommodityTick>);
			this._CommodityExtension = default(EntityRef<CommodityExtension>);
			this._ExchangeOfCommodity = default(EntityRef<ExchangeOfCommodity>);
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
					this.OncommodityChanging(value);
					this.SendPropertyChanging();
					this._commodity = value;
					this.SendPropertyChanged("commodity");
					this.OncommodityChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_local_close_time", AutoSync=AutoSync.Always, DbType="VarChar(50)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string local_close_time
		{
			get
			{
				return this._local_close_time;
			}
			set
			{
				if ((this._local_close_time != value))
				{
					this.Onlocal_close_timeChanging(value);
					this.SendPropertyChanging();
					this._local_close_time = value;
					this.SendPropertyChanged("local_close_time");
					this.Onlocal_close_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderNo", DbType="Int NOT NULL")]
		public int orderNo
		{
			get
			{
				return this._orderNo;
			}
			set
			{
				if ((this._orderNo != value))
				{
					this.OnorderNoChanging(value);
					this.SendPropertyChanging();
					this._orderNo = value;
					this.SendPropertyChanged("orderNo");
					this.OnorderNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_newedge_factor", DbType="Decimal(18,6)")]
		public System.Nullable<float> newedge_factor
		{
			get
			{
				return this._newedge_factor;
			}
			set
			{
				if ((this._newedge_factor != value))
				{
					this.Onnewedge_factorChanging(value);
					this.SendPropertyChanging();
					this._newedge_factor = value;
					this.SendPropertyChanged("newedge_factor");
					this.Onnewedge_factorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gl_factor", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> gl_factor
		{
			get
			{
				return this._gl_factor;
			}
			set
			{
				if ((this._gl_factor != value))
				{
					this.Ongl_factorChanging(value);
					this.SendPropertyChanging();
					this._gl_factor = value;
					this.SendPropertyChanged("gl_factor");
					this.Ongl_factorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isRounded", DbType="Bit")]
		public System.Nullable<bool> isRounded
		{
			get
			{
				return this._isRounded;
			}
			set
			{
				if ((this._isRounded != value))
				{
					this.OnisRoundedChanging(value);
					this.SendPropertyChanging();
					this._isRounded = value;
					this.SendPropertyChanged("isRounded");
					this.OnisRoundedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_local_open_time", AutoSync=AutoSync.Always, DbType="VarChar(50)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string local_open_time
		{
			get
			{
				return this._local_open_time;
			}
			set
			{
				if ((this._local_open_time != value))
				{
					this.Onlocal_open_timeChanging(value);
					this.SendPropertyChanging();
					this._local_open_time = value;
					this.SendPropertyChanged("local_open_time");
					this.Onlocal_open_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_electronic_open_time", AutoSync=AutoSync.Always, DbType="VarChar(50)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string electronic_open_time
		{
			get
			{
				return this._electronic_open_time;
			}
			set
			{
				if ((this._electronic_open_time != value))
				{
					this.Onelectronic_open_timeChanging(value);
					this.SendPropertyChanging();
					this._electronic_open_time = value;
					this.SendPropertyChanged("electronic_open_time");
					this.Onelectronic_open_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_electronic_close_time", AutoSync=AutoSync.Always, DbType="VarChar(50)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string electronic_close_time
		{
			get
			{
				return this._electronic_close_time;
			}
			set
			{
				if ((this._electronic_close_time != value))
				{
					this.Onelectronic_close_timeChanging(value);
					this.SendPropertyChanging();
					this._electronic_close_time = value;
					this.SendPropertyChanged("electronic_close_time");
					this.Onelectronic_close_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_first_session_close_time", DbType="VarChar(50)")]
		public string first_session_close_time
		{
			get
			{
				return this._first_session_close_time;
			}
			set
			{
				if ((this._first_session_close_time != value))
				{
					this.Onfirst_session_close_timeChanging(value);
					this.SendPropertyChanging();
					this._first_session_close_time = value;
					this.SendPropertyChanged("first_session_close_time");
					this.Onfirst_session_close_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_second_session_open_time", DbType="VarChar(50)")]
		public string second_session_open_time
		{
			get
			{
				return this._second_session_open_time;
			}
			set
			{
				if ((this._second_session_open_time != value))
				{
					this.Onsecond_session_open_timeChanging(value);
					this.SendPropertyChanging();
					this._second_session_open_time = value;
					this.SendPropertyChanged("second_session_open_time");
					this.Onsecond_session_open_timeChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mondayOpenOffset", DbType="VarChar(50)")]
		public string mondayOpenOffset
		{
			get
			{
				return this._mondayOpenOffset;
			}
			set
			{
				if ((this._mondayOpenOffset != value))
				{
					this.OnmondayOpenOffsetChanging(value);
					this.SendPropertyChanging();
					this._mondayOpenOffset = value;
					this.SendPropertyChanged("mondayOpenOffset");
					this.OnmondayOpenOffsetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_secondSessionNewTD", DbType="Bit")]
		public System.Nullable<bool> secondSessionNewTD
		{
			get
			{
				return this._secondSessionNewTD;
			}
			set
			{
				if ((this._secondSessionNewTD != value))
				{
					this.OnsecondSessionNewTDChanging(value);
					this.SendPropertyChanging();
					this._secondSessionNewTD = value;
					this.SendPropertyChanged("secondSessionNewTD");
					this.OnsecondSessionNewTDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_override_electronic_close_time", DbType="VarChar(50)")]
		public string override_electronic_close_time
		{
			get
			{
				return this._override_electronic_close_time;
			}
			set
			{
				if ((this._override_electronic_close_time != value))
				{
					this.Onoverride_electronic_close_timeChanging(value);
					this.SendPropertyChanging();
					this._override_electronic_close_time = value;
					this.SendPropertyChanged("override_electronic_close_time");
					this.Onoverride_electronic_close_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regular_electronic_close_time", DbType="VarChar(50)")]
		public string regular_electronic_close_time
		{
			get
			{
				return this._regular_electronic_close_time;
			}
			set
			{
				if ((this._regular_electronic_close_time != value))
				{
					this.Onregular_electronic_close_timeChanging(value);
					this.SendPropertyChanging();
					this._regular_electronic_close_time = value;
					this.SendPropertyChanged("regular_electronic_close_time");
					this.Onregular_electronic_close_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_override_local_close_time", DbType="VarChar(50)")]
		public string override_local_close_time
		{
			get
			{
				return this._override_local_close_time;
			}
			set
			{
				if ((this._override_local_close_time != value))
				{
					this.Onoverride_local_close_timeChanging(value);
					this.SendPropertyChanging();
					this._override_local_close_time = value;
					this.SendPropertyChanged("override_local_close_time");
					this.Onoverride_local_close_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regular_local_close_time", DbType="VarChar(50)")]
		public string regular_local_close_time
		{
			get
			{
				return this._regular_local_close_time;
			}
			set
			{
				if ((this._regular_local_close_time != value))
				{
					this.Onregular_local_close_timeChanging(value);
					this.SendPropertyChanging();
					this._regular_local_close_time = value;
					this.SendPropertyChanged("regular_local_close_time");
					this.Onregular_local_close_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_override_local_open_time", DbType="VarChar(50)")]
		public string override_local_open_time
		{
			get
			{
				return this._override_local_open_time;
			}
			set
			{
				if ((this._override_local_open_time != value))
				{
					this.Onoverride_local_open_timeChanging(value);
					this.SendPropertyChanging();
					this._override_local_open_time = value;
					this.SendPropertyChanged("override_local_open_time");
					this.Onoverride_local_open_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regular_local_open_time", DbType="VarChar(50)")]
		public string regular_local_open_time
		{
			get
			{
				return this._regular_local_open_time;
			}
			set
			{
				if ((this._regular_local_open_time != value))
				{
					this.Onregular_local_open_timeChanging(value);
					this.SendPropertyChanging();
					this._regular_local_open_time = value;
					this.SendPropertyChanged("regular_local_open_time");
					this.Onregular_local_open_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_override_electronic_open_time", DbType="VarChar(50)")]
		public string override_electronic_open_time
		{
			get
			{
				return this._override_electronic_open_time;
			}
			set
			{
				if ((this._override_electronic_open_time != value))
				{
					this.Onoverride_electronic_open_timeChanging(value);
					this.SendPropertyChanging();
					this._override_electronic_open_time = value;
					this.SendPropertyChanged("override_electronic_open_time");
					this.Onoverride_electronic_open_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regular_electronic_open_time", DbType="VarChar(50)")]
		public string regular_electronic_open_time
		{
			get
			{
				return this._regular_electronic_open_time;
			}
			set
			{
				if ((this._regular_electronic_open_time != value))
				{
					this.Onregular_electronic_open_timeChanging(value);
					this.SendPropertyChanging();
					this._regular_electronic_open_time = value;
					this.SendPropertyChanged("regular_electronic_open_time");
					this.Onregular_electronic_open_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isTradable", DbType="Bit")]
		public System.Nullable<bool> isTradable
		{
			get
			{
				return this._isTradable;
			}
			set
			{
				if ((this._isTradable != value))
				{
					this.OnisTradableChanging(value);
					this.SendPropertyChanging();
					this._isTradable = value;
					this.SendPropertyChanged("isTradable");
					this.OnisTradableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fixing_time", DbType="VarChar(250)")]
		public string fixing_time
		{
			get
			{
				return this._fixing_time;
			}
			set
			{
				if ((this._fixing_time != value))
				{
					this.Onfixing_timeChanging(value);
					this.SendPropertyChanging();
					this._fixing_time = value;
					this.SendPropertyChanged("fixing_time");
					this.Onfixing_timeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_max_gun_size", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> max_gun_size
		{
			get
			{
				return this._max_gun_size;
			}
			set
			{
				if ((this._max_gun_size != value))
				{
					this.Onmax_gun_sizeChanging(value);
					this.SendPropertyChanging();
					this._max_gun_size = value;
					this.SendPropertyChanged("max_gun_size");
					this.Onmax_gun_sizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accounts", DbType="VarChar(250)")]
		public string accounts
		{
			get
			{
				return this._accounts;
			}
			set
			{
				if ((this._accounts != value))
				{
					this.OnaccountsChanging(value);
					this.SendPropertyChanging();
					this._accounts = value;
					this.SendPropertyChanged("accounts");
					this.OnaccountsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_GLMapping", Storage="_GLMapping", ThisKey="commodity", OtherKey="Commodity", IsUnique=true, IsForeignKey=false)]
		public GLMapping GLMapping
		{
			get
			{
				return this._GLMapping.Entity;
			}
			set
			{
				GLMapping previousValue = this._GLMapping.Entity;
				if (((previousValue != value) 
							|| (this._GLMapping.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GLMapping.Entity = null;
						previousValue.CommodityRef = null;
					}
					this._GLMapping.Entity = value;
					if ((value != null))
					{
						value.CommodityRef = this;
					}
					this.SendPropertyChanged("GLMapping");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_IrregularTicker", Storage="_IrregularTickers", ThisKey="commodity", OtherKey="Commodity")]
		public EntitySet<IrregularTicker> IrregularTickers
		{
			get
			{
				return this._IrregularTickers;
			}
			set
			{
				this._IrregularTickers.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_MarketTime", Storage="_MarketTimes", ThisKey="commodity", OtherKey="Commodity")]
		public EntitySet<MarketTime> MarketTimes
		{
			get
			{
				return this._MarketTimes;
			}
			set
			{
				this._MarketTimes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_NextMonthsOfCommodity", Storage="_NextMonthsOfCommodities", ThisKey="commodity", OtherKey="Commodity")]
		public EntitySet<NextMonthsOfCommodity> NextMonthsOfCommodities
		{
			get
			{
				return this._NextMonthsOfCommodities;
			}
			set
			{
				this._NextMonthsOfCommodities.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_LMEMapping", Storage="_LMEMapping", ThisKey="commodity", OtherKey="Commodity", IsUnique=true, IsForeignKey=false)]
		public LMEMapping LMEMapping
		{
			get
			{
				return this._LMEMapping.Entity;
			}
			set
			{
				LMEMapping previousValue = this._LMEMapping.Entity;
				if (((previousValue != value) 
							|| (this._LMEMapping.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LMEMapping.Entity = null;
						previousValue.CommodityRef = null;
					}
					this._LMEMapping.Entity = value;
					if ((value != null))
					{
						value.CommodityRef = this;
					}
					this.SendPropertyChanged("LMEMapping");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_GLLimit", Storage="_GLLimit", ThisKey="commodity", OtherKey="Commodity", IsUnique=true, IsForeignKey=false)]
		public GLLimit GLLimit
		{
			get
			{
				return this._GLLimit.Entity;
			}
			set
			{
				GLLimit previousValue = this._GLLimit.Entity;
				if (((previousValue != value) 
							|| (this._GLLimit.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GLLimit.Entity = null;
						previousValue.CommodityRef = null;
					}
					this._GLLimit.Entity = value;
					if ((value != null))
					{
						value.CommodityRef = this;
					}
					this.SendPropertyChanged("GLLimit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_CommodityTick", Storage="_CommodityTick", ThisKey="commodity", OtherKey="Commodity", IsUnique=true, IsForeignKey=false)]
		public CommodityTick CommodityTick
		{
			get
			{
				return this._CommodityTick.Entity;
			}
			set
			{
				CommodityTick previousValue = this._CommodityTick.Entity;
				if (((previousValue != value) 
							|| (this._CommodityTick.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CommodityTick.Entity = null;
						previousValue.CommodityRef = null;
					}
					this._CommodityTick.Entity = value;
					if ((value != null))
					{
						value.CommodityRef = this;
					}
					this.SendPropertyChanged("CommodityTick");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_CommodityExtension", Storage="_CommodityExtension", ThisKey="commodity", OtherKey="commodity", IsUnique=true, IsForeignKey=false)]
		public CommodityExtension CommodityExtension
		{
			get
			{
				return this._CommodityExtension.Entity;
			}
			set
			{
				CommodityExtension previousValue = this._CommodityExtension.Entity;
				if (((previousValue != value) 
							|| (this._CommodityExtension.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CommodityExtension.Entity = null;
						previousValue.CommodityRef = null;
					}
					this._CommodityExtension.Entity = value;
					if ((value != null))
					{
						value.CommodityRef = this;
					}
					this.SendPropertyChanged("CommodityExtension");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CommodityRef_ExchangeOfCommodity", Storage="_ExchangeOfCommodity", ThisKey="commodity", OtherKey="Commodity", IsUnique=true, IsForeignKey=false)]
		public ExchangeOfCommodity ExchangeOfCommodity
		{
			get
			{
				return this._ExchangeOfCommodity.Entity;
			}
			set
			{
				ExchangeOfCommodity previousValue = this._ExchangeOfCommodity.Entity;
				if (((previousValue != value) 
							|| (this._ExchangeOfCommodity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ExchangeOfCommodity.Entity = null;
						previousValue.CommodityRef = null;
					}
					this._ExchangeOfCommodity.Entity = value;
					if ((value != null))
					{
						value.CommodityRef = this;
					}
					this.SendPropertyChanged("ExchangeOfCommodity");
				}
			}
		}
		
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			PropertyChangingEventHandler handler = this.PropertyChanging;
			if ((handler != null))
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_IrregularTickers(IrregularTicker entity)
		{
			this.SendPropertyChanging();
			entity.CommodityRef = this;
		}
		
		private void detach_IrregularTickers(IrregularTicker entity)
		{
			this.SendPropertyChanging();
			entity.CommodityRef = null;
		}
		
		private void attach_MarketTimes(MarketTime entity)
		{
			this.SendPropertyChanging();
			entity.CommodityRef = this;
		}
		
		private void detach_MarketTimes(MarketTime entity)
		{
			this.SendPropertyChanging();
			entity.CommodityRef = null;
		}
		
		private void attach_NextMonthsOfCommodities(NextMonthsOfCommodity entity)
		{
			this.SendPropertyChanging();
			entity.CommodityRef = this;
		}
		
		private void detach_NextMonthsOfCommodities(NextMonthsOfCommodity entity)
		{
			this.SendPropertyChanging();
			entity.CommodityRef = null;
		}
	}
}
#pragma warning restore 1591
