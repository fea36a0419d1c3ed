using System;

namespace MELDADEX.POP.Helpers {
    public static class StringExtensions {
        /// <summary>
        /// Gets a bool if string is found in string array
        /// </summary>
        /// <param name="sources">string array we will check if comp exist</param>
        /// <param name="toCheck">what string will be check in string Array</param>
        /// <param name="comp">StringComparison such as string.Equals()</param>
        /// <returns></returns>
        public static bool Contains(this string[] sources, string toCheck, StringComparison comp) {
            foreach (var i in sources) {
                if (i?.IndexOf(toCheck, comp) >= 0)
                    return true;
            }
            return false;
        }
    }
}
