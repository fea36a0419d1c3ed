namespace MELDADEX.POP.BO
{
    public partial class BusinessRule
    {
        /// <summary>
        /// The business rule created last (the session's rule), for the helpers and user controls
        /// that are created without one.
        /// </summary>
        public static BusinessRule Current { get; private set; }
    }
}
