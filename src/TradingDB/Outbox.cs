/*
 * Maps rows of dbo.tblOrdersOutbox to LINQ to SQL entity objects; each row is one outgoing mail
 * with a recipient, subject, body, optional attachment path, creation and send timestamps and a
 * sent flag. Each property setter follows the same pattern. Equal values are dropped; otherwise
 * PropertyChanging fires before the field is written and PropertyChanged fires after, naming the
 * property. The DateTime and bit columns are nullable, so a row can exist before any creation
 * time, send time or sent flag is set.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace DataAccessLayer.TradingDB
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblOrdersOutbox")]
	public class Outbox : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _mailID;
		private string _mailTo;
		private string _mailSubject;
		private string _mailBody;
		private string _attachmentPath;
		private System.Nullable<System.DateTime> _createdOn;
		private System.Nullable<System.DateTime> _sentOn;
		private System.Nullable<bool> _isSent;

		public Outbox()
		{
		}

		/// <summary>
		/// The key has no IsDbGenerated flag, so the value assigned here before insert is the key
		/// that LINQ to SQL writes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mailID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid mailID
		{
			get
			{
				return this._mailID;
			}
			set
			{
				if ((this._mailID != value))
				{
					// PropertyChanging is raised before the field is overwritten so that a change
					// tracker listening to it can record the old value. If it were raised after
					// the assignment, the tracker would only see the new value.
					this.SendPropertyChanging();
					this._mailID = value;
					this.SendPropertyChanged("mailID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mailTo", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string mailTo
		{
			get
			{
				return this._mailTo;
			}
			set
			{
				if ((this._mailTo != value))
				{
					this.SendPropertyChanging();
					this._mailTo = value;
					this.SendPropertyChanged("mailTo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mailSubject", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string mailSubject
		{
			get
			{
				return this._mailSubject;
			}
			set
			{
				if ((this._mailSubject != value))
				{
					this.SendPropertyChanging();
					this._mailSubject = value;
					this.SendPropertyChanged("mailSubject");
				}
			}
		}

		/// <summary>
		/// The body is a Text column, and UpdateCheck.Never excludes it from the
		/// optimistic-concurrency check, unlike the VarChar columns of this table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mailBody", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string mailBody
		{
			get
			{
				return this._mailBody;
			}
			set
			{
				if ((this._mailBody != value))
				{
					this.SendPropertyChanging();
					this._mailBody = value;
					this.SendPropertyChanged("mailBody");
				}
			}
		}

		/// <summary>
		/// This column has neither NOT NULL nor CanBeNull=false, so a null path is stored as SQL
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_attachmentPath", DbType="VarChar(100)")]
		public string attachmentPath
		{
			get
			{
				return this._attachmentPath;
			}
			set
			{
				if ((this._attachmentPath != value))
				{
					this.SendPropertyChanging();
					this._attachmentPath = value;
					this.SendPropertyChanged("attachmentPath");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createdOn", DbType="DateTime")]
		public System.Nullable<System.DateTime> createdOn
		{
			get
			{
				return this._createdOn;
			}
			set
			{
				if ((this._createdOn != value))
				{
					this.SendPropertyChanging();
					this._createdOn = value;
					this.SendPropertyChanged("createdOn");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sentOn", DbType="DateTime")]
		public System.Nullable<System.DateTime> sentOn
		{
			get
			{
				return this._sentOn;
			}
			set
			{
				if ((this._sentOn != value))
				{
					this.SendPropertyChanging();
					this._sentOn = value;
					this.SendPropertyChanged("sentOn");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isSent", DbType="Bit")]
		public System.Nullable<bool> isSent
		{
			get
			{
				return this._isSent;
			}
			set
			{
				// The comparison is lifted over Nullable<bool>. Assigning null over null raises
				// nothing, while changing null to false counts as a change and raises both events.
				if ((this._isSent != value))
				{
					this.SendPropertyChanging();
					this._isSent = value;
					this.SendPropertyChanged("isSent");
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

		/// <summary>
		/// Each call allocates a new PropertyChangedEventArgs carrying the property name, unlike
		/// the shared empty args used for PropertyChanging.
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
