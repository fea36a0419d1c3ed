using System.Collections.Generic;
using MELDADEX.APP.Resources;
using MELDADEX.RMSPOP.Forms.CommonEvents;

namespace MELDADEX.RMSPOP.Forms
{
    /// <summary>
    /// A preset tare of the weighing scales (table MELDADEX_WAM_TareConfig): its label (kept as
    /// the code and description) and either a fixed weight or a percent of the weight.
    /// </summary>
    public class borTare
    {
        /// <summary>ID of the row (0 until saved).</summary>
        public int ID { get; set; }

        /// <summary>The label of the tare.</summary>
        public string Label { get; set; } = string.Empty;

        /// <summary>The tare weight.</summary>
        public decimal Weight { get; set; }

        /// <summary>The tare as a percent of the weight.</summary>
        public decimal Percent { get; set; }

        /// <summary>Receives the outcome of <see cref="Validate"/> (status 0: weight, 1: label).</summary>
        public ValidatonResultHandler ValidationResult { get; set; }

        /// <summary>
        /// A weight or a percent above 0 must be given, and a label no other tare has.
        /// </summary>
        public bool Validate()
        {
            if (Weight <= 0 && Percent <= 0)
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_WEIGHT), 0);
            if (string.IsNullOrEmpty(Label))
                return RecordDb.Fail(ValidationResult, string.Format(AppResource.MSG_NOT_BLANK, AppResource.LBL_NAME), 1);
            if (RecordDb.Exists(Tare.TABLE, "Code", Label, ID))
                return RecordDb.Fail(ValidationResult, AppResource.VAL_UNIQUEMSG, 1);
            return true;
        }
    }

    /// <summary>
    /// Loads and saves the preset tares (table MELDADEX_WAM_TareConfig).
    /// </summary>
    public class Tare
    {
        internal const string TABLE = "MELDADEX_WAM_TareConfig";
        private static readonly Dictionary<string, string> _map = new Dictionary<string, string> { { "Label", "Code" } };
        private borTare _current = new borTare();

        /// <summary>The tare the card shows.</summary>
        public borTare current
        {
            get { return _current; }
        }

        /// <summary>Starts a new, empty tare.</summary>
        public bool InitRec()
        {
            _current = new borTare();
            return true;
        }

        /// <summary>Loads the tare with the ID; false when there is none.</summary>
        public bool Load(int id)
        {
            borTare l_Rec = new borTare();
            if (!RecordDb.Load(l_Rec, TABLE, id, _map))
                return false;
            _current = l_Rec;
            return true;
        }

        /// <summary>Inserts or updates the tare; its ID is set after an insert.</summary>
        public void Save(borTare rec)
        {
            rec.ID = RecordDb.Save(rec, TABLE, rec.ID, null, _map);
            RecordDb.Execute(null, "UPDATE [" + TABLE + "] SET Description = Code WHERE ID = @ID", new System.Data.SqlClient.SqlParameter("@ID", rec.ID));
            _current = rec;
        }
    }
}
