namespace MELDADEX.RMSPOP.Forms.Base
{
    /// <summary>
    /// How a card form opens its record. The forms name the four modes in several spellings;
    /// every spelling of a mode has the value of that mode, so the card sees the same mode
    /// whichever name its list used.
    /// </summary>
    public enum CardFormAction
    {
        #region New record (id 0: blank record, other id: record to start from)
        /// <summary>Opens a new record.</summary>
        New = 1,
        Add = New, add = New, ADD = New, Add_new = New, AddNew = New, A = New, Append = New,
        cfaAdd = New, cfaNew = New, Create = New, Creating = New, f_ADD = New, FORM_ADD = New,
        Insert = New, INSERT = New, LookupMode = New, NEW = New, New_Form = New, NewCard = New,
        NewRec = New, NewRow = New, OpenNewForm = New,
        #endregion

        #region Edit an existing record
        /// <summary>Opens an existing record for editing.</summary>
        Edit = 2,
        edit = Edit, EDIT = Edit, EditCard = Edit, caEdit = Edit, E = Edit, OpenEditForm = Edit,
        Update = Edit, UPDATE = Edit, DeepCopy = Edit, CloseOnEsc = Edit, Select = Edit,
        Navigate = Edit,
        #endregion

        #region Show an existing record read-only
        /// <summary>Shows an existing record read-only.</summary>
        View = 3,
        VIEW = View, ViewCard = View, ViewOnly = View, Read = View, READ = View, Display = View,
        Flat = View, CANCEL = View,
        #endregion

        #region Copy an existing record into a new one
        /// <summary>Opens a new record copied from an existing one.</summary>
        Copy = 4,
        C = Copy, DUPLICATE = Copy
        #endregion
    }
}
