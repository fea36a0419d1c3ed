using System;

namespace MELDADEX.RMSPOP.Common
{
    #region ValidationException
    /// <summary>
    /// Raised when a value the user entered breaks a rule; the forms show its message and, where
    /// given, put the focus on the named field.
    /// </summary>
    public class ValidationException : Exception
    {
        private readonly string _field;

        /// <summary>A validation failure with its message.</summary>
        public ValidationException(string message)
            : base(message)
        {
        }

        /// <summary>A validation failure with its message and the field it concerns.</summary>
        public ValidationException(string message, string field)
            : base(message)
        {
            _field = field;
            Source = field;
        }

        /// <summary>The field the failure concerns (null when none was given).</summary>
        public string Field
        {
            get { return _field; }
        }
    }
    #endregion

    #region CancellException
    /// <summary>
    /// Raised when the user cancels a running action; callers catch it and stop quietly.
    /// </summary>
    public class CancellException : Exception
    {
        /// <summary>An action cancelled by the user.</summary>
        public CancellException()
            : base("The action was cancelled.")
        {
        }

        /// <summary>An action cancelled by the user, with a message.</summary>
        public CancellException(string message)
            : base(message)
        {
        }
    }
    #endregion

    #region ReturnValueException
    /// <summary>
    /// Raised to hand a result code back through the callers of a dialog or a business rule.
    /// </summary>
    public class ReturnValueException : Exception
    {
        private readonly int _result;

        /// <summary>A return value with its code.</summary>
        public ReturnValueException(int result)
            : base(result.ToString())
        {
            _result = result;
        }

        /// <summary>A return value with its code and a message.</summary>
        public ReturnValueException(int result, string message)
            : base(message)
        {
            _result = result;
        }

        /// <summary>The code handed back.</summary>
        public int Result
        {
            get { return _result; }
        }
    }
    #endregion
}
