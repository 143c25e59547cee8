/*
 * Gathers template file paths from a main folder and a custom folder, keeps them trimmed and
 * lower-cased in one list, and classifies each path by file extension. The constructor and
 * ReloadTemplateFiles fill the list through AddTemplateList, which queries nine extension
 * constants per folder. CategorisedFiles, EnoughTemplatesToExecute and TemplateFormNames then read
 * that list, so their results reflect only the last reload. The static helpers compare, swap or
 * strip extensions on any file name and do not touch the list.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

namespace TalsaRia
{
	public class CTemplateFiles
	{
		/// <summary>
		/// Entries keep the order they were added in: all of Folder, then all of CustomFolder, each
		/// grouped by extension. Duplicates are not removed, so passing the same folder twice lists
		/// each file twice.
		/// </summary>
		List<String> m_Templates = new List<string>();

		public CTemplateFiles(String Folder, string CustomFolder)
		{
			ReloadTemplateFiles(Folder, CustomFolder);
		}

		public List<string> Templates {
			get { return m_Templates; }
		}

		/// <summary>
		/// Counts every stored path over all types and both folders, not distinct form names.
		/// </summary>
		public int NumSets {
			get { return m_Templates.Count; }
		}

		/// <summary>
		/// Separates files into TYPES based on the file extension
		/// </summary>
		public void CategorisedFiles(
					out List<String> InvoiceTemplates, 
					out List<String> CreditNoteTemplates,
					out List<String> DeliveryNoteTemplates,
					out List<String> QuoteTemplates, 
					out List<String> OrderTemplates,
					out List<String> StatementTemplates,
					out List<String> ReceiptTemplates)
		{
			// All seven lists are always created, so callers get empty lists rather than null when
			// nothing matches.
			InvoiceTemplates = new List<string>(); CreditNoteTemplates = new List<string>();
			QuoteTemplates = new List<string>();   OrderTemplates = new List<string>();
			DeliveryNoteTemplates = new List<string>(); ReceiptTemplates = new List<string>();
			StatementTemplates = new List<string>(); 

			// Each path goes to the first category whose extension it matches. Remittance variants
			// share the invoice and statement lists, and a path that matches no constant is
			// dropped.
			foreach(String s in m_Templates)
			{
				if (IsInvoiceFile(s))
				{
					InvoiceTemplates.Add(s);
				}
				else if (IsInvoiceRemFile(s))
				{
					InvoiceTemplates.Add(s);
				}
				else if (IsQuoteFile(s))
					QuoteTemplates.Add(s);
				else if (IsOrderFile(s))
					OrderTemplates.Add(s);
				else if (IsCreditNoteFile(s))
					CreditNoteTemplates.Add(s);
				else if (IsDeliveryNoteFile(s))
					DeliveryNoteTemplates.Add(s);
				else if (IsStatementFile(s))
					StatementTemplates.Add(s);
				else if (IsStatementRemFile(s))
					StatementTemplates.Add(s);
				else if (IsReceiptFile(s))
					ReceiptTemplates.Add(s);

			}
		}

		/// <summary>
		/// Ensures at least one invoice, credit note etc template available.
		/// </summary>
		public bool EnoughTemplatesToExecute
		{
			// Returns true only when every one of the seven categorised lists has at least one
			// entry, so a single remittance invoice counts as an invoice. The null checks never
			// fail, because CategorisedFiles always assigns new lists.
			get	{
				List<String> InvoiceTemplates, CreditNoteTemplates, QuoteTemplates, OrderTemplates, DeliveryNoteTemplates, ReceiptTemplates, StatementTemplates;
				CategorisedFiles(out InvoiceTemplates, out CreditNoteTemplates, out QuoteTemplates, out OrderTemplates, out DeliveryNoteTemplates, out StatementTemplates, out ReceiptTemplates);
				if (InvoiceTemplates != null) if (InvoiceTemplates.Count > 0)
				if (CreditNoteTemplates != null) if (CreditNoteTemplates.Count > 0)
				if (QuoteTemplates != null) if (QuoteTemplates.Count > 0)
				if (OrderTemplates != null) if (OrderTemplates.Count > 0)
				if (DeliveryNoteTemplates != null) if (DeliveryNoteTemplates.Count > 0)
				if (ReceiptTemplates != null)
				if (ReceiptTemplates.Count > 0)
				if (StatementTemplates != null)
					return StatementTemplates.Count > 0;
				return false;
			}
		}

		/// <summary>
		/// Removes one leading dot only, so "..x" becomes ".x". An empty string comes back
		/// unchanged, and null throws on the Length access.
		/// </summary>
		public static String StripLeadingDot(String Str)
		{
			if (Str.Length>0)
				if (Str[0] == '.')
					return Str.Substring(1);
			return Str;
		}

		/// <summary>
		/// Ignores case and surrounding spaces in FileName: " Form.ABC " gives ".ABC", then ".abc",
		/// then "abc", which equals an Extension of "abc" or "ABC". Extension is not trimmed and
		/// keeps any dot, so it must be passed bare. A name with no extension matches only an empty
		/// Extension.
		/// </summary>
		public static bool ExtensionMatches(String FileName, String Extension)
		{
			String s = StripLeadingDot(Path.GetExtension(FileName.Trim()).ToLower());
			String t = Extension.ToLower();
			return s.Equals(t);
		}

		/// <summary>
		/// Each Is...File predicate tests one extension constant through ExtensionMatches.
		/// HasRemittance combines the two remittance predicates.
		/// </summary>
		public static bool IsInvoiceFile(String FileName)
		{
			return ExtensionMatches(FileName, SLConstants.Constants.INVOICE_EXTENSION);
		}

		public static bool IsInvoiceRemFile(String FileName)
		{
			return ExtensionMatches(FileName, SLConstants.Constants.INVOICE_REM_EXTENSION);
		}

		public static bool IsQuoteFile(String FileName)
		{
			return ExtensionMatches(FileName, SLConstants.Constants.QUOTE_EXTENSION);
		}

		public static bool IsOrderFile(String FileName)
		{
			return ExtensionMatches(FileName, SLConstants.Constants.PURCHASE_ORDER_EXTENSION);
		}

		public static bool IsCreditNoteFile(String FileName)
		{
			return ExtensionMatches(FileName, SLConstants.Constants.CREDIT_NOTE_EXTENSION);
		}

		public static bool IsDeliveryNoteFile(String FileName)
		{
			return ExtensionMatches(FileName, SLConstants.Constants.DELIVERY_NOTE_EXTENSION);
		}

		public static bool IsReceiptFile(String FileName)
		{
			return ExtensionMatches(FileName, SLConstants.Constants.RECEIPT_EXTENSION);
		}

		public static bool IsStatementFile(String FileName)
		{
			return ExtensionMatches(FileName, SLConstants.Constants.STATEMENT_EXTENSION);
		}

		public static bool IsStatementRemFile(String FileName)
		{
			return ExtensionMatches(FileName, SLConstants.Constants.STATEMENT_REM_EXTENSION);
		}
		/// <summary>
		/// The ...FileName helpers replace the existing extension with Path.ChangeExtension, which
		/// adds the dot itself. For example, "c:\t\std.old" with "new" gives "c:\t\std.new", and a
		/// name without an extension gains one.
		/// </summary>
		public static String CreditNoteFileName(String FileName)
		{
			return Path.ChangeExtension(FileName, SLConstants.Constants.CREDIT_NOTE_EXTENSION);
		}

		public static bool HasRemittance(String FileName)
		{
			return IsStatementRemFile(FileName) || IsInvoiceRemFile(FileName);
		}

		public static String InvoiceFileName(String FileName)
		{
			return Path.ChangeExtension(FileName, SLConstants.Constants.INVOICE_EXTENSION);
		}

		public static String InvoiceRemFileName(String FileName)
		{
			return Path.ChangeExtension(FileName, SLConstants.Constants.INVOICE_REM_EXTENSION);
		}

		public static String QuoteFileName(String FileName)
		{
			return Path.ChangeExtension(FileName, SLConstants.Constants.QUOTE_EXTENSION);
		}

		public static String OrderFileName(String FileName)
		{
			return Path.ChangeExtension(FileName, SLConstants.Constants.PURCHASE_ORDER_EXTENSION);
		}

		public static String DeliveryNoteFileName(String FileName)
		{
			return Path.ChangeExtension(FileName, SLConstants.Constants.DELIVERY_NOTE_EXTENSION);
		}

		public static String ReceiptFileName(String FileName)
		{
			return Path.ChangeExtension(FileName, SLConstants.Constants.RECEIPT_EXTENSION);
		}

		public static String StatementFileName(String FileName)
		{
			return Path.ChangeExtension(FileName, SLConstants.Constants.STATEMENT_EXTENSION);
		}

		public static String StatementRemFileName(String FileName)
		{
			return Path.ChangeExtension(FileName, SLConstants.Constants.STATEMENT_REM_EXTENSION);
		}

		/// <summary>
		/// Queries the folder once per extension with a "*." pattern. It then appends each result's
		/// paths, trimmed and lower-cased, in the SortedList's ascending DateTime key order, and
		/// skips a null result. The lower-casing lets TemplateFormNames compare stored paths
		/// against a lower-cased exclusion path.
		/// </summary>
		private void AddTemplateList(String Folder)
		{
			SortedList<DateTime, CFileInfo> InvoiceFiles = CFilesInCreationDateOrder.GetFilesInDirectory(Folder, "*." + SLConstants.Constants.INVOICE_EXTENSION);
			SortedList<DateTime, CFileInfo> InvoiceRemFiles = CFilesInCreationDateOrder.GetFilesInDirectory(Folder, "*." + SLConstants.Constants.INVOICE_REM_EXTENSION);
			SortedList<DateTime, CFileInfo> QuoteFiles = CFilesInCreationDateOrder.GetFilesInDirectory(Folder, "*." + SLConstants.Constants.QUOTE_EXTENSION);
			SortedList<DateTime, CFileInfo> OrderFiles = CFilesInCreationDateOrder.GetFilesInDirectory(Folder, "*." + SLConstants.Constants.PURCHASE_ORDER_EXTENSION);
			SortedList<DateTime, CFileInfo> CreditNoteFiles = CFilesInCreationDateOrder.GetFilesInDirectory(Folder, "*." + SLConstants.Constants.CREDIT_NOTE_EXTENSION);
			SortedList<DateTime, CFileInfo> DeliveryNoteFiles = CFilesInCreationDateOrder.GetFilesInDirectory(Folder, "*." + SLConstants.Constants.DELIVERY_NOTE_EXTENSION);
			SortedList<DateTime, CFileInfo> ReceiptFiles = CFilesInCreationDateOrder.GetFilesInDirectory(Folder, "*." + SLConstants.Constants.RECEIPT_EXTENSION);
			SortedList<DateTime, CFileInfo> StatementFiles = CFilesInCreationDateOrder.GetFilesInDirectory(Folder, "*." + SLConstants.Constants.STATEMENT_EXTENSION);
			SortedList<DateTime, CFileInfo> StatementRemFiles = CFilesInCreationDateOrder.GetFilesInDirectory(Folder, "*." + SLConstants.Constants.STATEMENT_REM_EXTENSION);
			if (InvoiceFiles != null) foreach (CFileInfo FI in InvoiceFiles.Values) { m_Templates.Add(FI.PathName.Trim().ToLower()); }
			if (InvoiceRemFiles != null) foreach (CFileInfo FI in InvoiceRemFiles.Values) { m_Templates.Add(FI.PathName.Trim().ToLower()); }
			if (QuoteFiles != null) foreach (CFileInfo FI in QuoteFiles.Values) { m_Templates.Add(FI.PathName.Trim().ToLower()); }
			if (OrderFiles != null) foreach (CFileInfo FI in OrderFiles.Values) { m_Templates.Add(FI.PathName.Trim().ToLower()); }
			if (CreditNoteFiles != null) foreach (CFileInfo FI in CreditNoteFiles.Values) { m_Templates.Add(FI.PathName.Trim().ToLower()); }
			if (DeliveryNoteFiles != null) foreach (CFileInfo FI in DeliveryNoteFiles.Values) { m_Templates.Add(FI.PathName.Trim().ToLower()); }
			if (ReceiptFiles != null) foreach (CFileInfo FI in ReceiptFiles.Values) { m_Templates.Add(FI.PathName.Trim().ToLower()); }
			if (StatementFiles != null) foreach (CFileInfo FI in StatementFiles.Values) { m_Templates.Add(FI.PathName.Trim().ToLower()); }
			if (StatementRemFiles != null) foreach (CFileInfo FI in StatementRemFiles.Values) { m_Templates.Add(FI.PathName.Trim().ToLower()); }
		}

		public void ReloadTemplateFiles(String Folder, string CustomFolder)
		{
			// Clearing first stops repeated reloads from piling up entries. Folder is scanned
			// before CustomFolder, so its paths come first.
			m_Templates.Clear();
			AddTemplateList(Folder);
			AddTemplateList(CustomFolder);
		}
		
		public static String FormName(String FileName)
		{
			return Path.GetFileNameWithoutExtension(FileName);
		}

		/// <summary>
		/// Appends a space and the remittance modifier constant only for the invoice or statement
		/// remittance extensions. Other files return the bare name without folder or extension.
		/// </summary>
		public static String FormNameWithRemittanceIfNeeded(String FileName)
		{
			String s = FormName(FileName);
			if (HasRemittance(FileName))
				s = s + " " + SLConstants.Constants.REMITTANCE_FORM_NAME_MODIFIER;
			return s;
		}

		/// <summary>
		/// Returns the form names of stored templates whose extension equals that of
		/// TemplateFileNameOfType, skipping the path equal to ExcludeFile lower-cased. Extensions
		/// are matched exactly, dot included, so remittance variants are not returned for the plain
		/// type. For example, type "x.abc" with stored "c:\t\a.abc" and "c:\t\b.abc", excluding
		/// "C:\T\A.ABC", gives ["b"].
		/// </summary>
		public List<string> TemplateFormNames(String TemplateFileNameOfType, String ExcludeFile)
		{
			List<String> Names = new List<string>();
			String s = Path.GetExtension(TemplateFileNameOfType).Trim().ToLower();
			String ExcludeFileLower = ExcludeFile.ToLower();
			foreach (String AFileName in m_Templates)
				if (!AFileName.Equals(ExcludeFileLower))
					if (Path.GetExtension(AFileName).Trim().ToLower().Equals(s))
					{
						String sFormName = FormName(AFileName);
						// A file whose name is only an extension, such as ".abc", yields an empty
						// form name and is left out.
						if (!sFormName.Equals(""))
							Names.Add(sFormName);
					}
			return Names;
		}
	}
}
