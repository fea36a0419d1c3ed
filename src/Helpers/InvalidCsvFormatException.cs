/*
 * Thrown by CsvSerializer when headers, mandatory columns or blank lines fail its format checks.
 */
using System;

namespace MELDADEX.POP.Helpers {
    public class InvalidCsvFormatException : Exception {
        public InvalidCsvFormatException(string message) : base(message) {
        }

        public InvalidCsvFormatException(string message, Exception ex) : base(message, ex) {
        }
    }
}
