/*
 * Maps dbo.tblRVLeverage rows to LINQ to SQL entities. Each row carries a name, a spread string, a
 * leverage factor, an optional order number and two contract strings that the database produces
 * itself. Setters skip equal values; otherwise they raise PropertyChanging before the field write
 * and PropertyChanged after it. Because contractBUY and contractSELL are database-generated, they
 * are read back from the row rather than written from this object.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DataAccessLayer.TradingDB
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblRVLeverage")]
	public class RVSpread : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _spreadID;
		private string _name;
		private string _spread;
		private decimal _leverage;
		private string _contractBUY;
		private string _contractSELL;
		private System.Nullable<int> _orderNumber;

		public RVSpread()
		{
		}

		/// <summary>
		/// The key is assigned by the caller: it has no IsDbGenerated flag, so the Guid must be set
		/// before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_spreadID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid spreadID
		{
			get
			{
				return this._spreadID;
			}
			set
			{
				if ((this._spreadID != value))
				{
					this.SendPropertyChanging();
					this._spreadID = value;
					this.SendPropertyChanged("spreadID");
				}
			}
		}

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
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_spread", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string spread
		{
			get
			{
				return this._spread;
			}
			set
			{
				if ((this._spread != value))
				{
					this.SendPropertyChanging();
					this._spread = value;
					this.SendPropertyChanged("spread");
				}
			}
		}

		/// <summary>
		/// Decimal(18,4) keeps four decimal places, so 1.5 comes back as 1.5000. Since 1.5m ==
		/// 1.5000m in .NET, assigning 1.5 afterwards raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leverage", DbType="Decimal(18,4) NOT NULL")]
		public decimal leverage
		{
			get
			{
				return this._leverage;
			}
			set
			{
				if ((this._leverage != value))
				{
					this.SendPropertyChanging();
					this._leverage = value;
					this.SendPropertyChanged("leverage");
				}
			}
		}

		/// <summary>
		/// IsDbGenerated leaves this column out of the INSERT and UPDATE statements, and
		/// AutoSync.Always refreshes the field from the database after both. A value set in code is
		/// therefore replaced by the stored value once the row is inserted or updated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contractBUY", AutoSync=AutoSync.Always, DbType="VarChar(50)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string contractBUY
		{
			get
			{
				return this._contractBUY;
			}
			set
			{
				if ((this._contractBUY != value))
				{
					this.SendPropertyChanging();
					this._contractBUY = value;
					this.SendPropertyChanged("contractBUY");
				}
			}
		}

		/// <summary>
		/// Mapped the same way as contractBUY: the database generates it, it is refreshed after
		/// every insert and update, and the concurrency check skips it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_contractSELL", AutoSync=AutoSync.Always, DbType="VarChar(50)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string contractSELL
		{
			get
			{
				return this._contractSELL;
			}
			set
			{
				if ((this._contractSELL != value))
				{
					this.SendPropertyChanging();
					this._contractSELL = value;
					this.SendPropertyChanged("contractSELL");
				}
			}
		}

		/// <summary>
		/// Nullable int, so a row may have no order number; assigning null over null raises no
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderNumber", DbType="Int")]
		public System.Nullable<int> orderNumber
		{
			get
			{
				return this._orderNumber;
			}
			set
			{
				if ((this._orderNumber != value))
				{
					this.SendPropertyChanging();
					this._orderNumber = value;
					this.SendPropertyChanged("orderNumber");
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
