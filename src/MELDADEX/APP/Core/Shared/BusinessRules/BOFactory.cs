using System;

namespace MELDADEX.APP.Core.Shared.BusinessRules
{
    /// <summary>
    /// Creates business objects by type.
    /// </summary>
    public static class BOFactory
    {
        /// <summary>
        /// A new business object of type <typeparamref name="T"/>.
        /// </summary>
        public static T Create<T>() where T : new()
        {
            return new T();
        }
    }
}
