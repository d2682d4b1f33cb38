/*
 * Maps a SQL Server database named bbsync to two tables through LINQ to SQL: field definitions in
 * flexi_field and the stored values in strategy_c_cont_flexi_data. Each context constructor passes
 * either the shared attribute mapping or one supplied by the caller, then calls OnCreated. The
 * FlexiFields and StrategyFlexiDatas properties return live tables that queries are built on. Each
 * entity keeps its columns in private fields. A setter only calls its changing and changed hooks
 * when the new value differs from the stored one. StrategyFlexiData rows point at a FlexiField
 * through flexi_field_id, and BuildingBlock.Create joins them on that column.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace DataAccessLayer.ReferenceDB
{
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="bbsync")]
	public partial class NewReferenceDataClassesDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One attribute-based mapping serves every context built without an explicit mapping
		/// source, so the Table and Column attributes below are read into a single shared model.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    /// <summary>
    /// A partial method with no body: the call to it compiles away unless another part of this
    /// partial class implements it.
    /// </summary>
    partial void OnCreated();
    #endregion
		
		/// <summary>
		/// Takes its connection string from the application setting bbsyncConnectionString, so
		/// changing the target database means changing that setting.
		/// </summary>
		public NewReferenceDataClassesDataContext() : 
				base(global::DataAccessLayer.Properties.Settings.Default.bbsyncConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public NewReferenceDataClassesDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public NewReferenceDataClassesDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The mapping source parameter hides the static field, so the caller's mapping replaces
		/// the attribute mapping for this instance only.
		/// </summary>
		public NewReferenceDataClassesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public NewReferenceDataClassesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<FlexiField> FlexiFields
		{
			get
			{
				// GetTable hands back the context's table for the entity; queries composed on it
				// do not run until they are enumerated.
				return this.GetTable<FlexiField>();
			}
		}
		
		public System.Data.Linq.Table<StrategyFlexiData> StrategyFlexiDatas
		{
			get
			{
				return this.GetTable<StrategyFlexiData>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.flexi_field")]
	public partial class FlexiField
	{
		
		private int _id;
		
		private string _fieldlabel;
		
		private string _fieldtype;
		
		private string _fieldoptions;
		
		private string _tablename;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onidchanging(int value);
    partial void Onidchanged();
    partial void Onfieldlabelchanging(string value);
    partial void Onfieldlabelchanged();
    partial void Onfieldtypechanging(string value);
    partial void Onfieldtypechanged();
    partial void Onfieldoptionschanging(string value);
    partial void Onfieldoptionschanged();
    partial void Ontablenamechanging(string value);
    partial void Ontablenamechanged();
    #endregion
		
		public FlexiField()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns the identity on insert
		/// and LINQ to SQL copies it back into _id after SubmitChanges. New rows should therefore
		/// leave id unset.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				// Equal values return early, so assigning the current value fires no hooks.
				if ((this._id != value))
				{
					this.Onidchanging(value);
					this._id = value;
					this.Onidchanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldlabel", DbType="VarChar(250)")]
		public string fieldlabel
		{
			get
			{
				return this._fieldlabel;
			}
			set
			{
				if ((this._fieldlabel != value))
				{
					this.Onfieldlabelchanging(value);
					this._fieldlabel = value;
					this.Onfieldlabelchanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldtype", DbType="VarChar(50)")]
		public string fieldtype
		{
			get
			{
				return this._fieldtype;
			}
			set
			{
				if ((this._fieldtype != value))
				{
					this.Onfieldtypechanging(value);
					this._fieldtype = value;
					this.Onfieldtypechanged();
				}
			}
		}
		
		/// <summary>
		/// A Text column cannot be compared with equals in SQL Server, so UpdateCheck.Never leaves
		/// it out of the optimistic-concurrency check on update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fieldoptions", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string fieldoptions
		{
			get
			{
				return this._fieldoptions;
			}
			set
			{
				if ((this._fieldoptions != value))
				{
					this.Onfieldoptionschanging(value);
					this._fieldoptions = value;
					this.Onfieldoptionschanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tablename", DbType="VarChar(250)")]
		public string tablename
		{
			get
			{
				return this._tablename;
			}
			set
			{
				if ((this._tablename != value))
				{
					this.Ontablenamechanging(value);
					this._tablename = value;
					this.Ontablenamechanged();
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.strategy_c_cont_flexi_data")]
	public partial class StrategyFlexiData
	{
		
		private System.Nullable<int> _id;
		
		/// <summary>
		/// Holds a FlexiField.id, and it is the join key that gives each stored value its field
		/// label. It is nullable, so a row can carry no field at all.
		/// </summary>
		private System.Nullable<int> _flexi_field_id;
		
		private string _val;
		
		private string _BBlockName;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void Onidchanging(System.Nullable<int> value);
    partial void Onidchanged();
    partial void Onflexi_field_idchanging(System.Nullable<int> value);
    partial void Onflexi_field_idchanged();
    partial void ValChanging(string value);
    partial void ValChanged();
    partial void BBlockNameChanging(string value);
    partial void BBlockNameChanged();
    #endregion
		
		public StrategyFlexiData()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", DbType="Int")]
		public System.Nullable<int> id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this.Onidchanging(value);
					this._id = value;
					this.Onidchanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flexi_field_id", DbType="Int")]
		public System.Nullable<int> flexi_field_id
		{
			get
			{
				return this._flexi_field_id;
			}
			set
			{
				if ((this._flexi_field_id != value))
				{
					this.Onflexi_field_idchanging(value);
					this._flexi_field_id = value;
					this.Onflexi_field_idchanged();
				}
			}
		}
		
		/// <summary>
		/// A Text column like fieldoptions, and left out of the concurrency check for the same
		/// reason.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_val", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string val
		{
			get
			{
				return this._val;
			}
			set
			{
				if ((this._val != value))
				{
					this.ValChanging(value);
					this._val = value;
					this.ValChanged();
				}
			}
		}
		
		/// <summary>
		/// The property name differs from its column: queries that filter on BBlockName are
		/// translated to the ticker column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="ticker", Storage="_BBlockName", DbType="VarChar(250)")]
		public string BBlockName
		{
			get
			{
				return this._BBlockName;
			}
			set
			{
				if ((this._BBlockName != value))
				{
					this.BBlockNameChanging(value);
					this._BBlockName = value;
					this.BBlockNameChanged();
				}
			}
		}
	}
}
