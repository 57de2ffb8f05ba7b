/*
 * Maps rows of the dbo.rstb_EquipPackagePart table to objects with a database-assigned integer key
 * and two Guid columns, and reports edits through INotifyPropertyChanging and
 * INotifyPropertyChanged. Every setter follows the same sequence: skip if the value is unchanged,
 * call the partial Changing hook with the new value, raise PropertyChanging, store the field,
 * raise PropertyChanged with the property name, then call the partial Changed hook. A LINQ to SQL
 * DataContext can subscribe to these events to learn which loaded objects were modified.
 */
#pragma warning disable 1591

namespace TaldaFen.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.rstb_EquipPackagePart")]
	public partial class rstb_EquipPackagePart : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by all objects and all three properties, so PropertyChanging
		/// always reports an empty property name: a listener learns that this object is about to
		/// change, but not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _partId;

		private System.Guid _packageId;

		private System.Guid _equipId;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnpartIdChanging(int value);
		partial void OnpartIdChanged();
		partial void OnpackageIdChanging(System.Guid value);
		partial void OnpackageIdChanged();
		partial void OnequipIdChanging(System.Guid value);
		partial void OnequipIdChanged();
		#endregion

		public rstb_EquipPackagePart()
		{
			OnCreated();
		}

		/// <summary>
		/// The key is an IDENTITY column marked IsDbGenerated, so the database picks it. LINQ to
		/// SQL leaves it out of the INSERT, and AutoSync.OnInsert makes it copy the new value into
		/// _partId afterwards, so any number set beforehand is replaced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int partId
		{
			get
			{
				return this._partId;
			}
			set
			{
				// An assignment equal to the stored value exits here with no hooks and no events,
				// so it is not seen as an edit.
				if ((this._partId != value))
				{
					this.OnpartIdChanging(value);
					this.SendPropertyChanging();
					this._partId = value;
					this.SendPropertyChanged("partId");
					this.OnpartIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packageId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid packageId
		{
			get
			{
				return this._packageId;
			}
			set
			{
				if ((this._packageId != value))
				{
					this.OnpackageIdChanging(value);
					this.SendPropertyChanging();
					this._packageId = value;
					this.SendPropertyChanged("packageId");
					this.OnpackageIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_equipId", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid equipId
		{
			get
			{
				return this._equipId;
			}
			set
			{
				if ((this._equipId != value))
				{
					this.OnequipIdChanging(value);
					this.SendPropertyChanging();
					this._equipId = value;
					this.SendPropertyChanged("equipId");
					this.OnequipIdChanged();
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
