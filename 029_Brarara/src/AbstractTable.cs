namespace Brarara { public abstract class AbstractTable {
	public abstract void Clear();
	public abstract void Close();
	public abstract void Delete();
	/// <summary>
	/// FileDef overloads only add trailing ref outputs, so callers pick the shortest list that
	/// carries the values they need.
	/// </summary>
	public abstract void FileDef(ref int CurrentNumberOfRecords);
	public abstract void FileDef(ref int CurrentNumberOfRecords, ref int MaximumNumberOfRecords);
	public abstract void FileDef(ref int CurrentNumberOfRecords, ref int MaximumNumberOfRecords, ref int NumberOfFields);
	public abstract void FileDef(ref int CurrentNumberOfRecords, ref int MaximumNumberOfRecords, ref int NumberOfFields, ref int RecordLength);
	public abstract void FileDef(ref int CurrentNumberOfRecords, ref int MaximumNumberOfRecords, ref int NumberOfFields, ref int RecordLength, ref int Flags);
	public abstract void FileDef(ref int CurrentNumberOfRecords, ref int MaximumNumberOfRecords, ref int NumberOfFields, ref int RecordLength, ref int Flags, ref int FileVersion);
	public abstract void FileDef(ref int CurrentNumberOfRecords, ref int MaximumNumberOfRecords, ref int NumberOfFields, ref int RecordLength, ref int Flags, ref int FileVersion, ref string CompressionTable);
	public abstract void FileStat(ref string Filename, ref int OpenStatus);
	public abstract void FileStat(ref string Filename, ref int OpenStatus, ref int FileMode);
	/// <summary>
	/// FOUND is set by the implementation; relativeOperator and index choose the comparison and key
	/// used for the search.
	/// </summary>
	public abstract void Find(ref bool FOUND, int relativeOperator, int index);
	public abstract void Open();
	public abstract void Relate();
	public abstract void Reread();
	public abstract void Save();
	public abstract void Unlock();
	public abstract void ZeroFile();

	/// <summary>
	/// The table number SqlOpenTable gave the table (0 before Open), read from the _tableNumber
	/// field every table class keeps, so it answers through an AbstractTable reference too.
	/// </summary>
	public int TableNumber()
	{
		return System.Convert.ToInt32(GetType().GetField("_tableNumber", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(this));
	}

	/// <summary>
	/// Open states as the other tables write them as literals: 0 closed, 1 open, 3 record found.
	/// </summary>
	public enum OpenStatus { CLOSED = 0, OPEN_NORMAL = 1, FOUND = 3 }
	public enum eCtreeFileOpenState { FILE_CLOSED = 0, FILE_OPEN_READY = 1, FILE_OPEN_DATA = 3 }
} }
