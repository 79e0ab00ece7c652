using System.Collections.Generic;
using System.Xml;

namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>
	/// Saves the information that should be put into Utils.XmlToPdf.
	/// </summary>
public class XmlToPdfInfo
    {
      	/// <summary>
		/// This holds the file with the filled out values in xml form.
		/// </summary>
		public string Xml {get; set;} 
		/// <summary>
		/// The path to the xsl (eXtensible Stylesheet Language) file that is used to render the xml file with.
		/// </summary>
		public string XslPath {get; set;}
		/// <summary>
		/// Holds the arguments given to the xslt-processor
		/// </summary>
		public System.Collections.SortedList Arguments {get; set;}
		/// <summary>
		/// Holds the vg specific resource resolver (the path to  [URIResolver] is yet to be found)
		/// </summary>
		public Brirelio.Elm.Viewgen.Shared.XmlResourceResolver Resolver {get; set;}
		/// <summary>
		/// Holds information that is needed when using the scripping component. This field
		/// is most likely not of interest in a normal context
		/// </summary>
		public System.Collections.SortedList IncludedDocsList {get; set;}
		/// <summary>
		/// This field hold the path for the temporary directory
		/// </summary>
		public string TempDir {get; set;}
    }
}
