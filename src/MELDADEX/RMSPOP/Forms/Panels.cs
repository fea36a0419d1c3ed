using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A panel of the program's table MELDADEX_Panel: name, description, its data (the file's content) and
    /// version.
    /// </summary>
    public class borPanel
    {
        /// <summary>ID of the row (0 until saved).</summary>
        public int ID { get; set; }

        /// <summary>The name (unique).</summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>The description.</summary>
        public string Description { get; set; } = string.Empty;

        /// <summary>The data of the panel.</summary>
        public string Data { get; set; } = string.Empty;

        /// <summary>The version, as the card shows it.</summary>
        public string Version { get; set; } = string.Empty;

        /// <summary>Receives the outcome of <see cref="Validate"/> (status 0: name).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }

        /// <summary>
        /// The name must be given and no other panel may have it.
        /// </summary>
        public bool Validate()
        {
            if (string.IsNullOrEmpty(Name))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_NAME), 0);
            if (RecordDb.Exists(Panels.TABLE, "Name", Name, ID))
                return RecordDb.Fail(ValidationResult, AppResource.VAL_UNIQUEMSG, 0);
            return true;
        }
    }

    /// <summary>
    /// Loads, saves and deletes the panels (table MELDADEX_Panel).
    /// </summary>
    public class Panels
    {
        internal const string TABLE = "MELDADEX_Panel";
        private borPanel _current = new borPanel();

        /// <summary>The panel the card shows.</summary>
        public borPanel current
        {
            get { return _current; }
        }

        /// <summary>Starts a new, empty panel.</summary>
        public bool InitRec()
        {
            _current = new borPanel();
            return true;
        }

        /// <summary>Loads the panel with the ID; false when there is none.</summary>
        public bool Load(int id)
        {
            borPanel l_Rec = new borPanel();
            if (!RecordDb.Load(l_Rec, TABLE, id))
                return false;
            _current = l_Rec;
            return true;
        }

        /// <summary>Inserts or updates the panel; its ID is set after an insert.</summary>
        public void Save(borPanel rec)
        {
            rec.ID = RecordDb.Save(rec, TABLE, rec.ID);
            _current = rec;
        }

        /// <summary>Deletes the panel with the ID.</summary>
        public bool Delete(int id)
        {
            return RecordDb.Delete(TABLE, id);
        }
    }
}
