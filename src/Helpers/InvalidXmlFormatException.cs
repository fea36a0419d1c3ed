/*
 * Plain Exception subclass whose message and inner-exception constructors pass straight to the
 * base class.
 */
using System;

namespace MELDADEX.POP.Helpers {
    public class InvalidXmlFormatException : Exception {
        public InvalidXmlFormatException(string message) : base(message) {
        }

        public InvalidXmlFormatException(string message, Exception ex) : base(message, ex) {
        }
    }
}
