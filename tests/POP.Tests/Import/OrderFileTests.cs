/*
 * Checks that order lines survive a trip through CsvSerializer. Each test gets a fresh serializer
 * from NewSerializer and reads through DeserializePartial, using PurchaseOrderEntry's mapping
 * dictionary and mandatory columns. The text is read from a StreamReader over its UTF-8 bytes. One
 * test writes lines and reads them back. Another reads a header with an extra column and a
 * trailing separator. The last expects a header lacking a mandatory column to be rejected.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using MELDADEX.POP.Helpers;
using MELDADEX.POP.Models.ImportExport;
using Xunit;

namespace POP.Tests.Import
{
    /// <summary>
    /// The order export and import (frmImportExport) write and read order lines through CsvSerializer.
    /// </summary>
    public class OrderFileTests
    {
        private static CsvSerializer<PurchaseOrderEntry> NewSerializer()
        {
            // As frmImportExport sets it up.
            return new CsvSerializer<PurchaseOrderEntry> { Separator = ',', UseLineNumbers = false, IgnoreEmptyLines = true, IgnoreReferenceTypesExceptString = true };
        }

        [Fact]
        public void ExportedLinesImportBack()
        {
            // "Apple, red" contains the comma separator, so the round trip only passes if
            // Serialize keeps it as one field.
            var lines = new List<PurchaseOrderEntry>
            {
                new PurchaseOrderEntry { EntryCode = "A100", Description = "Apple, red", Quantity = 5, UnitCost = 1.25 },
                new PurchaseOrderEntry { EntryCode = "B200", Description = "Bread", Quantity = 2, UnitCost = 3.5 },
            };
            var stream = new MemoryStream();
            NewSerializer().Serialize(stream, lines);
            // The output is decoded and then encoded again, so the read starts from a new stream
            // positioned at its start.
            string text = Encoding.UTF8.GetString(stream.ToArray());

            IList<PurchaseOrderEntry> read;
            using (var reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text))))
            {
                read = NewSerializer().DeserializePartial(reader, PurchaseOrderEntry.MappingDictionary, PurchaseOrderEntry.MandatoryColumns);
            }

            Assert.Equal(2, read.Count);
            Assert.Equal("A100", read[0].EntryCode);
            Assert.Equal("Apple, red", read[0].Description);
            Assert.Equal(5, read[0].Quantity);
            // Checking the second line's cost also confirms that the lines come back in their
            // written order.
            Assert.Equal(3.5, read[1].UnitCost);
        }

        [Fact]
        public void ImportPassesOverAnUnmappedColumnAndATrailingSeparator()
        {
            // The trailing comma leaves an empty last field in both the header and the data line.
            string text = "Code,Notes,Qty On Ord,Cost,\r\nA100,fresh,5,1.25,";
            IList<PurchaseOrderEntry> read;
            using (var reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text))))
            {
                read = NewSerializer().DeserializePartial(reader, PurchaseOrderEntry.MappingDictionary, PurchaseOrderEntry.MandatoryColumns);
            }

            // Assert.Single fails unless exactly one line was read, and it returns that line.
            Assert.Equal("A100", Assert.Single(read).EntryCode);
            Assert.Equal(5, read[0].Quantity);
        }

        [Fact]
        public void ImportWithoutMandatoryColumnIsRefused()
        {
            // This header lacks at least one of PurchaseOrderEntry.MandatoryColumns, so the read
            // must throw rather than return lines.
            string text = "Code,Description,Dept\r\nA100,Apple,Fruit";
            using (var reader = new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text))))
            {
                Assert.Throws<InvalidCsvFormatException>(() => NewSerializer().DeserializePartial(reader, PurchaseOrderEntry.MappingDictionary, PurchaseOrderEntry.MandatoryColumns));
            }
        }
    }
}
