/*
 * Redirects schema and DTD references to embedded resources stored under a folder prefix in the
 * assembly of the given type. ResolveUri reduces known external references to fixed file names and
 * prefixes them with the folder. GetManifestResourceStream then loads such names relative to the
 * namespace of that type.
 */
using System;
using System.IO;
using System.Reflection;

namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>
	/// Handles the special transformation details required to resolve and resource
	/// for a schema reference
	/// </summary>
	public class XmlSchemaResolver : XmlResourceResolver
	{
		private readonly string folder;
		private readonly Assembly mAssembly;
		private readonly Type mType;
		public XmlSchemaResolver(Type type, string folder) : base(type)
		{
			mAssembly = type.Assembly;
			mType = type;
			this.folder = folder;
		}

		public override Uri ResolveUri(Uri baseUri, string relativeUri)
		{
			if (baseUri == null)
			{
				baseUri = new Uri(mAssembly.Location);
			}

			//Process DTD entities requested by the documents
			if (relativeUri.Contains("XMLSchema"))
			{
				relativeUri = "XMLSchema.dtd";
			}

			if (relativeUri.EndsWith("xmldsig-core-schema.xsd"))
			{
				relativeUri = "xmldsig-core-schema.xsd";
			}
			if (relativeUri.Contains("wssecurity-utility"))
			{
				relativeUri = "oasis-200401-wss-wssecurity-utility-1.0.xsd";
			}

			if (relativeUri.Contains("xml.xsd"))
			{
				relativeUri = "xml.xsd";
			}

			return base.ResolveUri(null, folder + "." + relativeUri);

		}

		public override Stream GetManifestResourceStream(string name)
		{
			return mAssembly.GetManifestResourceStream(mType, name);
		}

	}
}
