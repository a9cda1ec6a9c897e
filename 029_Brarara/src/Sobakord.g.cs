using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Schema;

namespace Brarara
{
    public class Sobakord : AbstractTable
    {
        internal SqlInterface SqlInterface;
        internal bool _fileIsOpen;
        internal bool _found;
        internal bool _status;
        internal int _tableNumber;
        internal int _fileMode;
        internal int _openStatus;
        internal SqlParameter[] paramSQLsobakord = new SqlParameter[10];
        internal DateTime _baseDate = Convert.ToDateTime("1900-01-01 00:00:00");
        internal DateTime _sqlMinDate = Convert.ToDateTime("1753-01-01 00:00:00");
        internal string _fileName = "sobakord";
        internal int[] overlapFieldNumbers = new int[] { 7,  };

        internal Utilities Utilities = new Utilities();

        // Constructor
        public Sobakord(ref SqlInterface SQLInt)
        {
            SqlInterface = SQLInt;
            // Constructor starts here
		    paramSQLsobakord[0] = new SqlParameter("@RECNUM", SqlDbType.Int);
		    paramSQLsobakord[1] = new SqlParameter("@ORDER_NO", SqlDbType.VarChar, 10);
		    paramSQLsobakord[2] = new SqlParameter("@LINE_NO", SqlDbType.Decimal);
		    paramSQLsobakord[3] = new SqlParameter("@DEBTOR", SqlDbType.VarChar, 10);
		    paramSQLsobakord[4] = new SqlParameter("@BRANCH", SqlDbType.VarChar, 5);
		    paramSQLsobakord[5] = new SqlParameter("@WAREHOUSE", SqlDbType.VarChar, 5);
		    paramSQLsobakord[6] = new SqlParameter("@ITEM", SqlDbType.VarChar, 25);
		    paramSQLsobakord[7] = new SqlParameter("@BO_QTY", SqlDbType.Decimal);
		    paramSQLsobakord[8] = new SqlParameter("@EDIT_STATUS", SqlDbType.Decimal);
		    paramSQLsobakord[9] = new SqlParameter("@SPARE_STR", SqlDbType.VarChar, 100);

            Clear();
        }

        // Methods

        public override void Clear()
        {
    paramSQLsobakord[0].Value = 0;
    paramSQLsobakord[1].Value = string.Empty;
    paramSQLsobakord[2].Value = 0;
    paramSQLsobakord[3].Value = string.Empty;
    paramSQLsobakord[4].Value = string.Empty;
    paramSQLsobakord[5].Value = string.Empty;
    paramSQLsobakord[6].Value = string.Empty;
    paramSQLsobakord[7].Value = 0;
    paramSQLsobakord[8].Value = 0;
    paramSQLsobakord[9].Value = string.Empty;

            _status = false;
            _found = false;
        }

        public override void Close()
        {
            _status = false;
            _found = false;
            _fileIsOpen = false;
            _openStatus = 0;
        }

        public override void Delete()
        {
            SqlInterface.SqlDeleteRecord(ref paramSQLsobakord, _tableNumber);
            _status = false;
            _found = false;
        }

        public override void FileDef(ref int CurrentNumberOfRows)
        {
    int MaximumNumberOfRows = 0;
    int NumberOfColumns = 0;
    int RowLength = 0;
    int Flags = 0;
    int FileVersion = 0;
    string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows)
        {
    int NumberOfColumns = 0;
    int RowLength = 0;
    int Flags = 0;
    int FileVersion = 0;
    string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns)
        {
    int RowLength = 0;
    int Flags = 0;
    int FileVersion = 0;
    string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength)
        {
    int Flags = 0;
    int FileVersion = 0;
    string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags)
        {
    int FileVersion = 0;
    string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion)
        {
    string CompressionTable = string.Empty;

            FileDef(ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength, ref Flags, ref FileVersion, ref CompressionTable);
        }

        public override void FileDef(ref int CurrentNumberOfRows, ref int MaximumNumberOfRows, ref int NumberOfColumns, ref int RowLength, ref int Flags, ref int FileVersion, ref string CompressionTable)
        {
            Flags = 0;
            FileVersion = 1;
            CompressionTable = string.Empty;
            SqlInterface.SqlGetTableStats(_tableNumber, ref CurrentNumberOfRows, ref MaximumNumberOfRows, ref NumberOfColumns, ref RowLength);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus)
        {
    int FileMode = 0;

            FileStat(ref Filename, ref OpenStatus, ref  FileMode);
        }

        public override void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode)
        {
            Filename = _fileName;
            OpenStatus = _openStatus;
            FileMode = _fileMode;
        }

        public override void Find(ref bool FOUND, int relativeOperator, int index)
        {
            _found = SqlInterface.SqlGetRecord(ref paramSQLsobakord, _tableNumber, relativeOperator, index);
            _status = _found;
            if (_found)
            {
                _openStatus = 3;
            }

            FOUND = _found;
        }

        public override void Open()
        {
            _tableNumber = SqlInterface.SqlOpenTable("sobakord");
            _fileIsOpen = true;
            _status = false;
            _openStatus = 1;
        }

        public override void Relate()
        {
        }

        public override void Reread()
        {
            if (_status)
            {
                _found =  SqlInterface.SqlReread(ref paramSQLsobakord, _tableNumber);
            }
            _status = _found;
        }

        public override void Save()
        {
            _found = SqlInterface.SqlPutRecord(ref paramSQLsobakord, _tableNumber);
            _status = _found;
        }

        public override void Unlock()
        {
            SqlInterface.SqlUnlock();
        }

        public override void ZeroFile()
        {
            _found = SqlInterface.SqlTruncateTable(_tableNumber);
            _status = false;
            _found = false;
            _openStatus = 1;
            Clear();
        }

        public void AddCurrentRowToTable(ref DataTable dt)
        {
            Utilities.AddCurrentRowToTable(ref dt, ref paramSQLsobakord);
        }

        public bool Contains(string ColumnName)
        {
            return Utilities.Contains(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsobakord.Length + overlapFieldNumbers.Length));
        }
        public DataTable CreateDataTable()
        {
            return Utilities.CreateDataTable(_fileName, ref paramSQLsobakord);
        }

        public bool Found()
        {
            return _found;
        }

        public int MaxLength(string ColumnName)
        {
            return Utilities.MaxLength(ColumnName, ref paramSQLsobakord);
        }

        public int Ordinal(string ColumnName)
        {
            return Utilities.Ordinal(ColumnName, ref SqlInterface.NexusFieldNames, _tableNumber, (paramSQLsobakord.Length + overlapFieldNumbers.Length));
        }

        public int Precision(string ColumnName)
        {
            return Utilities.Precision(ColumnName, ref paramSQLsobakord);
        }

        public int Scale(string ColumnName)
        {
            return Utilities.Scale(ColumnName, ref paramSQLsobakord);
        }

        public int TableNumber()
        {
            return _tableNumber;
        }

        // Properties

        public int RECNUM
        {
            get
            {
                return Convert.ToInt32(paramSQLsobakord[0].Value);
            }
            set
            {
                paramSQLsobakord[0].Value = value;
            }
        }

        public string ORDER_NO
        {
            get
            {
                return (paramSQLsobakord[1].Value.ToString().TrimEnd());
            }
            set
            {
                paramSQLsobakord[1].Value = value;
            }
        }

        public decimal LINE_NO
        {
            get
            {
                return Convert.ToDecimal(paramSQLsobakord[2].Value);
            }
            set
            {
                paramSQLsobakord[2].Value = value;
            }
        }

        public string DEBTOR
        {
            get
            {
                return (paramSQLsobakord[3].Value.ToString().TrimEnd());
            }
            set
            {
                paramSQLsobakord[3].Value = value;
            }
        }

        public string BRANCH
        {
            get
            {
                return (paramSQLsobakord[4].Value.ToString().TrimEnd());
            }
            set
            {
                paramSQLsobakord[4].Value = value;
            }
        }

        public string WAREHOUSE
        {
            get
            {
                return (paramSQLsobakord[5].Value.ToString().TrimEnd());
            }
            set
            {
                paramSQLsobakord[5].Value = value;
            }
        }

        public string ITEM
        {
            get
            {
                return (paramSQLsobakord[6].Value.ToString().TrimEnd());
            }
            set
            {
                paramSQLsobakord[6].Value = value;
            }
        }

        public string WH_AND_ITEM
        {
            get
            {
                return WAREHOUSE.PadRight(5).Substring(0, 5) + ITEM.PadRight(25).Substring(0, 25).TrimEnd();
            }
            set
            {
    WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
    ITEM = ITEM.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            }
        }

        public decimal BO_QTY
        {
            get
            {
                return Convert.ToDecimal(paramSQLsobakord[7].Value);
            }
            set
            {
                paramSQLsobakord[7].Value = value;
            }
        }

        public decimal EDIT_STATUS
        {
            get
            {
                return Convert.ToDecimal(paramSQLsobakord[8].Value);
            }
            set
            {
                paramSQLsobakord[8].Value = value;
            }
        }

        public string SPARE_STR
        {
            get
            {
                return (paramSQLsobakord[9].Value.ToString().TrimEnd());
            }
            set
            {
                paramSQLsobakord[9].Value = value;
            }
        }


        // Indexer to allow access to fields by index
        public object this[int index]
        {
            get
            {
    switch(index)
    {
        case 0:
            return Convert.ToInt32(paramSQLsobakord[0].Value);
        case 1:
            return paramSQLsobakord[1].Value.ToString().TrimEnd();
        case 2:
            return Convert.ToDecimal(paramSQLsobakord[2].Value);
        case 3:
            return paramSQLsobakord[3].Value.ToString().TrimEnd();
        case 4:
            return paramSQLsobakord[4].Value.ToString().TrimEnd();
        case 5:
            return paramSQLsobakord[5].Value.ToString().TrimEnd();
        case 6:
            return paramSQLsobakord[6].Value.ToString().TrimEnd();

        case 7:
            return WAREHOUSE.PadRight(5).Substring(0, 5) + ITEM.PadRight(25).Substring(0, 25).TrimEnd();
        case 8:
            return Convert.ToDecimal(paramSQLsobakord[7].Value);
        case 9:
            return Convert.ToDecimal(paramSQLsobakord[8].Value);
        case 10:
            return paramSQLsobakord[9].Value.ToString().TrimEnd();
        default:
            return string.Empty;
    }
            }
            set
            {
    switch(index)
    {
        case 0:
            paramSQLsobakord[0].Value = value;
            break;
        case 1:
            paramSQLsobakord[1].Value = value;
            break;
        case 2:
            paramSQLsobakord[2].Value = value;
            break;
        case 3:
            paramSQLsobakord[3].Value = value;
            break;
        case 4:
            paramSQLsobakord[4].Value = value;
            break;
        case 5:
            paramSQLsobakord[5].Value = value;
            break;
        case 6:
            paramSQLsobakord[6].Value = value;
            break;

        case 7:
    WAREHOUSE = WAREHOUSE.PadRight(5).Remove(0, 5).Insert(0, value.ToString().PadRight(30).Substring(0, 5)).Substring(0, 5);
    ITEM = ITEM.PadRight(25).Remove(0, 25).Insert(0, value.ToString().PadRight(30).Substring(5, 25)).Substring(0, 25);
            break;
        case 8:
            paramSQLsobakord[7].Value = value;
            break;
        case 9:
            paramSQLsobakord[8].Value = value;
            break;
        case 10:
            paramSQLsobakord[9].Value = value;
            break;
        default:
            break;
    }
            }
        }
    }
}
