// Stand-in for the JAXP transformation API (javax.xml.transform, .stream, .sax) of IKVM's Java
// runtime: stylesheets run with System.Xml.Xsl.XslCompiledTransform; a result that is FOP's
// handler gets the transformed document as an FO file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace javax.xml.transform
{
	public interface Source
	{
	}

	public interface Result
	{
	}

	public interface URIResolver
	{
		Source resolve(string href, string @base);
	}

	public class TransformerFactory
	{
		private URIResolver resolver;

		public static TransformerFactory newInstance()
		{
			return new TransformerFactory();
		}

		public void setURIResolver(URIResolver resolver)
		{
			this.resolver = resolver;
		}

		/// <summary>
		/// Compiles the stylesheet; xsl:import, xsl:include and document() go through the
		/// URIResolver when one is set.
		/// </summary>
		public Transformer newTransformer(Source source)
		{
			var xslt = new XslCompiledTransform();
			XmlResolver xmlResolver = resolver != null ? new ResolverBridge(resolver) : new XmlUrlResolver();
			using (XmlReader reader = ((stream.StreamSource)source).open(new XmlReaderSettings()))
			{
				xslt.Load(reader, new XsltSettings(true, false), xmlResolver);
			}
			return new Transformer(xslt, xmlResolver);
		}

		/// <summary>
		/// The identity transformer: copies its source unchanged.
		/// </summary>
		public Transformer newTransformer()
		{
			return new Transformer(null, new XmlUrlResolver());
		}
	}

	public class Transformer
	{
		private readonly XslCompiledTransform xslt;
		private readonly XmlResolver resolver;
		private readonly XsltArgumentList parameters = new XsltArgumentList();

		internal Transformer(XslCompiledTransform xslt, XmlResolver resolver)
		{
			this.xslt = xslt;
			this.resolver = resolver;
		}

		public void setParameter(string name, object value)
		{
			parameters.RemoveParam(name, "");
			parameters.AddParam(name, "", value as string ?? Convert.ToString(value, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Writes the result document to a temporary file and hands it to the result's FOP
		/// handler, which renders it into the FOP's output stream.
		/// </summary>
		public void transform(Source xmlSource, Result outputTarget)
		{
			var handler = (org.apache.fop.apps.Fop.FoHandler)((sax.SAXResult)outputTarget).getHandler();
			var source = (stream.StreamSource)xmlSource;
			// An FO file passed through unchanged is rendered in place, so that its relative
			// references resolve against its own folder, as FOP's base URL does.
			if (xslt == null && source.file != null)
			{
				handler.render(source.file.getAbsoluteFile().getPath());
				return;
			}
			string foFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".fo");
			try
			{
				using (XmlReader input = source.open(new XmlReaderSettings()))
				{
					if (xslt == null)
					{
						using (XmlWriter output = XmlWriter.Create(foFile))
							output.WriteNode(input, true);
					}
					else
					{
						using (XmlWriter output = XmlWriter.Create(foFile, xslt.OutputSettings))
							xslt.Transform(input, parameters, output, resolver);
					}
				}
				handler.render(foFile);
			}
			finally
			{
				File.Delete(foFile);
			}
		}
	}

	/// <summary>
	/// Lets System.Xml.Xsl load imported and document() files through a URIResolver: resolve is
	/// called with the href as the stylesheet writes it and the base of the calling file.
	/// </summary>
	internal class ResolverBridge : XmlUrlResolver
	{
		private readonly URIResolver resolver;
		private readonly Dictionary<Uri, string[]> hrefs = new Dictionary<Uri, string[]>();

		internal ResolverBridge(URIResolver resolver)
		{
			this.resolver = resolver;
		}

		public override Uri ResolveUri(Uri baseUri, string relativeUri)
		{
			Uri uri = base.ResolveUri(baseUri, relativeUri);
			hrefs[uri] = new[] { relativeUri, baseUri == null ? null : baseUri.ToString() };
			return uri;
		}

		public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
		{
			string[] href;
			if (!hrefs.TryGetValue(absoluteUri, out href))
				return base.GetEntity(absoluteUri, role, ofObjectToReturn);
			var source = (stream.StreamSource)resolver.resolve(href[0], href[1]);
			if (source == null)
				return base.GetEntity(absoluteUri, role, ofObjectToReturn);
			source.setSystemId(absoluteUri.ToString());
			return source.open(new XmlReaderSettings { XmlResolver = this });
		}
	}
}

namespace javax.xml.transform.stream
{
	public class StreamSource : Source
	{
		internal readonly java.io.File file;
		private readonly java.io.InputStream inputStream;
		private readonly java.io.Reader reader;
		private string systemId;

		public StreamSource(java.io.File f)
		{
			file = f;
			systemId = new Uri(Path.GetFullPath(f.getPath())).ToString();
		}

		public StreamSource(java.io.InputStream inputStream)
		{
			this.inputStream = inputStream;
		}

		public StreamSource(java.io.Reader reader)
		{
			this.reader = reader;
		}

		internal void setSystemId(string systemId)
		{
			if (this.systemId == null)
				this.systemId = systemId;
		}

		internal XmlReader open(XmlReaderSettings settings)
		{
			settings.CloseInput = true;
			if (file != null)
				return XmlReader.Create(System.IO.File.OpenRead(file.getAbsoluteFile().getPath()), settings, systemId);
			if (inputStream != null)
				return XmlReader.Create(inputStream.stream, settings, systemId);
			return XmlReader.Create(reader.reader, settings, systemId);
		}
	}
}

namespace javax.xml.transform.sax
{
	public class SAXResult : Result
	{
		private readonly org.xml.sax.ContentHandler handler;

		public SAXResult(org.xml.sax.ContentHandler handler)
		{
			this.handler = handler;
		}

		internal org.xml.sax.ContentHandler getHandler()
		{
			return handler;
		}
	}
}
