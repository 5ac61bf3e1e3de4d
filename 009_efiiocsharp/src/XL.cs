/*
 * Reads and writes rectangular cell ranges of .xlsx and .xlsm workbooks as matrix values by
 * editing the package parts and SpreadsheetML XML directly. When reading, the readExcel overloads
 * build a Descriptor and open the package read-only. EstablishWorksheetContext then finds the
 * workbook part and the requested sheet, and GetWorksheetContents turns each cell's text into a
 * double, a string or the fill value. When writing, writeExcelInner works on a .xNEW copy of the
 * target or of a built-in template, and SetWorksheetContents rebuilds the sheetData rows. The
 * sheet and the optional shared-string table are saved, then the copy is swapped in through a
 * .xOLD backup. Writes of more than 10000 cells, or writes that hit an IsolatedStorageException,
 * run through a fresh AppDomain, with the static write flags copied into it. One DocumentContext
 * per package holds the namespace manager, parts and shared-string maps that all helpers use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.IO.Packaging;
using System.Globalization;

using System.Resources;
using System.IO.IsolatedStorage;
using efiio_csharp.Properties;
using Mpl.Run;
using System.Text.RegularExpressions;
using System.Security.Permissions;
using System.Security;
using System.Security.Policy;

namespace efiio_csharp {
  /// <summary>
  /// Holds only static logic plus one instance method; an instance exists so that a write can be
  /// called on an object created inside another AppDomain.
  /// </summary>
  public class XL : ExcelSupport {

    /// <summary>
    /// Static fields exist once per AppDomain, so an instance built inside a child domain sets this
    /// field there. writeExcelInnerFromInstance does nothing while it is still null, and
    /// writeExcelInAppDomain reuses it as the child domain's name.
    /// </summary>
    public static string domain_name;

    public XL() {

      domain_name = AppDomain.CurrentDomain.FriendlyName;

    }

    /// <summary>
    /// Per-package state shared by every helper for one read or write. The workbook, sheet and
    /// string-table parts, the XML name table and the namespace manager are filled by
    /// EstablishWorksheetContext and LoadStringDocIfNeeded.
    /// </summary>
    public class DocumentContext {

      public XmlNamespaceManager nsManager;
      public PackagePart documentPart;
      public XmlDocument sheetDoc;
      public Uri documentUri;
      public Package xlPackage;

      public XmlNameTable nt;
      public XmlDocument stringDoc;
      public PackagePart stringPart;
      public XmlNode stringTableNode;
      /// <summary>
      /// Two-way shared-string map: the key is the zero-based position of the si entry in the sst
      /// table, the same index a cell with t="s" stores in its v element.
      /// </summary>
      public Dictionary<int, string> sharedStrings_IntToString = new Dictionary<int, string>();
      public Dictionary<string, int> sharedStrings_StringToInt = new Dictionary<string, int>();
      /// <summary>
      /// Taken from the sst count attribute; it stays 0 when the attribute is missing or not
      /// numeric.
      /// </summary>
      public int sharedStringInitialTotalCount;
      /// <summary>
      /// Incremented on every GetSharedStringId call, repeats included, so it counts string cells
      /// written rather than distinct strings.
      /// </summary>
      public int sharedStringRunningTotalCount;

      public PackagePart sheetPart;

      public DocumentContext(Package package) {
        xlPackage = package;
      }
    }

    // load the string document and setup all the string doc members
    public static void LoadStringDocIfNeeded(DocumentContext context) {
      // Only the first sharedStrings relationship is handled, and only while stringDoc is still
      // null, so every call after the first load does nothing.
      PackageRelationshipCollection stringRelationships = context.documentPart.GetRelationshipsByType(s_SharedStringsRelationshipType);

      foreach (PackageRelationship stringRelationship in stringRelationships) {
        if (context.stringDoc == null) {
          // The relationship target is relative to the workbook part, so it is resolved against
          // documentUri rather than the package root.
          Uri stringUri = PackUriHelper.ResolvePartUri(context.documentUri, stringRelationship.TargetUri);
          PackagePart stringPart = context.xlPackage.GetPart(stringUri);

          // Reusing the workbook's name table keeps atomized names consistent with nsManager,
          // which was built on the same table.
          context.stringDoc = new XmlDocument(context.nt);
          context.stringPart = stringPart;

          // Fresh maps make the indices start at 0 in si order. Because stringDoc is now set, an
          // early break below still marks the table as loaded.
          context.sharedStrings_IntToString = new Dictionary<int, string>();
          context.sharedStrings_StringToInt = new Dictionary<string, int>();
          if (stringPart == null) {
            break;
          }

          using (Stream stringStream = stringPart.GetStream()) {
            context.stringDoc.Load(stringStream);
          }
          context.stringTableNode = context.stringDoc.SelectSingleNode("//s:sst", context.nsManager);

          // Starting at -1 and pre-incrementing gives the first si index 0; three si nodes get 0,
          // 1 and 2. When two si texts are equal, IntToString keeps both while StringToInt keeps
          // the later index.
          int i = -1;
          for (XmlNode siNode = context.stringTableNode.FirstChild; siNode != null; siNode = siNode.NextSibling) {
            context.sharedStrings_IntToString[i += 1] = siNode.InnerText;
            context.sharedStrings_StringToInt[siNode.InnerText] = i;
          }

          // A missing or unparsable count attribute is swallowed on purpose, leaving the initial
          // count at its previous value.
          try {
            context.sharedStringInitialTotalCount = int.Parse(context.stringTableNode.Attributes["count"].Value);
          } catch (Exception) {
          }

          break; // we only need to load one if it's there
        }
      }
    }

    public static string GetSharedString(int n, DocumentContext context) {
      // An index not in the table throws KeyNotFoundException from the dictionary.
      return context.sharedStrings_IntToString[n];
    }
    /// <summary>
    /// Returns the existing index for a known string, or appends it at the end. With 3 strings
    /// loaded, a new "abc" gets 3 and a later request for "abc" also returns 3. The table must be
    /// loaded first, so new ids never collide with file entries.
    /// </summary>
    public static int GetSharedStringId(string s, DocumentContext context) {
      if (!s_UseSharedStrings) {
        AppException.Raise("GetSharedStringId called when s_UseSharedStrings is false.");
      }

      LoadStringDocIfNeeded(context);
      context.sharedStringRunningTotalCount += 1;

      if (context.sharedStrings_StringToInt.ContainsKey(s)) {
        return context.sharedStrings_StringToInt[s];
      }

      int stringCount = context.sharedStrings_IntToString.Count;
      context.sharedStrings_StringToInt[s] = stringCount;
      context.sharedStrings_IntToString[stringCount] = s;
      return stringCount;
    }

    /// <summary>
    /// Maps a cell's t attribute to its text. Cells of type b, n and str, or with no t, return the
    /// v text verbatim. Type s resolves the v index through the shared table. Type inlineStr
    /// returns the InnerText of the is element, which joins all rich-text runs. Any other type
    /// raises. A null cell or a missing value element returns null, which callers treat as empty.
    /// </summary>
    public static string cellNodeContent(XmlNode cellNode, ref DocumentContext context) {
      if (cellNode == null) {
        return null;
      }

      string cellType = string.Empty;
      XmlAttribute t = cellNode.Attributes["t"];
      if (t != null) {
        cellType = t.Value;
      }

      string cellVal = null;
      switch (cellType) {
        case "b":
        case "n":
        case "str":
        case "":
          XmlNode valueNode = cellNode.SelectSingleNode("w:v", context.nsManager);
          if (valueNode == null) {
            break;
          }

          cellVal = valueNode.InnerText;
          break;

        case "s":
          valueNode = cellNode.SelectSingleNode("w:v", context.nsManager);
          if (valueNode != null) {
            cellVal = valueNode.InnerText;
            LoadStringDocIfNeeded(context);
            // The v text of a shared-string cell is the table index; <v>2</v> yields the third si
            // entry.
            cellVal = GetSharedString(Convert.ToInt32(cellVal), context);
          }
          break;

        case "inlineStr":
          valueNode = cellNode.SelectSingleNode("w:is", context.nsManager);
          if (valueNode == null) {
            break;
          }
          cellVal = valueNode.InnerText;
          break;

        default:
          AppException.Raise(string.Format("Unsupported cellType = '{0}'", cellType));
          break;
      }

      return cellVal;
    }

    private static int rowNumber(XmlNode rowNode) {
      // Rows are identified by their r attribute, a one-based row number.
      return int.Parse(rowNode.Attributes["r"].Value);
    }

    /// <summary>
    /// Accepts a cell reference in A1 style first, then R1C1 style, using the named groups col and
    /// colnum of the two regexes; anything else raises.
    /// </summary>
    private static int columnNumber(XmlNode cellNode) {
      string cn = cellNode.Attributes["r"].Value;

      Match match;
      if ((match = s_A1ReferenceRegex.Match(cn)).Success) {
        return colToInt(match.Result("${col}"));
      }
      if ((match = s_R1C1ReferenceRegex.Match(cn)).Success) {
        return int.Parse(match.Result("${colnum}"));
      }

      AppException.Raise(string.Format("Node's cell ({0}) in bad format in: {1}", cn, cellNode));

      return 0;
    }

    /// <summary>
    /// A null name selects the first sheet element in document order. Otherwise the name must match
    /// exactly, including case, and null is returned when no sheet matches.
    /// </summary>
    public static XmlNode FindSheet(string sheetName, XmlDocument doc, DocumentContext context) {
      if (sheetName == null) {
        return doc.SelectNodes("//w:sheet", context.nsManager)[0];
      } else {
        foreach (XmlNode sheet in doc.SelectNodes("//w:sheet", context.nsManager)) {
          XmlAttribute nameAttr = sheet.Attributes["name"];
          if (nameAttr != null && nameAttr.Value == sheetName) {
            return sheet;
          }
        }
        return null;
      }
    }

    // this routine establishes the regions we need to read or write
    public static void SetDescriptorFromWorksheet(Descriptor desc, XmlDocument sheetDoc, DocumentContext context) {
      XmlNode dimensionNode = sheetDoc.SelectSingleNode("//w:dimension", context.nsManager);
      if (dimensionNode != null) {
        XmlAttribute refAttribute = dimensionNode.Attributes["ref"];
        if (refAttribute != null) {
          desc.Dimension = refAttribute.Value;
        }
      }
    }

    /// <summary>
    /// Builds a grid indexed [row - top, col - left] over the descriptor's range, assuming row and
    /// cell elements are sorted by their r numbers. Without padding it only collects existing
    /// cells, so absent cells stay null. With padding it inserts missing row and c elements into
    /// sheetDoc at their sorted positions, so every slot is filled and the sheet XML is changed.
    /// </summary>
    public static XmlNode[,] GetWorksheetNodes(bool doPadding, XmlDocument sheetDoc, DocumentContext context, Descriptor desc) {
      if (!desc.HasDimension) {
        SetDescriptorFromWorksheet(desc, sheetDoc, context);
      }

      // get the bounds that we have to return
      int top = desc.Top, bot = desc.Bottom, left = desc.Left, right = desc.Right;

      // compute the number of rows and columns needed, and create that matrix of nodes
      int rmax = bot - top + 1, cmax = right - left + 1;
      XmlNode[,] nodes = new XmlNode[rmax, cmax];

      // get a node to the sheet data
      XmlNode sn = sheetDoc.SelectSingleNode("//w:sheetData", context.nsManager);

      // bring a node pointer to the first row in the data.
      XmlNode rn = null;
      // rownum is the next row the range expects, and rnn is the actual r of the current row node
      // (-1 while there is none). The two differ wherever the sheet has gaps.
      int rownum = top;
      int rnn = -1;

      if (sn != null) {
        rn = sn.FirstChild;
      }

      if (rn != null) {
        rnn = rowNumber(rn);
      }

      // Skips rows above the range. With top=2 and rows r=1 and r=3 present, row 1 is passed over
      // and rn stops at row 3.
      while (rn != null && rnn < top) {
        rn = rn.NextSibling;
        if (rn != null) {
          rnn = rowNumber(rn);
        }
      }

      #region rows

      // Padding walks every row number to bot. Otherwise the loop ends when the existing rows run
      // out or pass bot.
      while (doPadding ? rownum <= bot : (rn != null && rnn <= bot)) {
        // Continuing the top=2 example: rownum 2 is less than rnn 3, so a new row 2 is inserted
        // before row 3 and processed in its place.
        if (doPadding && (rn == null || rownum < rnn)) {
          XmlNode nrn = MakeRowNode(rownum, sheetDoc);
          if (rn != null) {
            sn.InsertBefore(nrn, rn);
          } else {
            sn.AppendChild(nrn);
          }
          rn = nrn;
          rnn = rownum;
        }

        int colnum = left;
        int cnn = -1;
        XmlNode cn = rn.FirstChild;
        if (cn != null) {
          cnn = columnNumber(cn);
        }

        // Cells left of the range are skipped in the same way as rows above it.
        while (cn != null && cnn < left) {
          cn = cn.NextSibling;
          if (cn != null) {
            cnn = columnNumber(cn);
          }
        }

        #region columns

        while (doPadding ? colnum <= right : (cn != null && cnn <= right)) {
          // Fills a column gap, or the area past the last existing cell, with a new c element in
          // sorted position.
          if (doPadding && (cn == null || colnum < cnn)) {
            XmlNode ncn = MakeCellNode(rownum, colnum, sheetDoc);
            if (cn != null) {
              rn.InsertBefore(ncn, cn);
            } else {
              rn.AppendChild(ncn);
            }
            cn = ncn;
            cnn = colnum;
          }
          // Uses the actual row and column numbers, not the counters, so cells missing in
          // non-padding mode leave their slots null.
          nodes[rnn - top, cnn - left] = cn;

          colnum++;

          cn = cn.NextSibling;
          if (cn != null) {
            cnn = columnNumber(cn);
          }
        }

        #endregion

        rownum++;

        rn = rn.NextSibling;
        if (rn != null) {
          rnn = rowNumber(rn);
        }
      }

      #endregion

      return nodes;
    }

    /// <summary>
    /// Creates a row element in the main SpreadsheetML namespace carrying only its r number.
    /// </summary>
    private static XmlNode MakeRowNode(int row, XmlDocument sheetDoc) {
      XmlNode rn = sheetDoc.CreateElement("row", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
      XmlAttribute rAttr = sheetDoc.CreateAttribute("r");
      rAttr.Value = row.ToString();
      rn.Attributes.Append(rAttr);
      return rn;
    }

    /// <summary>
    /// New cells get an A1 reference and an empty v child. Their InnerText is therefore empty,
    /// which SetWorksheetContents uses to leave untouched new cells out of the saved sheet.
    /// </summary>
    private static XmlNode MakeCellNode(int row, int col, XmlDocument sheetDoc) {
      XmlNode cn = sheetDoc.CreateElement("c", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
      XmlAttribute rAttr = sheetDoc.CreateAttribute("r");
      cn.Attributes.Append(rAttr);
      rAttr.Value = Descriptor.MakeA1Reference(row, col);

      XmlNode vn = sheetDoc.CreateElement("v", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
      cn.AppendChild(vn);
      vn.InnerText = "";

      return cn;
    }

    /// <summary>
    /// Follows the first package-level officeDocument relationship to the workbook part and loads
    /// it. It then builds a namespace manager and looks up the sheet. The sheet's r:id relationship
    /// leads to the worksheet part, which is loaded into sheetDoc and also kept in context.
    /// </summary>
    public static void EstablishWorksheetContext(Descriptor desc, Package xlPackage, out XmlDocument sheetDoc, out DocumentContext context) {
      context = new DocumentContext(xlPackage);

      PackageRelationshipCollection docs = xlPackage.GetRelationshipsByType(s_DocumentRelationshipType);

      foreach (PackageRelationship rel in docs) {
        // Package-level relationship targets are resolved against the root "/".
        context.documentUri = PackUriHelper.ResolvePartUri(new Uri("/", UriKind.Relative), rel.TargetUri);
        context.documentPart = xlPackage.GetPart(context.documentUri);
        break;
      }

      if (context.documentPart == null) {
        AppException.Raise("Missing documentPart.");
      }

      XmlDocument docPart = new XmlDocument();
      using (Stream docStream = context.documentPart.GetStream()) {
        docPart.Load(docStream);
      }

      // The string document later reuses this name table, so one namespace manager serves both
      // documents.
      context.nt = docPart.NameTable;
      context.nsManager = new XmlNamespaceManager(context.nt);
      // The default, "w" and "s" prefixes all map to the main namespace, so XPath queries
      // elsewhere can use any of them.
      context.nsManager.AddNamespace("", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
      context.nsManager.AddNamespace("w", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
      context.nsManager.AddNamespace("s", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");

      XmlNode sheetNode = FindSheet(desc.SheetName, docPart, context);

      if (sheetNode == null) {
        AppException.Raise("Sheet does not exist.");
      }

      // The attribute is found by qualified name, so it matches only when the workbook uses the
      // prefix r for the relationships namespace.
      XmlAttribute idAttr = sheetNode.Attributes["r:id"];
      if (idAttr == null) {
        AppException.Raise("SheetNode has no id.");
      }

      string rId = idAttr.Value;

      PackageRelationship sheetPartRel = context.documentPart.GetRelationship(rId);
      // The sheet's relationship target is relative to the workbook part's URI.
      Uri sheetUri = PackUriHelper.ResolvePartUri(context.documentUri, sheetPartRel.TargetUri);
      context.sheetPart = xlPackage.GetPart(sheetUri);

      sheetDoc = new XmlDocument();
      context.sheetDoc = sheetDoc;
      using (Stream sheetStream = context.sheetPart.GetStream()) {
        sheetDoc.Load(sheetStream);
      }
    }

    public static Mcd.MatVal readExcel(string file, string descriptor, string cwd, object fill) {
      // Path.Combine returns file unchanged when it is already rooted, so cwd only applies to
      // relative names.
      string fileName = Path.Combine(cwd, file);
      return readExcel(fileName, descriptor, fill);
    }

    public static Mcd.MatVal readExcel(string fileName, string descriptor, object fill) {
      Descriptor desc = new Descriptor(descriptor, fill);

      // The package is opened read-only with read sharing and closed after the MatVal is fully
      // built, so the result no longer depends on the file.
      using (Package xlPackage = Package.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)) {
        return readExcel(xlPackage, desc);
      }
    }

    public static Mcd.MatVal readExcel(Package xlPackage, string descriptor, object fill) {
      Descriptor desc = new Descriptor(descriptor, fill);
      return readExcel(xlPackage, desc);
    }

    public static Mcd.MatVal readExcel(string file, string cwd, int r, int c, int nr, int nc, object fill) {
      string fileName = Path.Combine(cwd, file);
      return readExcel(fileName, r, c, nr, nc, fill);
    }

    public static Mcd.MatVal readExcel(string fileName, int r, int c, int nr, int nc, object fill) {
      using (Package xlPackage = Package.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read)) {
        return readExcel(xlPackage, r, c, nr, nc, fill);
      }
    }

    public static Mcd.MatVal readExcel(Package xlPackage, int r, int c, int nr, int nc, object fill) {
      // r, c, nr and nc are passed straight to the Descriptor constructor, which derives the
      // range.
      Descriptor desc = new Descriptor(r, c, nr, nc, fill);
      return readExcel(xlPackage, desc);
    }

    /// <summary>
    /// Every read overload ends here: locate and load the sheet, then convert the node grid into a
    /// matrix.
    /// </summary>
    public static Mcd.MatVal readExcel(Package xlPackage, Descriptor desc) {
      XmlDocument sheetDoc;
      DocumentContext context;
      EstablishWorksheetContext(desc, xlPackage, out sheetDoc, out context);
      return GetWorksheetContents(sheetDoc, context, desc);
    }

    /// <summary>
    /// Static switches read by writeExcel and writeExcelInner; writeExcelInAppDomain copies the
    /// enabled, keep-old and shared-string flags into the child domain.
    /// </summary>
    public static bool WriteExcelCreateDirectories {
      get { return s_WriteExcelCreateDirectories; }
      set { s_WriteExcelCreateDirectories = value; }
    }

    public static bool WriteExcelOverwritesFiles {
      get { return s_WriteExcelOverwritesFiles; }
      set { s_WriteExcelOverwritesFiles = value; }
    }

    public static bool WriteExcelEnabled {
      get { return s_WriteExcelEnabled; }
      set { s_WriteExcelEnabled = value; }
    }

    public static bool WriteExcelKeepOld {
      get { return s_WriteExcelKeepOld; }
      set { s_WriteExcelKeepOld = value; }
    }

    /// <summary>
    /// When true, strings are written as shared-string references (t="s") and the sst part is
    /// rebuilt; otherwise they are written inline as inlineStr.
    /// </summary>
    public static bool s_UseSharedStrings = false;
    private static bool s_WriteExcelCreateDirectories = false;
    private static bool s_WriteExcelOverwritesFiles = false;
    private static bool s_WriteExcelEnabled = true;
    private static bool s_WriteExcelKeepOld = false;

    public static object writeExcel(string file, string descriptor, Mcd.MatVal V, string cwd) {
      return writeExcel(file, descriptor, V, cwd, s_WriteExcelCreateDirectories, s_WriteExcelOverwritesFiles);
    }

    public static bool UsesIsolatedStorage(Mcd.MatVal V) {
      // More than 10000 cells routes the write through a new AppDomain: 100x101 = 10100 does,
      // 100x100 = 10000 does not.
      return V.Rows * V.Cols > 10000;
    }

    /// <summary>
    /// Runs inside the child domain, whose static flags start at their defaults, so the caller's
    /// flag values arrive as arguments and are stored before writing. The create_directories and
    /// overwrite_files values are passed straight through.
    /// </summary>
    public void writeExcelInnerFromInstance(string file, string descriptor, Mcd.MatVal V, string cwd, bool create_directories, bool overwrite_files, bool enabled, bool keep_old, bool use_shared_strings) {

      if (domain_name == null) {
        return;
      }

      s_WriteExcelEnabled = enabled;
      s_WriteExcelKeepOld = keep_old;
      s_UseSharedStrings = use_shared_strings;
      writeExcelInner(file, descriptor, V, cwd, create_directories, overwrite_files);
    }

    public static object writeExcelInAppDomain(string file, string descriptor, Mcd.MatVal V, string cwd, bool create_directories, bool overwrite_files) {

      // The child domain uses the current base directory, so it can load this same assembly.
      AppDomainSetup domaininfo = new AppDomainSetup {
        ApplicationBase = AppDomain.CurrentDomain.BaseDirectory
      };

      // Get access to the active AppDomain evidence so we can adopt the identity to the object.
      // This lets us run this within SandBox. The creation of the domain must match the identity of the running domain.
      Evidence adevidence = new Evidence(AppDomain.CurrentDomain.Evidence);

      // Adds the executing assembly and the MyComputer zone to the evidence copied from the
      // current domain.
      adevidence.AddAssembly(Assembly.GetExecutingAssembly().FullName);
      adevidence.AddHost(new Zone(SecurityZone.MyComputer));

      string myname = domain_name == null ? "WriteExcelDomain" : domain_name;
      AppDomain newDomain = AppDomain.CreateDomain(myname, adevidence, domaininfo);

      // Creates an XL inside the new domain and returns a proxy to it; calls on objectInstance and
      // their arguments, including V, cross the domain boundary.
      XL objectInstance = (XL)newDomain.CreateInstanceAndUnwrap(typeof(XL).Assembly.FullName, typeof(XL).FullName);

      try {
        objectInstance.writeExcelInnerFromInstance(file, descriptor, V, cwd, create_directories, overwrite_files, s_WriteExcelEnabled, s_WriteExcelKeepOld, s_UseSharedStrings);
      } catch {
        throw;
      } finally {
        // The domain is unloaded whether the write succeeds or throws, so each write starts with
        // fresh domain state.
        AppDomain.Unload(newDomain);
      }

      return V;
    }

    /// <summary>
    /// Large matrices go straight to a separate domain. Smaller ones are tried in this domain and
    /// retried once in a new domain only on IsolatedStorageException.
    /// </summary>
    public static object writeExcel(string file, string descriptor, Mcd.MatVal V, string cwd, bool create_directories, bool overwrite_files) {

      if (UsesIsolatedStorage(V)) {
        return writeExcelInAppDomain(file, descriptor, V, cwd, create_directories, overwrite_files);
      }

      try {
        return writeExcelInner(file, descriptor, V, cwd, create_directories, overwrite_files);
      } catch (IsolatedStorageException) {
        // Try with a new app domain to see if a fresh quota will resolve the issue.
        return writeExcelInAppDomain(file, descriptor, V, cwd, create_directories, overwrite_files);
      }
    }

    /// <summary>
    /// Writes V into a sheet through a temporary copy: for "data/out.xlsx" the work happens in
    /// "data/out.xNEW", and the previous file may be kept as "data/out.xOLD". The target is
    /// replaced only after the package has been fully saved and closed.
    /// </summary>
    public static object writeExcelInner(string file, string descriptor, Mcd.MatVal V, string cwd, bool create_directories, bool overwrite_files) {
      if (file == null || file == string.Empty) {
        AppException.Raise("File to WRITEEXCEL may not be null.");
      }

      if (!s_WriteExcelEnabled) {
        AppException.Raise("The function WRITEEXCEL is not yet supported.");
      }

      // The target range comes from the descriptor text together with V's row and column counts.
      Descriptor desc = new Descriptor(descriptor, V.Rows, V.Cols);

      string fileName = Path.Combine(cwd, file);
      string folderPath = Path.GetDirectoryName(fileName);
      if (create_directories && !Directory.Exists(folderPath)) {
        Directory.CreateDirectory(folderPath);
      }

      string root = Path.GetFileNameWithoutExtension(fileName);
      string ext = Path.GetExtension(fileName);
      // Only the two package-based extensions are accepted, because the write edits the zip
      // package directly.
      if (ext != ".xlsx" && ext != ".xlsm") {
        AppException.Raise(string.Format("File type \"{0}\" is not supported in WRITEEXCEL: {1}", ext, file));
      }

      string fileNameNEW = Path.Combine(folderPath, string.Format("{0}.xNEW", root));
      string fileNameOLD = Path.Combine(folderPath, string.Format("{0}.xOLD", root));

      //create a new file in write mode
      if (overwrite_files || !File.Exists(fileName)) {
        using (FileStream fs = new FileStream(fileNameNEW, FileMode.Create)) {
          BinaryWriter w = new BinaryWriter(fs);
          w.Write(ext == ".xlsx" ? Resources.template : Resources.template1);
        }
      } else {
        File.Copy(fileName, fileNameNEW, true);
      }

      // Set only after every part is saved and the package is closed; the finally block uses it to
      // choose between committing and cleaning up.
      bool commitNewFile = false;
      try {
        using (Package xlPackage = Package.Open(fileNameNEW, FileMode.Open, FileAccess.ReadWrite)) {
          XmlDocument sheetDoc;
          DocumentContext context;
          EstablishWorksheetContext(desc, xlPackage, out sheetDoc, out context);

          //fill the data
          SetWorksheetContents(V, sheetDoc, context, desc);

          XmlWriterSettings settings = new XmlWriterSettings();
          settings.Indent = false;

          // FileMode.Create truncates the part stream, so the old sheet XML is replaced rather
          // than partly overwritten.
          using (Stream wrtstrm = context.sheetPart.GetStream(FileMode.Create, FileAccess.Write)) {
            using (XmlWriter wrtr = XmlWriter.Create(wrtstrm, settings)) {
              sheetDoc.Save(wrtr);

              wrtr.Flush();
              wrtr.Close();
            }
          }

          // Runs after the sheet is saved; it does nothing unless shared strings are enabled.
          updateStringTable(context);

          // Closing here flushes the package to the .xNEW file before the finally block moves it.
          xlPackage.Close();
          commitNewFile = true;

          return V;
        }
      } finally {
        if (commitNewFile) {
          // The existing target is renamed to .xOLD, replacing any older backup, then the .xNEW
          // file takes its name. The backup is deleted unless keep-old is set. When an exception
          // stops the write, only .xNEW is removed and the target is untouched.
          bool targetExisted = File.Exists(fileName);

          if (targetExisted) {
            if (File.Exists(fileNameOLD)) {
              File.Delete(fileNameOLD);
            }
            File.Move(fileName, fileNameOLD);
          }

          File.Move(fileNameNEW, fileName);

          if (targetExisted && !s_WriteExcelKeepOld) {
            File.Delete(fileNameOLD);
          }
        } else if (File.Exists(fileNameNEW)) {
          File.Delete(fileNameNEW);
        }
      }
    }

    /// <summary>
    /// Rewrites the sst part from the in-memory table in the key order of
    /// sharedStrings_IntToString. Each entry becomes a plain si/t pair, so rich-text runs in the
    /// original entries end up as plain text.
    /// </summary>
    public static void updateStringTable(DocumentContext context) {
      if (s_UseSharedStrings) {
        LoadStringDocIfNeeded(context);
        if (context.stringPart == null) {
          AppException.Raise("Missing shared string table.");
        }

        // clear out the old child nodes of the sst node
        context.stringTableNode.RemoveAll();

        // set the unique attribute
        XmlAttribute countAttr = context.stringDoc.CreateAttribute("uniqueCount");
        int count = context.sharedStrings_IntToString.Count;
        countAttr.Value = count.ToString();
        context.stringTableNode.Attributes.Append(countAttr);

        // write out the string document based on the new string table
        foreach (int k in context.sharedStrings_IntToString.Keys) {
          XmlElement stringNode = context.stringDoc.CreateElement("si", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
          context.stringTableNode.AppendChild(stringNode);

          XmlElement tNode = context.stringDoc.CreateElement("t", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
          stringNode.AppendChild(tNode);
          tNode.InnerText = GetSharedString(k, context);
        }

        // FileMode.Create truncates the part, so the saved document replaces the previous table
        // entirely.
        using (Stream sio = context.stringPart.GetStream(FileMode.Create, FileAccess.Write)) {
          context.stringDoc.Save(sio);
        }
      }
    }

    /// <summary>
    /// Reads the range without padding, so the sheet XML is unchanged. Each cell text that parses
    /// as an invariant-culture float becomes a double, any other text stays a string, and empty or
    /// missing cells get the descriptor's fill. Boolean cells stored as "1" or "0", and a shared
    /// string "12", therefore come back as numbers.
    /// </summary>
    public static Mcd.MatVal GetWorksheetContents(XmlDocument sheetDoc, DocumentContext context, Descriptor desc) {
      XmlNode[,] nodes = GetWorksheetNodes(false, sheetDoc, context, desc);

      int top = desc.Top, bot = desc.Bottom, left = desc.Left, right = desc.Right;
      object fill = desc.Fill;

      int rmax = bot - top + 1, cmax = right - left + 1;
      Mcd.MatVal V = new Mcd.MatVal(rmax, cmax);

      for (int i = 0; i < rmax; i++) {
        for (int j = 0; j < cmax; j++) {
          XmlNode cellNode = nodes[i, j];
          string cellValueText = cellNodeContent(cellNode, ref context);
          if (cellValueText != null) {
            double r;
            if (double.TryParse(cellValueText, NumberStyles.Float, CultureInfo.InvariantCulture, out r)) {
              V.set___nd4735e3a265e16eee03f5971(i, j, r);
            } else {
              V.set___nd4735e3a265e16eee03f5971(i, j, cellValueText);
            }
          } else {
            V.set___nd4735e3a265e16eee03f5971(i, j, fill);
          }
        }
      }

      return V;
    }

    public static void SetWorksheetContents(Mcd.MatVal V, XmlDocument sheetDoc, DocumentContext context, Descriptor targetDesc) {
      // Starts from an empty descriptor; GetWorksheetNodes fills its range from the sheet's
      // dimension element when it reports no dimension. Padding then adds any missing row and cell
      // elements to sheetDoc.
      Descriptor sourceDesc = new Descriptor(string.Empty);
      XmlNode[,] orig = GetWorksheetNodes(true, sheetDoc, context, sourceDesc);

      // The rebuilt grid always starts at A1 and covers both the existing used range and the
      // target range.
      int rows = Math.Max(sourceDesc.Bottom, targetDesc.Bottom);
      int cols = Math.Max(sourceDesc.Right, targetDesc.Right);
      XmlNode[,] nn = new XmlNode[rows, cols];

      for (int row0 = 0; row0 < rows; row0++) {
        int row = row0 + 1;
        for (int col0 = 0; col0 < cols; col0++) {
          int col = col0 + 1;
          if (sourceDesc.Top <= row && row <= sourceDesc.Bottom && sourceDesc.Left <= col && col <= sourceDesc.Right) {
            // Cells inside the existing range are cloned; the originals are discarded when their
            // rows are cleared below, and the clones are appended in their place.
            XmlNode cellNode = orig[row - sourceDesc.Top, col - sourceDesc.Left].Clone();
            nn[row0, col0] = cellNode;
          } else {
            nn[row0, col0] = MakeCellNode(row, col, sheetDoc);
          }
        }
      }

      for (int r0 = 0; r0 < V.Rows; r0++) {
        for (int c0 = 0; c0 < V.Cols; c0++) {
          object elem = V.get___nd4735e3a265e16eee03f5971(r0, c0);
          // Converts V's zero-based positions to grid indices. For a 2x2 V written at B3 (Top=3,
          // Left=2), V[0,0] goes to nn[2,1], which is row 3, column 2.
          int r = targetDesc.Top + r0 - 1, c = targetDesc.Left + c0 - 1;
          XmlNode cellNode = nn[r, c];
          setXmlNodeValue(cellNode, elem, context);
        }
      }

      XmlNode sheetData = sheetDoc.SelectSingleNode("//w:sheetData", context.nsManager);
      XmlNode childRowNode = sheetData.FirstChild;

      // Walks rows 1 to rows in order, creating rows that are missing and checking that existing
      // rows follow each other. A row number below the expected one means the rows are out of
      // order, and the write raises.
      for (int rr = 1; rr <= rows; rr++) {
        if (childRowNode == null) {
          XmlNode node = MakeRowNode(rr, sheetDoc);
          sheetData.AppendChild(node);
          childRowNode = node;
        } else {
          int rsn = rowNumber(childRowNode);
          if (rr < rsn) {
            XmlNode crn = MakeRowNode(rr, sheetDoc);
            sheetData.InsertBefore(crn, childRowNode);
            childRowNode = crn;
          } else if (rr != rsn) {
            AppException.Raise(string.Format("Target sheet is in inconsistent format. Trying to insert row {0} before {1}.", rr, rsn));
          }
        }

        // We will remove all existing cells, and put the new cell nodes back.
        if (childRowNode.LastChild != null) {
          XmlAttributeCollection attributes = childRowNode.Attributes;
          int count = attributes.Count;
          XmlAttribute[] attrs = new XmlAttribute[count];
          attributes.CopyTo(attrs, 0);
          childRowNode.RemoveAll();
          foreach (XmlAttribute attr in attrs) {
            childRowNode.Attributes.Append(attr);
          }
        }

        for (int cc = 0; cc < cols; cc++) {
          XmlNode cnn = nn[rr - 1, cc];
          // Cells whose InnerText is empty are left out, including new unwritten cells and
          // style-only cells without a value or formula.
          if (cnn.InnerText != "") {
            childRowNode.AppendChild(cnn);
          }
        }

        XmlAttribute spanAttr = childRowNode.Attributes["spans"];
        if (spanAttr == null) {
          spanAttr = sheetDoc.CreateAttribute("spans");
          childRowNode.Attributes.Append(spanAttr);
        }
        // spans is reset to cover columns 1 to cols for every row.
        spanAttr.Value = string.Format("1:{0}", cols);

        if (childRowNode != null) { // get around a Visual Studio green-squiggling
          childRowNode = childRowNode.NextSibling;
        }
      }

      // update dimensions
      XmlNode dimNode = sheetDoc.SelectSingleNode("//w:dimension", context.nsManager);
      // The dimension ref is reset to the full rebuilt grid from A1 to row rows, column cols.
      XmlAttribute refAttr = dimNode.Attributes["ref"];
      refAttr.Value = Descriptor.MakeA1Dimension(1, 1, rows, cols);
    }

    public static void setTypedCellContents(Descriptor desc, string cellType, string cellValue) {
      AppException.Raise("Not yet implemented.");
    }

    public static void setCellContents(Descriptor desc, string text) {
      if (text == null) {
        setCellContents(desc, "");
        return;
      }

      // An inline string is another method for storing strings, but rather than storing your strings 
      // in a single part shared across your workbook (the Shared String Table Part), the strings are 
      // stored inline within the worksheet to which they belong. This method does not provide the space 
      // savings as compared to the Shared String Table Part as a string has to be stored each place it 
      // appears in the workbook rather than a single common location. This can provide an advantage in 
      // terms of the complexity of reading the strings in from multiple parts. 
      setTypedCellContents(desc, "inlineStr", text);
    }

    public static void setCellContents(Descriptor desc, double cellValue) {
      if (double.IsNaN(cellValue)) {
        setCellContents(desc, "");
        return;
      }

      int vali = (int)Math.Truncate(cellValue);
      if ((cellValue - vali) == 0) {
        setTypedCellContents(desc, "n", vali.ToString());

      } else {
        setTypedCellContents(desc, "n", cellValue.ToString());
      }
    }

    /// <summary>
    /// Replaces a cell's content with a single typed value. Numeric or untyped "NaN" text becomes
    /// an empty untyped cell. All children are removed, formulas included, so a written value
    /// replaces any formula.
    /// </summary>
    public static void SetTypedXmlNodeValue(XmlNode cellNode, string type, string text, DocumentContext context) {
      if (cellNode == null) {
        AppException.Raise("Setting typed node null?");
      }

      if (type == "n" || type == "") {
        if (text == "NaN") {
          SetTypedXmlNodeValue(cellNode, "", "", context);
          return;
        }
      }

      while (cellNode.LastChild != null) {
        cellNode.RemoveChild(cellNode.LastChild);
      }

      XmlAttribute tAttr = cellNode.Attributes["t"];

      // Numeric and untyped cells carry no t attribute; any other type sets t to the given type.
      if (type == "" || type == "n") {
        if (tAttr != null) {
          cellNode.Attributes.Remove(tAttr);
        }
      } else {
        if (tAttr == null) {
          tAttr = context.sheetDoc.CreateAttribute("t");
          cellNode.Attributes.Append(tAttr);
          tAttr.Value = type;
        }
        tAttr.Value = type;
      }

      // Inline strings need an is/t pair; every other type stores its text in a v element, so
      // shared strings store the index there (type "s" with "4" gives <v>4</v>).
      switch (type) {
        case "inlineStr":
          XmlElement isNode = context.sheetDoc.CreateElement("is", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
          cellNode.AppendChild(isNode);

          XmlElement tNode = context.sheetDoc.CreateElement("t", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
          isNode.AppendChild(tNode);
          tNode.InnerText = text;
          break;

        default:
          XmlElement vNode = context.sheetDoc.CreateElement("v", "http://schemas.openxmlformats.org/spreadsheetml/2006/main");
          vNode.InnerText = text;
          cellNode.AppendChild(vNode);
          break;
      }
    }

    /// <summary>
    /// Strings become shared-string references or inline strings depending on s_UseSharedStrings. A
    /// NumVal with nonzero IsReal is written in round-trip "R" format with the invariant culture,
    /// so 0.1 is saved as "0.1" and a read parses it back to the same double. NaN clears the cell.
    /// Any other value raises.
    /// </summary>
    public static void setXmlNodeValue(XmlNode cellNode, object val, DocumentContext context) {
      if (val is string) {
        string s0 = val as string;
        if (s_UseSharedStrings) {
          string s = GetSharedStringId(s0, context).ToString();
          SetTypedXmlNodeValue(cellNode, "s", s, context);
        } else {
          SetTypedXmlNodeValue(cellNode, "inlineStr", s0, context);
        }
      } else if (val is Mcd.NumVal) {
        Mcd.NumVal rv = val as Mcd.NumVal;
        if (rv.IsReal != 0) {
          double d = rv.Real;
          if (Double.IsNaN(d)) {
            SetTypedXmlNodeValue(cellNode, "", "", context);
          } else {
            SetTypedXmlNodeValue(cellNode, "n", d.ToString("R", NumberFormatInfo.InvariantInfo), context);
          }
        } else {
          AppException.Raise("Cell value must be string or dimensionless real.");
        }
      } else {
        AppException.Raise("Cell value must be string or dimensionless real.");
      }

    }
  }
}
