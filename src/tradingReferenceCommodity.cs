/*
 * Maps one row of dbo.tradingReferenceCommodity for LINQ to SQL, keyed by commodity, extension and
 * instrument together. It holds descriptive text and several sets of session times: four effective
 * times and their regular and override counterparts. It also holds numeric factors and an optional
 * flag. Setters follow the same pattern throughout: skip if the value is unchanged, otherwise
 * raise PropertyChanging, store, raise PropertyChanged. Four of the time columns are generated by
 * the database, and LINQ to SQL rereads them after every insert and update. All other columns are
 * written from the fields.
 */
#pragma warning disable 1591

namespace DataAccessLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The class name and the table name differ only by the dbo schema prefix, and all columns
	/// below belong to that single table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tradingReferenceCommodity")]
	public class tradingReferenceCommodity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances, because the changing event here never names the property, so
		/// one empty-named argument object is enough.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _commodity;
		
		private string _extension;
		
		private string _instrument;
		
		private string _name;
		
		private string _exhange;
		
		private string _ric;
		
		private System.Nullable<int> _orderNo;
		
		private System.Nullable<decimal> _glFactor;
		
		private string _local_open_time;
		
		private string _regular_local_open_time;
		
		private string _override_local_open_time;
		
		private string _local_close_time;
		
		private string _regular_local_close_time;
		
		private string _override_local_close_time;
		
		private string _electronic_open_time;
		
		private string _regular_electronic_open_time;
		
		private string _override_electronic_open_time;
		
		private string _electronic_close_time;
		
		private string _regular_electronic_close_time;
		
		private string _override_electronic_close_time;
		
		private string _first_session_close_time;
		
		private string _second_session_open_time;
		
		private System.Nullable<bool> _secondSessionNewID;
		
		private string _mondayOpenOffset;
		
		private string _fixing_time;
		
		private string _tickSize;
		
		private string _ValueOf1Point;
		
		private string _fim;
		
		private System.Nullable<decimal> _fidessa_price_factor;

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		public tradingReferenceCommodity()
		{
		}
		
		/// <summary>
		/// First of three key columns, so two rows may share a commodity as long as extension or
		/// instrument differs. Changing a key member of a tracked entity is rejected by LINQ to
		/// SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_commodity", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string commodity
		{
			get
			{
				return this._commodity;
			}
			set
			{
				// Setting the same text again is a no-op: no events fire and nothing is marked for
				// update.
				if ((this._commodity != value))
				{
					this.SendPropertyChanging();
					this._commodity = value;
					this.SendPropertyChanged("commodity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_extension", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._extension = value;
					this.SendPropertyChanged("extension");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instrument", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string instrument
		{
			get
			{
				return this._instrument;
			}
			set
			{
				if ((this._instrument != value))
				{
					this.SendPropertyChanging();
					this._instrument = value;
					this.SendPropertyChanged("instrument");
				}
			}
		}
		
		/// <summary>
		/// Unlike the 50-character columns, this one allows up to 100 characters and may be NULL.
		/// The class does not check length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(100)")]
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
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		/// <summary>
		/// The property keeps the same spelling as its column, so renaming it requires changing the
		/// Storage field and the mapped column name together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_exhange", DbType="VarChar(50)")]
		public string exhange
		{
			get
			{
				return this._exhange;
			}
			set
			{
				if ((this._exhange != value))
				{
					this.SendPropertyChanging();
					this._exhange = value;
					this.SendPropertyChanged("exhange");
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
					this.SendPropertyChanging();
					this._ric = value;
					this.SendPropertyChanged("ric");
				}
			}
		}
		
		/// <summary>
		/// Nullable integer whose meaning is not set by this class. It is stored and tracked like
		/// any other optional column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderNo", DbType="Int")]
		public System.Nullable<int> orderNo
		{
			get
			{
				return this._orderNo;
			}
			set
			{
				if ((this._orderNo != value))
				{
					this.SendPropertyChanging();
					this._orderNo = value;
					this.SendPropertyChanged("orderNo");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,6) keeps at most 18 digits with 6 after the point, for example 1.234567. A
		/// NULL column yields a Nullable with no value, so callers must handle that case before
		/// doing arithmetic.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_glFactor", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> glFactor
		{
			get
			{
				return this._glFactor;
			}
			set
			{
				if ((this._glFactor != value))
				{
					this.SendPropertyChanging();
					this._glFactor = value;
					this.SendPropertyChanged("glFactor");
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.Always means this value is produced by the database. LINQ to
		/// SQL reads it back after each insert and update, replacing whatever the setter stored.
		/// UpdateCheck.Never leaves it out of the optimistic concurrency comparison made when other
		/// columns are updated.
		/// </summary>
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
					this.SendPropertyChanging();
					this._local_open_time = value;
					this.SendPropertyChanged("local_open_time");
				}
			}
		}
		
		/// <summary>
		/// An ordinary writable column. Nothing in this class derives local_open_time from it or
		/// from the override below.
		/// </summary>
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
					this.SendPropertyChanging();
					this._regular_local_open_time = value;
					this.SendPropertyChanged("regular_local_open_time");
				}
			}
		}
		
		/// <summary>
		/// Stored and sent to the database like any plain column. Any link to the generated open
		/// time exists only outside this class.
		/// </summary>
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
					this.SendPropertyChanging();
					this._override_local_open_time = value;
					this.SendPropertyChanged("override_local_open_time");
				}
			}
		}
		
		/// <summary>
		/// Database-generated and refreshed after each insert and update like local_open_time. To
		/// affect it, write the regular or override columns instead of this property.
		/// </summary>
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
					this.SendPropertyChanging();
					this._local_close_time = value;
					this.SendPropertyChanged("local_close_time");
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
					this.SendPropertyChanging();
					this._regular_local_close_time = value;
					this.SendPropertyChanged("regular_local_close_time");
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
					this.SendPropertyChanging();
					this._override_local_close_time = value;
					this.SendPropertyChanged("override_local_close_time");
				}
			}
		}
		
		/// <summary>
		/// Generated by the database, synced back after insert and update, and excluded from
		/// concurrency checks. Local assignments are overwritten on the next refresh.
		/// </summary>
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
					this.SendPropertyChanging();
					this._electronic_open_time = value;
					this.SendPropertyChanged("electronic_open_time");
				}
			}
		}
		
		/// <summary>
		/// A writable counterpart stored as plain text. Like every time column here it is a string,
		/// so its format is not checked by this class.
		/// </summary>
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
					this.SendPropertyChanging();
					this._regular_electronic_open_time = value;
					this.SendPropertyChanged("regular_electronic_open_time");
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
					this.SendPropertyChanging();
					this._override_electronic_open_time = value;
					this.SendPropertyChanged("override_electronic_open_time");
				}
			}
		}
		
		/// <summary>
		/// Last of the four generated times, with the same AutoSync and UpdateCheck rules as the
		/// other three.
		/// </summary>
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
					this.SendPropertyChanging();
					this._electronic_close_time = value;
					this.SendPropertyChanged("electronic_close_time");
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
					this.SendPropertyChanging();
					this._regular_electronic_close_time = value;
					this.SendPropertyChanged("regular_electronic_close_time");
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
					this.SendPropertyChanging();
					this._override_electronic_close_time = value;
					this.SendPropertyChanged("override_electronic_close_time");
				}
			}
		}
		
		/// <summary>
		/// A free-text time with no database generation, so the value written here is exactly what
		/// is stored.
		/// </summary>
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
					this.SendPropertyChanging();
					this._first_session_close_time = value;
					this.SendPropertyChanged("first_session_close_time");
				}
			}
		}
		
		/// <summary>
		/// Paired by name with first_session_close_time, but the two are independent columns and no
		/// ordering between them is checked.
		/// </summary>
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
					this.SendPropertyChanging();
					this._second_session_open_time = value;
					this.SendPropertyChanged("second_session_open_time");
				}
			}
		}
		
		/// <summary>
		/// The Bit column maps to a three-state value: true, false, or null when the column is
		/// NULL. Callers must not treat null as false without deciding to.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_secondSessionNewID", DbType="Bit")]
		public System.Nullable<bool> secondSessionNewID
		{
			get
			{
				return this._secondSessionNewID;
			}
			set
			{
				if ((this._secondSessionNewID != value))
				{
					this.SendPropertyChanging();
					this._secondSessionNewID = value;
					this.SendPropertyChanged("secondSessionNewID");
				}
			}
		}
		
		/// <summary>
		/// Kept as text rather than a number or TimeSpan, so any arithmetic needs parsing by the
		/// caller.
		/// </summary>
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
					this.SendPropertyChanging();
					this._mondayOpenOffset = value;
					this.SendPropertyChanged("mondayOpenOffset");
				}
			}
		}
		
		/// <summary>
		/// The widest text column in this class at 250 characters, which leaves room for longer
		/// content than the 50-character time columns.
		/// </summary>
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
					this.SendPropertyChanging();
					this._fixing_time = value;
					this.SendPropertyChanged("fixing_time");
				}
			}
		}
		
		/// <summary>
		/// Stored as a string, so numeric use requires parsing by the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tickSize", DbType="VarChar(50)")]
		public string tickSize
		{
			get
			{
				return this._tickSize;
			}
			set
			{
				if ((this._tickSize != value))
				{
					this.SendPropertyChanging();
					this._tickSize = value;
					this.SendPropertyChanged("tickSize");
				}
			}
		}
		
		/// <summary>
		/// The property name starts with a capital letter, unlike most others here, and must stay
		/// as written to match the Storage and column mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValueOf1Point", DbType="VarChar(50)")]
		public string ValueOf1Point
		{
			get
			{
				return this._ValueOf1Point;
			}
			set
			{
				if ((this._ValueOf1Point != value))
				{
					this.SendPropertyChanging();
					this._ValueOf1Point = value;
					this.SendPropertyChanged("ValueOf1Point");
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
					this.SendPropertyChanging();
					this._fim = value;
					this.SendPropertyChanged("fim");
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,6) like glFactor, holding six fractional digits. It is optional, so a NULL
		/// column gives an empty Nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fidessa_price_factor", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> fidessa_price_factor
		{
			get
			{
				return this._fidessa_price_factor;
			}
			set
			{
				if ((this._fidessa_price_factor != value))
				{
					this.SendPropertyChanging();
					this._fidessa_price_factor = value;
					this.SendPropertyChanged("fidessa_price_factor");
				}
			}
		}

		/// <summary>
		/// Does nothing when no handler is attached. Otherwise it passes the shared empty-named
		/// arguments, so listeners learn only that this object is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is written, so handlers reading the property see the new value.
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
