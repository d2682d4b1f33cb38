/*
 * Maps one row of dbo.tradingReferenceExchange for LINQ to SQL, keyed by a single code column,
 * with a name, two time zone texts and one more exchange text. Each setter ignores unchanged
 * values, otherwise raises PropertyChanging, stores the value and raises PropertyChanged. The
 * columns map to the private fields, so rows loaded from the database do not trigger these events.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tradingReferenceExchange")]
	public class tradingReferenceExchange : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every changing notification from any instance, because the property name is
		/// left empty.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _code;
		
		private string _name;
		
		private string _Timezone;
		
		private string _Timezone_R;
		
		private string _fidessa_exchange;

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		public tradingReferenceExchange()
		{
		}
		
		/// <summary>
		/// The only key column here, so each code identifies exactly one row. Changing it on a
		/// tracked entity is rejected by LINQ to SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
				}
			}
		}
		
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
		/// Kept as plain text, so the class does not check that it names a real time zone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timezone", DbType="VarChar(50)")]
		public string Timezone
		{
			get
			{
				return this._Timezone;
			}
			set
			{
				if ((this._Timezone != value))
				{
					this.SendPropertyChanging();
					this._Timezone = value;
					this.SendPropertyChanged("Timezone");
				}
			}
		}
		
		/// <summary>
		/// A separate optional text column. This class does not relate it to Timezone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Timezone_R", DbType="VarChar(50)")]
		public string Timezone_R
		{
			get
			{
				return this._Timezone_R;
			}
			set
			{
				if ((this._Timezone_R != value))
				{
					this.SendPropertyChanging();
					this._Timezone_R = value;
					this.SendPropertyChanged("Timezone_R");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fidessa_exchange", DbType="VarChar(50)")]
		public string fidessa_exchange
		{
			get
			{
				return this._fidessa_exchange;
			}
			set
			{
				if ((this._fidessa_exchange != value))
				{
					this.SendPropertyChanging();
					this._fidessa_exchange = value;
					this.SendPropertyChanged("fidessa_exchange");
				}
			}
		}

		/// <summary>
		/// Skips raising when nothing is subscribed. It must run before the field changes so a
		/// tracker can save the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh arguments carrying the changed property's name for every notification.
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
