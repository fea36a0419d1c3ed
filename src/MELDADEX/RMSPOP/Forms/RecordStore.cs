using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A record object with its row's ID (0 until saved).
    /// </summary>
    public interface IRecordID
    {
        /// <summary>ID of the row (0 until saved).</summary>
        int ID { get; set; }
    }

    /// <summary>
    /// Loads, saves and deletes the records of one table for a card: the record the card shows, a
    /// new one, or the one with an ID.
    /// </summary>
    public class RecordStore<T> where T : IRecordID, new()
    {
        private readonly string _table;
        private T _current = new T();

        /// <summary>A store over the table.</summary>
        protected RecordStore(string table)
        {
            _table = table;
        }

        /// <summary>The record the card shows.</summary>
        public T current
        {
            get { return _current; }
        }

        /// <summary>Starts a new, empty record.</summary>
        public bool InitRec()
        {
            _current = new T();
            return true;
        }

        /// <summary>Loads the record with the ID; false when there is none.</summary>
        public bool Load(int id)
        {
            T l_Rec = new T();
            if (!RecordDb.Load(l_Rec, _table, id))
                return false;
            _current = l_Rec;
            return true;
        }

        /// <summary>Inserts or updates the record; its ID is set after an insert.</summary>
        public void Save(T rec)
        {
            rec.ID = RecordDb.Save(rec, _table, rec.ID);
            _current = rec;
        }

        /// <summary>Deletes the record with the ID.</summary>
        public bool Delete(int id)
        {
            return RecordDb.Delete(_table, id);
        }
    }

    /// <summary>
    /// A named file of the program's tables (a layout, a panel): name, description, its data (the
    /// file's content) and version.
    /// </summary>
    public abstract class borNamedData : IRecordID
    {
        private readonly string _table;

        /// <summary>A record of the table.</summary>
        protected borNamedData(string table)
        {
            _table = table;
        }

        /// <summary>ID of the row (0 until saved).</summary>
        public int ID { get; set; }

        /// <summary>The name (unique).</summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>The description.</summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>The data (the file's content).</summary>
        public string Data { get; set; } = string.Empty;

        /// <summary>The version, as the card shows it.</summary>
        public string Version { get; set; } = string.Empty;

        /// <summary>Receives the outcome of <see cref="Validate"/> (status 0: name).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }

        /// <summary>
        /// The name must be given and no other row of the table may have it.
        /// </summary>
        public bool Validate()
        {
            if (string.IsNullOrEmpty(Name))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_NAME), 0);
            if (RecordDb.Exists(_table, "Name", Name, ID))
                return RecordDb.Fail(ValidationResult, AppResource.VAL_UNIQUEMSG, 0);
            return true;
        }
    }
}
