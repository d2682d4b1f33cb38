#pragma warning disable 1591

namespace DataAccessLayer.ReferenceDB
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Each SchedulerAlert is one row of dbo.tblSchedulerAlerts, identified only by its Guid key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblSchedulerAlerts")]
	public class SchedulerAlert : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// A single static instance with an empty property name is reused for every changing
		/// notification on every SchedulerAlert, so listeners are not told which property is about
		/// to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _schedulerAlertID;

		private string _scriptname;

		private int _scriptID;

		private string _emailaddress;

		private string _phonealert;

		/// <summary>
		/// Nullable because the Bit column allows null; null, false and true are three distinct
		/// stored states.
		/// </summary>
		private System.Nullable<bool> _enabled;

		public SchedulerAlert()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schedulerAlertID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid schedulerAlertID
		{
			get
			{
				return this._schedulerAlertID;
			}
			set
			{
				// Assigning the value already held raises no events, so an unchanged assignment is
				// not reported as an edit.
				if ((this._schedulerAlertID != value))
				{
					// PropertyChanging must fire before the write, while the field still holds the
					// old value that a listener may want to capture.
					this.SendPropertyChanging();
					this._schedulerAlertID = value;
					this.SendPropertyChanged("schedulerAlertID");
				}
			}
		}

		/// <summary>
		/// CanBeNull=false describes the column only; the setter still accepts null, and the
		/// database would reject it when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scriptname", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string scriptname
		{
			get
			{
				return this._scriptname;
			}
			set
			{
				// String inequality compares contents, so assigning equal text held in a different
				// string instance counts as unchanged.
				if ((this._scriptname != value))
				{
					this.SendPropertyChanging();
					this._scriptname = value;
					this.SendPropertyChanged("scriptname");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scriptID", DbType="Int NOT NULL")]
		public int scriptID
		{
			get
			{
				return this._scriptID;
			}
			set
			{
				if ((this._scriptID != value))
				{
					this.SendPropertyChanging();
					this._scriptID = value;
					this.SendPropertyChanged("scriptID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_emailaddress", DbType="VarChar(255)")]
		public string emailaddress
		{
			get
			{
				return this._emailaddress;
			}
			set
			{
				if ((this._emailaddress != value))
				{
					this.SendPropertyChanging();
					this._emailaddress = value;
					this.SendPropertyChanged("emailaddress");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phonealert", DbType="VarChar(50)")]
		public string phonealert
		{
			get
			{
				return this._phonealert;
			}
			set
			{
				if ((this._phonealert != value))
				{
					this.SendPropertyChanging();
					this._phonealert = value;
					this.SendPropertyChanged("phonealert");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enabled", DbType="Bit")]
		public System.Nullable<bool> enabled
		{
			get
			{
				return this._enabled;
			}
			set
			{
				// Lifted comparison on Nullable<bool>: changing null to false counts as a change,
				// while null to null does not.
				if ((this._enabled != value))
				{
					this.SendPropertyChanging();
					this._enabled = value;
					this.SendPropertyChanged("enabled");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Checking for null skips the call when nothing is subscribed; virtual lets a derived
		/// entity alter notification.
		/// </summary>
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
				// Unlike the changing event, this builds fresh args carrying the specific property
				// name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// DynaBirth rows of dbo.tblDynaBirth are keyed by four string columns together: contract,
	/// strategyBuy, strategySell and account. The same contract with a different account is
	/// therefore a separate row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblDynaBirth")]
	public class DynaBirth : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private string _contract;

		private string _strategyBuy;

		private string _strategySell;

		private System.Nullable<bool> _active;

		private string _account;

		public DynaBirth()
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_strategyBuy", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string strategyBuy
		{
			get
			{
				return this._strategyBuy;
			}
			set
			{
				if ((this._strategyBuy != value))
				{
					this.SendPropertyChanging();
					this._strategyBuy = value;
					this.SendPropertyChanged("strategyBuy");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_strategySell", DbType="VarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string strategySell
		{
			get
			{
				return this._strategySell;
			}
			set
			{
				if ((this._strategySell != value))
				{
					this.SendPropertyChanging();
					this._strategySell = value;
					this.SendPropertyChanged("strategySell");
				}
			}
		}

		/// <summary>
		/// active is the only non-key and nullable column here; the four key strings are all marked
		/// NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_active", DbType="Bit")]
		public System.Nullable<bool> active
		{
			get
			{
				return this._active;
			}
			set
			{
				if ((this._active != value))
				{
					this.SendPropertyChanging();
					this._active = value;
					this.SendPropertyChanged("active");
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

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
                // This class has its own static empty-name args, separate from SchedulerAlert's.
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
