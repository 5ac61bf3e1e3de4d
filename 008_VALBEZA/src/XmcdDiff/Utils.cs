/*
 * Holds the worksheet XML namespace strings and builds, on first use, one compiled schema set from
 * the .xsd files in the Schema folder beside the assembly, cached in a static field for later
 * callers.
 */
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Reflection;

namespace XmcdDiff
{
	class Utils
	{
		public static string XMLNS_WORKSHEET20 = "http://schemas.mathsoft.com/worksheet20";
		public static string XMLNS_MATH20 = "http://schemas.mathsoft.com/math20";
		public static string XMLNS_UNITS10 = "http://schemas.mathsoft.com/units10";
		public static string XMLNS_PROVENANCE10 = "http://schemas.mathsoft.com/provenance10";
		public static string XMLNS_XML = "http://www.w3.org/XML/1998/namespace";

		private static XmlSchemaSet _worksheetSchemas = null;
		public static Stream ReadAppRelativeFile(string path)
		{
			string appDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// Relative paths resolve against the assembly's folder, not the working directory; the
			// caller owns and must dispose the returned stream.
			return File.OpenRead(Path.Combine(appDir, path));
		}
		public static XmlSchemaSet WorksheetSchemas
		{
			get
			{
				if (_worksheetSchemas == null)
				{
					XmlReaderSettings settings = new XmlReaderSettings();
					settings.ProhibitDtd = false;
					settings.XmlResolver = null;
					settings.CloseInput = true;

					_worksheetSchemas = new XmlSchemaSet();
					using (XmlReader reader = XmlReader.Create(ReadAppRelativeFile(@"Schema\worksheet20.xsd"), settings)) _worksheetSchemas.Add(XMLNS_WORKSHEET20, reader);
					using (XmlReader reader = XmlReader.Create(ReadAppRelativeFile(@"Schema\math20.xsd"), settings)) _worksheetSchemas.Add(XMLNS_MATH20, reader);
					using (XmlReader reader = XmlReader.Create(ReadAppRelativeFile(@"Schema\units10.xsd"), settings)) _worksheetSchemas.Add(XMLNS_UNITS10, reader);
					using (XmlReader reader = XmlReader.Create(ReadAppRelativeFile(@"Schema\provenance10.xsd"), settings)) _worksheetSchemas.Add(XMLNS_PROVENANCE10, reader);
					using (XmlReader reader = XmlReader.Create(ReadAppRelativeFile(@"Schema\w3c-copyof-xml.xsd"), settings)) _worksheetSchemas.Add(XMLNS_XML, reader);

					// Compile validates the added schemas together so references between the
					// namespaces resolve; it runs once, on first access.
					_worksheetSchemas.Compile();
				}
				return _worksheetSchemas;
			}
		}
	}
}
