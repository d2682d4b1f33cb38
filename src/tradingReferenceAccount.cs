/*
 * Maps one row of the dbo.tradingReferenceAccount table for LINQ to SQL. The row is keyed by
 * commodity, extension, instrument and account taken together and carries four optional integer
 * limits. Each property setter compares the new value with its private field. Only when they
 * differ does it raise PropertyChanging, write the field, then raise PropertyChanged with the
 * property's name. Because each column names its private field as Storage, LINQ to SQL fills the
 * fields directly when it loads rows, so loading raises no events.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tradingReferenceAccount")]
	public class tradingReferenceAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event from
		/// every object of this class, so raising the event allocates nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _commodity;
		
		private string _extension;
		
		private string _instrument;
		
		private string _account;
		
		private System.Nullable<int> _maxLongPerDay;
		
		private System.Nullable<int> _maxShortPerDay;
		
		private System.Nullable<int> _maxPerOrder;
		
		private System.Nullable<int> _maxGunSize;

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		public tradingReferenceAccount()
		{
		}
		
		/// <summary>
		/// One of four IsPrimaryKey columns that form a composite key, so a row is identified only
		/// by all four strings together. LINQ to SQL does not allow a key member of a tracked
		/// entity to change. NOT NULL is enforced by the column, and the 50-character limit is not
		/// checked here.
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
				// String inequality compares contents, so assigning "ABC" over "ABC" raises no
				// events and leaves the row unchanged for submit.
				if ((this._commodity != value))
				{
					// Raised before the field is overwritten so a tracking DataContext can still
					// read and keep the original value.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_account", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._account = value;
					this.SendPropertyChanged("account");
				}
			}
		}
		
		/// <summary>
		/// The Int column allows NULL, which maps to an empty Nullable. The lifted != treats two
		/// nulls as equal, so null to null raises nothing, while null to 0 or 10 to 0 raises both
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxLongPerDay", DbType="Int")]
		public System.Nullable<int> maxLongPerDay
		{
			get
			{
				return this._maxLongPerDay;
			}
			set
			{
				if ((this._maxLongPerDay != value))
				{
					this.SendPropertyChanging();
					this._maxLongPerDay = value;
					this.SendPropertyChanged("maxLongPerDay");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxShortPerDay", DbType="Int")]
		public System.Nullable<int> maxShortPerDay
		{
			get
			{
				return this._maxShortPerDay;
			}
			set
			{
				if ((this._maxShortPerDay != value))
				{
					this.SendPropertyChanging();
					this._maxShortPerDay = value;
					this.SendPropertyChanged("maxShortPerDay");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxPerOrder", DbType="Int")]
		public System.Nullable<int> maxPerOrder
		{
			get
			{
				return this._maxPerOrder;
			}
			set
			{
				if ((this._maxPerOrder != value))
				{
					this.SendPropertyChanging();
					this._maxPerOrder = value;
					this.SendPropertyChanged("maxPerOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxGunSize", DbType="Int")]
		public System.Nullable<int> maxGunSize
		{
			get
			{
				return this._maxGunSize;
			}
			set
			{
				if ((this._maxGunSize != value))
				{
					this.SendPropertyChanging();
					this._maxGunSize = value;
					this.SendPropertyChanged("maxGunSize");
				}
			}
		}

		/// <summary>
		/// Signals that some property is about to change without naming it, and does nothing when
		/// no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new argument object on each call so handlers receive the exact property name
		/// that changed.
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
