/*
 * Tests the template file lookup and the creation-date file lister against real temporary folders.
 * Each test gets its own Standard and Custom folders under a fresh unique parent, seeded with
 * empty files whose extensions mark template types, and Dispose deletes that parent. The
 * assertions pin the form in which paths are stored, how they are grouped by extension, when the
 * set counts as complete, how reloading rebuilds the list and how form names are derived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace TalsaRia.Tests
{
    public class TemplateFilesTests : IDisposable
    {
        /// <summary>
        /// The GUID segment keeps parallel or repeated runs apart; Custom is set in the constructor
        /// because a field initializer cannot read another instance field.
        /// </summary>
        string Standard = Path.Combine(Path.GetTempPath(), "TalsaRiaTests", Guid.NewGuid().ToString("N"), "Standard");
        string Custom;

        public TemplateFilesTests()
        {
            Custom = Path.Combine(Path.GetDirectoryName(Standard), "Custom");
            Directory.CreateDirectory(Standard);
            Directory.CreateDirectory(Custom);
            // Notes.txt has no template extension, so none of the expected lists include it.
            foreach (string Name in new[] { "Plain.inv", "Plain.ivr", "Quote.quo", "Order.ord", "Credit.crn", "Delivery.dln", "Receipt.rct", "Statement.stm", "Statement.str", "Notes.txt" })
                File.WriteAllText(Path.Combine(Standard, Name), "");
            File.WriteAllText(Path.Combine(Custom, "Mine.inv"), "");
        }

        public void Dispose()
        {
            // Deleting the shared parent recursively removes both folders and all the files in
            // them.
            Directory.Delete(Path.GetDirectoryName(Standard), true);
        }

        /// <summary>
        /// Builds the path as the assertions expect it stored: combined, trimmed and lowercased, so
        /// "Plain.inv" in Standard compares as ".../standard/plain.inv".
        /// </summary>
        string Stored(string Folder, string Name)
        {
            return Path.Combine(Folder, Name).Trim().ToLower();
        }

        [Fact]
        public void TemplatesAreListedOnceByTypeAndCategorised()
        {
            CTemplateFiles Files = new CTemplateFiles(Standard, Custom);

            Assert.Equal(new[] { "Plain.inv", "Plain.ivr", "Quote.quo", "Order.ord", "Credit.crn", "Delivery.dln", "Receipt.rct", "Statement.stm", "Statement.str" }
                .Select(n => Stored(Standard, n)).Concat(new[] { Stored(Custom, "Mine.inv") }), Files.Templates);

            List<string> Invoices, CreditNotes, DeliveryNotes, Quotes, Orders, Statements, Receipts;
            Files.CategorisedFiles(out Invoices, out CreditNotes, out DeliveryNotes, out Quotes, out Orders, out Statements, out Receipts);
            // .ivr files count as invoices and .str files as statements, next to .inv and .stm.
            Assert.Equal(new[] { Stored(Standard, "Plain.inv"), Stored(Standard, "Plain.ivr"), Stored(Custom, "Mine.inv") }, Invoices);
            Assert.Equal(new[] { Stored(Standard, "Statement.stm"), Stored(Standard, "Statement.str") }, Statements);
            Assert.Equal(new[] { Stored(Standard, "Credit.crn") }, CreditNotes);
            Assert.Equal(new[] { Stored(Standard, "Delivery.dln") }, DeliveryNotes);
            Assert.Equal(new[] { Stored(Standard, "Quote.quo") }, Quotes);
            Assert.Equal(new[] { Stored(Standard, "Order.ord") }, Orders);
            Assert.Equal(new[] { Stored(Standard, "Receipt.rct") }, Receipts);
        }

        [Fact]
        public void EnoughTemplatesOnlyWithEveryType()
        {
            CTemplateFiles Files = new CTemplateFiles(Standard, Custom);
            Assert.True(Files.EnoughTemplatesToExecute);
            File.Delete(Path.Combine(Standard, "Delivery.dln"));
            // The object is reloaded so the removed .dln, the only delivery note, is reflected.
            Files.ReloadTemplateFiles(Standard, Custom);
            Assert.False(Files.EnoughTemplatesToExecute);
        }

        [Fact]
        public void FormNamesOfOneTypeLeaveOutTheExcludedFile()
        {
            File.WriteAllText(Path.Combine(Custom, "Plain.inv"), "");
            CTemplateFiles Files = new CTemplateFiles(Standard, Custom);
            // The type is taken from the extension of "Any.INV", and the exclusion path differs
            // only in case, yet the Standard Plain.inv is still left out; Custom's Plain.inv
            // remains as "plain". The result is sorted here because its order is not part of the
            // check.
            Assert.Equal(new[] { "mine", "plain" }, Files.TemplateFormNames("Any.INV", Path.Combine(Standard, "PLAIN.inv")).OrderBy(n => n));
        }

        [Fact]
        public void NamesAndExtensionsConvert()
        {
            Assert.Equal("Plain " + SLConstants.Constants.REMITTANCE_FORM_NAME_MODIFIER, CTemplateFiles.FormNameWithRemittanceIfNeeded("/a/Plain.ivr"));
            // Case and a trailing space on the extension still get the remittance modifier.
            Assert.Equal("Plain " + SLConstants.Constants.REMITTANCE_FORM_NAME_MODIFIER, CTemplateFiles.FormNameWithRemittanceIfNeeded("/a/Plain.STR "));
            Assert.Equal("Plain", CTemplateFiles.FormNameWithRemittanceIfNeeded("/a/Plain.stm"));
            // Only the last extension is replaced, so "b.c.inv" becomes "b.c.crn".
            Assert.Equal("/a/b.c.crn", CTemplateFiles.CreditNoteFileName("/a/b.c.inv"));
            Assert.Equal("/a/b.ivr", CTemplateFiles.InvoiceRemFileName("/a/b.inv"));
            // A name with no extension gets ".str" added.
            Assert.Equal("/a/b.str", CTemplateFiles.StatementRemFileName("/a/b"));
            Assert.True(CTemplateFiles.IsOrderFile(CTemplateFiles.OrderFileName("/a/b.quo")));
        }

        [Fact]
        public void ReloadListsANewFileWithoutRepeatingAndAMissingFolderAddsNothing()
        {
            CTemplateFiles Files = new CTemplateFiles(Standard, Custom);
            File.WriteAllText(Path.Combine(Custom, "New.quo"), "");
            Files.ReloadTemplateFiles(Standard, Custom);
            // Nine Standard templates plus Mine.inv and New.quo give 11.
            Assert.Equal(11, Files.NumSets);
            Assert.Equal(Files.Templates.Distinct(), Files.Templates);
            Assert.Contains(Stored(Custom, "New.quo"), Files.Templates);

            // The list is rebuilt rather than appended to, and the missing folder adds nothing,
            // leaving just the Custom files.
            Files.ReloadTemplateFiles(Path.Combine(Standard, "Missing"), Custom);
            Assert.Equal(new[] { Stored(Custom, "Mine.inv"), Stored(Custom, "New.quo") }, Files.Templates);
        }

        [Fact]
        public void FilesCreatedAtTheSameTimeAreAllListed()
        {
            DateTime Time = new DateTime(2020, 1, 2, 3, 4, 5);
            foreach (string Name in new[] { "A.inv", "B.inv", "C.inv" })
            {
                string FileName = Path.Combine(Custom, Name);
                File.WriteAllText(FileName, "");
                File.SetCreationTime(FileName, Time);
                File.SetLastWriteTime(FileName, Time);
            }
            var Found = CFilesInCreationDateOrder.GetFilesInDirectory(Custom, "*.inv");
            // Identical timestamps must not collapse entries, so all three new files and Mine.inv
            // make four.
            Assert.Equal(4, Found.Count);
            Assert.Equal(new[] { "A.inv", "B.inv", "C.inv" }, Found.Values.Take(3).Select(f => Path.GetFileName(f.PathName)));
            // A missing folder yields null, not an empty collection.
            Assert.Null(CFilesInCreationDateOrder.GetFilesInDirectory(Path.Combine(Custom, "Missing"), "*.inv"));
        }
    }
}
