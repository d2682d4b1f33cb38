/*
 * Maps dbo.tblEES_ContractAllocation rows to LINQ to SQL entities. Each row pairs a commodity and
 * a maturity with an optional decimal allocation and two optional bit flags. The database fills in
 * the single-character month and year columns, so the object holds them only as values read back
 * from the row. All setters share one pattern: drop equal values, raise PropertyChanging, write
 * the field, then raise PropertyChanged with the property name.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DataAccessLayer.TradingDB
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblEES_ContractAllocation")]
	public class StrategyContract : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _contractAllocID;
		private string _commodity;
		private string _maturity;
		private System.Nullable<decimal> _allocation;
		private System.Nullable<bool> _isEEF;
		private System.Nullable<bool> _isExtra;
		private string _month;
		private string _year;

		public StrategyContract()
		{
		}

		/// <summary>
		/// The key has no IsDbGenerated flag, so the Guid assigned in code is the key written on
		/// insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contractAllocID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid contractAllocID
		{
			get
			{
				return this._contractAllocID;
			}
			set
			{
				if ((this._contractAllocID != value))
				{
					this.SendPropertyChanging();
					this._contractAllocID = value;
					this.SendPropertyChanged("contractAllocID");
				}
			}
		}

		/// <summary>
		/// CanBeNull=false marks commodity as required in the mapping, matching the NOT NULL column
		/// type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_commodity", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._commodity = value;
					this.SendPropertyChanged("commodity");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maturity", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string maturity
		{
			get
			{
				return this._maturity;
			}
			set
			{
				if ((this._maturity != value))
				{
					this.SendPropertyChanging();
					this._maturity = value;
					this.SendPropertyChanged("maturity");
				}
			}
		}

		/// <summary>
		/// Decimal(20,4) stores four decimal places. A null allocation is stored as SQL NULL, and
		/// setting null over null raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_allocation", DbType="Decimal(20,4)")]
		public System.Nullable<decimal> allocation
		{
			get
			{
				return this._allocation;
			}
			set
			{
				// The lifted != treats 2.5 and 2.5000 as equal, so reassigning the value read back
				// from the Decimal(20,4) column raises no events.
				if ((this._allocation != value))
				{
					this.SendPropertyChanging();
					this._allocation = value;
					this.SendPropertyChanged("allocation");
				}
			}
		}

		/// <summary>
		/// A three-state flag: true, false, or null for a column that has not been set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isEEF", DbType="Bit")]
		public System.Nullable<bool> isEEF
		{
			get
			{
				return this._isEEF;
			}
			set
			{
				if ((this._isEEF != value))
				{
					this.SendPropertyChanging();
					this._isEEF = value;
					this.SendPropertyChanged("isEEF");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isExtra", DbType="Bit")]
		public System.Nullable<bool> isExtra
		{
			get
			{
				return this._isExtra;
			}
			set
			{
				if ((this._isExtra != value))
				{
					this.SendPropertyChanging();
					this._isExtra = value;
					this.SendPropertyChanged("isExtra");
				}
			}
		}

		/// <summary>
		/// The database generates this column and AutoSync.Always refreshes it after each insert
		/// and update. A value assigned here is therefore not written and is replaced by what the
		/// database supplies; VarChar(1) limits it to one character.
		/// </summary>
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
					this.SendPropertyChanging();
					this._month = value;
					this.SendPropertyChanged("month");
				}
			}
		}

		/// <summary>
		/// Mapped like month: one character, produced by the database, and excluded from the
		/// concurrency check.
		/// </summary>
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
					this.SendPropertyChanging();
					this._year = value;
					this.SendPropertyChanged("year");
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
