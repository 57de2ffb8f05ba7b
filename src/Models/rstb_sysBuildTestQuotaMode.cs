/*
 * Maps rows of dbo.rstb_sysBuildTestQuotaMode for LINQ to SQL. Each row holds three code and name
 * pairs: build type, test quota and test mode. The key, itemId, is an identity column filled by
 * the database, and callers set the other six values. Setters compare before assigning; on a real
 * change they raise PropertyChanging before the write and PropertyChanged after it, which a
 * tracking DataContext relies on.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TaldaFen.Models
{
    [Table(Name = "dbo.rstb_sysBuildTestQuotaMode")]
    public class rstb_sysBuildTestQuotaMode : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Reused for every PropertyChanging raise across all instances. The empty name reports a
        /// change without saying which property it affects.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Filled by the database on insert, so a value assigned here beforehand is not what gets
        /// stored.
        /// </summary>
        private int _itemId;
        /// <summary>
        /// Codes map to non-Unicode VarChar(10) columns and names to Unicode NVarChar(20), so codes
        /// hold at most 10 characters and names at most 20.
        /// </summary>
        private string _BuildTypeCode;
        private string _BuildTypeName;
        private string _TestQuotaCode;
        private string _TestQuotaName;
        private string _TestModeCode;
        private string _TestModeName;

        public rstb_sysBuildTestQuotaMode()
        {
        }

        /// <summary>
        /// IsDbGenerated leaves this column out of the INSERT. AutoSync.OnInsert makes LINQ to SQL
        /// read the generated identity back into _itemId after SubmitChanges. Until then, a new
        /// object holds 0.
        /// </summary>
        [Column(Storage = "_itemId", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int itemId
        {
            get
            {
                return this._itemId;
            }
            set
            {
                if ((this._itemId != value))
                {
                    this.SendPropertyChanging();
                    this._itemId = value;
                    this.SendPropertyChanged("itemId");
                }
            }
        }

        /// <summary>
        /// BuildTypeCode, BuildTypeName and TestQuotaName allow null, while TestQuotaCode and
        /// TestModeCode are NOT NULL. A row can therefore lack a build type, but never a quota code
        /// or a mode code.
        /// </summary>
        [Column(Storage = "_BuildTypeCode", DbType = "VarChar(10)")]
        public string BuildTypeCode
        {
            get
            {
                return this._BuildTypeCode;
            }
            set
            {
                // Equal strings, including null compared with null, skip both events.
                if ((this._BuildTypeCode != value))
                {
                    this.SendPropertyChanging();
                    this._BuildTypeCode = value;
                    this.SendPropertyChanged("BuildTypeCode");
                }
            }
        }

        [Column(Storage = "_BuildTypeName", DbType = "NVarChar(20)")]
        public string BuildTypeName
        {
            get
            {
                return this._BuildTypeName;
            }
            set
            {
                if ((this._BuildTypeName != value))
                {
                    this.SendPropertyChanging();
                    this._BuildTypeName = value;
                    this.SendPropertyChanged("BuildTypeName");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false matches the NOT NULL in DbType, so this property must hold a string
        /// before the row is inserted.
        /// </summary>
        [Column(Storage = "_TestQuotaCode", DbType = "VarChar(10) NOT NULL", CanBeNull = false)]
        public string TestQuotaCode
        {
            get
            {
                return this._TestQuotaCode;
            }
            set
            {
                if ((this._TestQuotaCode != value))
                {
                    this.SendPropertyChanging();
                    this._TestQuotaCode = value;
                    this.SendPropertyChanged("TestQuotaCode");
                }
            }
        }

        [Column(Storage = "_TestQuotaName", DbType = "NVarChar(20)")]
        public string TestQuotaName
        {
            get
            {
                return this._TestQuotaName;
            }
            set
            {
                if ((this._TestQuotaName != value))
                {
                    this.SendPropertyChanging();
                    this._TestQuotaName = value;
                    this.SendPropertyChanged("TestQuotaName");
                }
            }
        }

        [Column(Storage = "_TestModeCode", DbType = "VarChar(10) NOT NULL", CanBeNull = false)]
        public string TestModeCode
        {
            get
            {
                return this._TestModeCode;
            }
            set
            {
                if ((this._TestModeCode != value))
                {
                    this.SendPropertyChanging();
                    this._TestModeCode = value;
                    this.SendPropertyChanged("TestModeCode");
                }
            }
        }

        [Column(Storage = "_TestModeName", DbType = "NVarChar(20)")]
        public string TestModeName
        {
            get
            {
                return this._TestModeName;
            }
            set
            {
                if ((this._TestModeName != value))
                {
                    this.SendPropertyChanging();
                    this._TestModeName = value;
                    this.SendPropertyChanged("TestModeName");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Passes the shared empty-name arguments and does nothing when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Forwards the given string unchanged, so each setter's literal has to stay equal to its
        /// property name.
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
