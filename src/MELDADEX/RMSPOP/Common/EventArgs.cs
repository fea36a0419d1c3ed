using System;
using System.Data;
using System.Windows.Forms;

namespace MELDADEX.RMSPOP.Common
{
    #region Progress
    /// <summary>What a progress step of a job reports.</summary>
    public enum ProgressResultEnum
    {
        /// <summary>The step went on normally.</summary>
        Ok = 0,
        /// <summary>The step failed and may be tried again.</summary>
        Retry = 1,
        /// <summary>The step failed.</summary>
        Error = 2,
        /// <summary>The step failed (upper-case spelling used by some callers).</summary>
        ERROR = Error,
        /// <summary>The step raised an exception.</summary>
        Exception = 3
    }

    /// <summary>Handler of a job's progress steps.</summary>
    public delegate void ProgressHandler(object sender, ProgressEventArgs pe);

    /// <summary>
    /// One progress step of a long job: how far it is, what it reports, and whether the user
    /// asked to cancel.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private readonly int _percent;
        private readonly string _message;
        private readonly ProgressResultEnum _result;

        /// <summary>A normal step at the given percentage.</summary>
        public ProgressEventArgs(int percent)
            : this(percent, string.Empty, ProgressResultEnum.Ok)
        {
        }

        /// <summary>A step with its percentage, message and result.</summary>
        public ProgressEventArgs(int percent, string message, ProgressResultEnum result)
        {
            _percent = Math.Max(0, Math.Min(100, percent));
            _message = message ?? string.Empty;
            _result = result;
        }

        /// <summary>How far the job is, 0 to 100.</summary>
        public int Percent
        {
            get { return _percent; }
        }

        /// <summary>The message of the step.</summary>
        public string Messsage
        {
            get { return _message; }
        }

        /// <summary>The result of the step.</summary>
        public ProgressResultEnum Result
        {
            get { return _result; }
        }

        /// <summary>Set by the handler to stop the job.</summary>
        public bool Cancelled { get; set; }
    }
    #endregion

    #region Column change
    /// <summary>Handler of a business object's column changes.</summary>
    public delegate void ColumnChangeEventHandler(object sender, boColumnChangeEventArgs e);

    /// <summary>A column of a business object's table changed.</summary>
    public class boColumnChangeEventArgs : EventArgs
    {
        private readonly string _table;
        private readonly string _column;
        private readonly DataRow _row;

        /// <summary>The change of a column (by name) in a row of a table (by name).</summary>
        public boColumnChangeEventArgs(string table, string column, DataRow row)
        {
            _table = table;
            _column = column;
            _row = row;
        }

        /// <summary>The name of the table the change happened in.</summary>
        public string Table
        {
            get { return _table; }
        }

        /// <summary>The name of the column that changed.</summary>
        public string Column
        {
            get { return _column; }
        }

        /// <summary>The row that changed.</summary>
        public DataRow Row
        {
            get { return _row; }
        }
    }
    #endregion

    #region Confirm action
    /// <summary>A question the business layer asks the user, and the answer.</summary>
    public class ConfirmActionEventArgs : EventArgs
    {
        /// <summary>A question with its buttons and the default answer.</summary>
        public ConfirmActionEventArgs(string message, MessageBoxButtons buttons, DialogResult result)
        {
            Message = message;
            Buttons = buttons;
            Result = result;
        }

        /// <summary>The question.</summary>
        public string Message { get; private set; }

        /// <summary>The buttons offered.</summary>
        public MessageBoxButtons Buttons { get; private set; }

        /// <summary>The answer, set by the handler.</summary>
        public DialogResult Result { get; set; }
    }
    #endregion

    #region Hyperlink and tool buttons
    /// <summary>Handler of a report hyperlink.</summary>
    public delegate void HyperLinkEventHandler(object sender, HyperLinkEventArgs e);

    /// <summary>
    /// A hyperlink clicked in a report: "Type;ID" text the card manager opens.
    /// </summary>
    public class HyperLinkEventArgs : EventArgs
    {
        /// <summary>A clicked hyperlink.</summary>
        public HyperLinkEventArgs(string hyperLink)
        {
            HyperLink = hyperLink;
        }

        /// <summary>The link text.</summary>
        public string HyperLink { get; private set; }

        /// <summary>Set by the handler once it opened the link.</summary>
        public bool Handled { get; set; }
    }

    /// <summary>A tool button clicked in a report window.</summary>
    public class ToolButtonEventArgs : EventArgs
    {
        /// <summary>A clicked tool with its parameters.</summary>
        public ToolButtonEventArgs(object sender, object parameters)
        {
            Sender = sender;
            Params = parameters;
        }

        /// <summary>The tool (its key) that was clicked.</summary>
        public object Sender { get; private set; }

        /// <summary>The parameters of the click.</summary>
        public object Params { get; private set; }
    }
    #endregion
}
