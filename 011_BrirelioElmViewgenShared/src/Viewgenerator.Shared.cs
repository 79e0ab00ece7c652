/*
 * Validates XML documents against a fixed set of schemas loaded from embedded resources, and
 * declares the enums and plugin interface shared by the viewgen code. The static constructor fills
 * one shared schema set in stages: first the general infrastructure schemas, then three dated
 * groups of salary declaration schemas, compiling after each stage. ValidateDocument clears the
 * static log and error flag, checks that the root element's namespace belongs to a loaded schema,
 * and then streams the file through a validating reader. That reader's event handler appends to
 * the log, and any error turns the log into a thrown exception. The log and flag are static, so
 * one call's results last only until the next call clears them.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Xml;
using System.IO;
using System.Collections;
using System.Xml.Schema;
using System.Resources;

namespace Brirelio.Elm.Viewgen.Shared {
    public class XmlValidator
    {
        /// <summary>
        /// Filled once by the static constructor and then only read. It backs validation,
        /// SupportedNamespaces and SupportGlobalElements.
        /// </summary>
        private static readonly XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
        /// <summary>
        /// Per-call state. ValidateDocument resets both fields, and the event handler and validate
        /// write to them.
        /// </summary>
        private static bool hasValidationError = false;
        private static String validationLog = "";

        static XmlValidator() {
            String resourceName = "Schema";
            // The resolver is set on the schema set, so references that the added schemas make to
            // other schemas resolve through it, under this resource prefix.
            XmlResourceResolver xmlResourceResolver = new XmlSchemaResolver(typeof(XmlValidator), resourceName);
            xmlSchemaSet.XmlResolver = xmlResourceResolver;

            XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
            xmlReaderSettings.ValidationType = ValidationType.Schema;
            xmlReaderSettings.Schemas = xmlSchemaSet;            
            // DTD processing is allowed while these schema resources are read.
            xmlReaderSettings.ProhibitDtd = false;
            xmlReaderSettings.XmlResolver = xmlResourceResolver;
            
            // These reader settings validate with the same set as it grows, so each schema file is
            // read against the schemas already added.
            xmlSchemaSet.Add(XmlSchema.Read(XmlReader.Create(xmlResourceResolver.GetManifestResourceStream(resourceName + ".soap-envelope.xsd"), xmlReaderSettings), null));
            xmlSchemaSet.Add(XmlSchema.Read(XmlReader.Create(xmlResourceResolver.GetManifestResourceStream(resourceName + ".xmldsig-core-schema.xsd"), xmlReaderSettings), null));
            xmlSchemaSet.Add(XmlSchema.Read(XmlReader.Create(xmlResourceResolver.GetManifestResourceStream(resourceName + ".oasis-200401-wss-wssecurity-secext-1.0.xsd"), xmlReaderSettings), null));
            xmlSchemaSet.Add(XmlSchema.Read(XmlReader.Create(xmlResourceResolver.GetManifestResourceStream(resourceName + ".ws-addressing.xsd"), xmlReaderSettings), null));
            xmlSchemaSet.Add(XmlSchema.Read(XmlReader.Create(xmlResourceResolver.GetManifestResourceStream(resourceName + ".xenc-schema.xsd"), xmlReaderSettings), null));
            xmlSchemaSet.Add(XmlSchema.Read(XmlReader.Create(xmlResourceResolver.GetManifestResourceStream(resourceName + ".xml-exc-c14n.xsd"), xmlReaderSettings), null));

            xmlSchemaSet.Compile(); //Necessary

            // Each dated stage swaps the set's resolver before adding, so that stage's schemas
            // resolve their references under its own prefix. The prefixes match the dated members
            // of Version.
            resourceName = "Schema.sd20051002";
            xmlResourceResolver = new XmlSchemaResolver(typeof(XmlValidator), resourceName);
            xmlSchemaSet.XmlResolver = xmlResourceResolver;
            AddServiceTypesToSchema(resourceName, xmlResourceResolver);
            // The 2005 and 2013 stages also add SalaryDeclarationTxAB. The 2009 stage adds only
            // the two service-type schemas.
            xmlSchemaSet.Add(XmlSchema.Read(new XmlTextReader(xmlResourceResolver.GetManifestResourceStream(resourceName + ".SalaryDeclarationTxAB.xsd")), null));
            xmlSchemaSet.Compile(); //Necessary

            resourceName = "Schema.sd20090803";
            xmlResourceResolver = new XmlSchemaResolver(typeof(XmlValidator), resourceName);
            xmlSchemaSet.XmlResolver = xmlResourceResolver;
            AddServiceTypesToSchema(resourceName, xmlResourceResolver);
            try
            {
                xmlSchemaSet.Compile(); //Necessary
            }
            catch (Exception ex)
            {
                // The exception is rethrown after it is printed, so the static constructor fails.
                // Any later use of XmlValidator then throws TypeInitializationException.
                Console.WriteLine(ex.Message);
                throw;
            }

            resourceName = "Schema.sd20130514";
            xmlResourceResolver = new XmlSchemaResolver(typeof(XmlValidator), resourceName);
            xmlSchemaSet.XmlResolver = xmlResourceResolver;
            AddServiceTypesToSchema(resourceName, xmlResourceResolver);
            xmlSchemaSet.Add(XmlSchema.Read(new XmlTextReader(xmlResourceResolver.GetManifestResourceStream(resourceName + ".SalaryDeclarationTxAB.xsd")), null));
            try
            {
                xmlSchemaSet.Compile(); //Necessary
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Adds the two service-type schemas for one stage, for example the resource
        /// "Schema.sd20090803.SalaryDeclarationServiceTypes.xsd" for the prefix
        /// "Schema.sd20090803".
        /// </summary>
        private static void AddServiceTypesToSchema(String prefix, XmlResourceResolver resolver) {
            xmlSchemaSet.Add(XmlSchema.Read(new XmlTextReader(resolver.GetManifestResourceStream(prefix + ".SalaryDeclarationServiceTypes.xsd")), null));
            xmlSchemaSet.Add(XmlSchema.Read(new XmlTextReader(resolver.GetManifestResourceStream(prefix + ".SalaryDeclarationConsumerServiceTypes.xsd")), null));
        }

        /// <summary>
        /// Lists the target namespace of every loaded schema, sorted. A namespace appears once per
        /// schema, so namespaces split over several files repeat.
        /// </summary>
        public static String[] SupportedNamespaces() {
            ArrayList schemas = new ArrayList(xmlSchemaSet.Schemas());
            ArrayList result = new ArrayList();

            foreach (Object schemaObj in schemas) {                
                result.Add(((XmlSchema) schemaObj).TargetNamespace);
            }

            result.Sort();

            return (String[]) result.ToArray(typeof(String));
        }

        /// <summary>
        /// Each entry has the form "LocalName in NamespaceUri", and the list is sorted as plain
        /// strings.
        /// </summary>
        public static String[] SupportGlobalElements() {
            ArrayList result = new ArrayList();
            ICollection ic = xmlSchemaSet.GlobalElements.Names;
            foreach (XmlQualifiedName qn in ic) {
                result.Add(qn.Name + " in " + qn.Namespace);
            }
            result.Sort();
            return (String[]) result.ToArray(typeof(String));
        }

        //The following event handler will log all validation events.        
        private static void ValidationEventHandler(object sender, ValidationEventArgs validationEventArgs)
        {
            // Warnings are logged but leave the flag unset, so they never cause ValidateDocument
            // to throw. Only errors set hasValidationError.
            if (validationEventArgs.Severity == System.Xml.Schema.XmlSeverityType.Warning) {
                validationLog = validationLog + "WARNING: ";
                WriteValidationEvent(sender, validationEventArgs);
            } else if (validationEventArgs.Severity == System.Xml.Schema.XmlSeverityType.Error) {
                validationLog = validationLog + "ERROR: ";            
                hasValidationError = true;
                WriteValidationEvent(sender, validationEventArgs);
            }
        }

        private static void WriteValidationEvent(Object sender, ValidationEventArgs validationEventArgs) {
            // The sender carries position data only when it implements IXmlLineInfo. Otherwise the
            // entry has just the message.
            IXmlLineInfo xmlLineInfoSender = sender as IXmlLineInfo;
            if (xmlLineInfoSender != null) {
                validationLog = validationLog + "Line number: " + xmlLineInfoSender.LineNumber + ", Line position: " + xmlLineInfoSender.LinePosition + "\n";
            }

            validationLog = validationLog + validationEventArgs.Message + "\n";

            if (validationEventArgs.Exception.InnerException != null) {
                validationLog = validationLog + "InnerException:\n" + validationEventArgs.Exception.InnerException.Message + "\n";
            }
            validationLog = validationLog + "------------------------------------------------------------------------------------------------------------\n";
        }

        public static void ValidateDocument(ViewgenDocument xmlDocument) {
            ValidateDocument(xmlDocument, null);
        }

        /// <summary>
        /// Throws XmlSchemaValidationException in three cases: there is no root element, no loaded
        /// schema targets the root's namespace, or any error was logged. On success it returns
        /// normally.
        /// </summary>
        public static void ValidateDocument(ViewgenDocument xmlDocument, TextWriter logger) {
            hasValidationError = false;
            validationLog = "";

            if (xmlDocument.DocumentElement == null) {
                throw new XmlSchemaValidationException("Not an XML document");
            }

            String nameSpaceURI = xmlDocument.DocumentElement.NamespaceURI;

            // Check if schema is added:
            bool schemaFound = false;
            // Only the root namespace is checked. For example, a root in a namespace that no
            // schema targets is rejected before the file is opened.
            foreach (XmlSchema schema in xmlSchemaSet.Schemas()) {
                if (nameSpaceURI == schema.TargetNamespace) {
                    schemaFound = true;
                    break;
                }
            }

            if (schemaFound == false) {
				throw new XmlSchemaValidationException("Validation could not be performed: No schema found.");
            }

            // validate reopens the file by its name, so the content on disk is checked, not the
            // in-memory document.
            validate(xmlDocument);
            if (hasValidationError == true) {
                throw new XmlSchemaValidationException(validationLog);
            }
        }

        private static void validate(ViewgenDocument xmlDocument)
        {
            try {
                // Any exception, such as an unreadable file or malformed XML, is caught below and
                // logged as an error. ValidateDocument then reports it through the same exception
                // as schema errors.
                validationLog = validationLog + "Validating '" + xmlDocument.GetFilename() + "':\n\n";                
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.Schemas = xmlSchemaSet;
                readerSettings.ValidationType = ValidationType.Schema;
                // The handler is attached, so validation problems are reported as events and do
                // not throw from Read.
                readerSettings.ValidationEventHandler +=
                    new ValidationEventHandler(ValidationEventHandler);

                using (XmlReader reader = XmlReader.Create(xmlDocument.GetFilename(), readerSettings))
                {
                    // Parse the file.
                    while (reader.Read())
                    {
                    }
                }

                validationLog = validationLog + "************************************************************************************************************";

                // The full log is printed to the console whether or not errors occurred.
                System.Console.WriteLine(validationLog);
            }
            catch (Exception ex) {
                System.Console.WriteLine(ex);
                validationLog = validationLog + "ERROR: " + ex.Message + "\n";
                hasValidationError = true;
            }
        }

    }

    public enum Alignment {
		LEFT,
		RIGHT
	}

	/// <summary>
	/// Each member carries its text through StringValue. For example, ALL_DE carries "all-de".
	/// </summary>
	public enum CantonLanguageMapping
	{
		[StringValue("de")]
        DE,
        [StringValue("fr")]
        FR,
		[StringValue("all-de")]
		ALL_DE,
		[StringValue("all-fr")]
		ALL_FR,
		[StringValue("all-it")]
		ALL_IT,
		[StringValue("all-en")]
		ALL_EN
	}

	/// <summary>
	/// Plugins report a name, a version and usage text, and declare which schema Version they
	/// handle. Invoke receives the document, the remaining arguments, an output writer and an image
	/// format.
	/// </summary>
	public interface IPlugin {
		String GetName();
		String GetVersion();
		String GetUsageString();
		Version GetSupportedVersion();
		void Invoke(ViewgenDocument vd, String[] args, TextWriter writer, ImageFormat imageFormat);
	}

	public enum ImgFormat {
		BMP, EMF, EXIF, GIF, JPEG, PNG, TIFF, WMF 
	}

	public enum Language
	{
	    [StringValue("DE")]
	    DE,
		[StringValue("FR")]
		FR,
		[StringValue("IT")]
		IT
	}
	
	public enum LogLevel {
		/// <summary>
		/// The explicit values order the levels from OFF (0) through ERROR (2).
		/// </summary>
		[StringValue("OFF")]OFF = 0, 
		[StringValue("INFO")]INFO = 1, 
		[StringValue("ERROR")]ERROR = 2
	}

	public enum OutputFormat {
		PDF, XML, PNG, CONSOLE
	}

	public enum Version
	{
		/// <summary>
		/// Unknown is the first member, so it is the default value of an unset Version field.
		/// </summary>
		Unknown, NS20051002, NS20090803, NS20130514
	}

}
