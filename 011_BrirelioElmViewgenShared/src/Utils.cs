/*
 * Collects static helpers for rendering XML to PDF, copying streams and files, loading XML, XSL
 * and FO files, checking write targets, testing paths and cleaning up temp files. XmlToPdf runs
 * the main path. It copies the embedded fop.xconf into a temp directory and rewrites its font path
 * so FOP can load it. It then runs the stylesheet with a VgUriResolver, streams the result into
 * FOP and deletes the temp config at the end. Temp files created here go under GetTempDirectory
 * unless the caller supplies its own TempDir.
 */
using java.io;
using java.util;

using javax.xml.transform;
using javax.xml.transform.stream;
using javax.xml.transform.sax;

using org.apache.avalon.framework.configuration;
using org.apache.fop.apps;
using org.xml.sax;

using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;

namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>
	/// Utilities 
	/// </summary>
	public class Utils {
		/// <summary>
		/// Renders xmlToPdfInfo.Xml through the stylesheet at XslPath into PDF on outputStream. The
		/// caller's stream is closed however this ends, because closing the buffering wrapper also
		/// closes the stream it wraps.
		/// </summary>
		public static void XmlToPdf(XmlToPdfInfo xmlToPdfInfo, OutputStream outputStream)
		{
		    FopFactory fopFactory = FopFactory.newInstance();
	        FOUserAgent foUserAgent = fopFactory.newFOUserAgent();
		    
		    // the next line it is really necessary, for big files the fop-processing is very slow
	        outputStream = new BufferedOutputStream(outputStream);
	        
	        // Stays null until the config copy exists, so the finally block deletes only a file
	        // that was created; File.Exists(null) is false, so a null here deletes nothing.
	        string tempXmlConfigFile = null;
		    try {
		        // config-change -> path of font               
	            string systemFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
		        // The fonts folder is taken as the sibling of the system folder, e.g.
		        // C:\Windows\System32 gives C:\Windows\Fonts; Mono has no system folder, there the
		        // machine's fonts are in /usr/share/fonts.
		        string baseConfigFontsPath = systemFolder.Length > 0 ? Path.Combine(System.IO.Directory.GetParent(systemFolder).FullName, "Fonts") : "/usr/share/fonts";
		        
		        // read configuration                
		        XmlResourceResolver fopResourceResolver = new XmlResourceResolver(typeof(Utils));
		        
                // A null or empty TempDir falls back to the per-user viewer temp directory.
                if(!string.IsNullOrEmpty(xmlToPdfInfo.TempDir)) {
                	tempXmlConfigFile = Utils.WriteStreamToTemporaryFile(fopResourceResolver.GetManifestResourceStream("fop.xconf"), xmlToPdfInfo.TempDir);
                } else {
                    tempXmlConfigFile = Utils.WriteStreamToTemporaryFile(fopResourceResolver.GetManifestResourceStream("fop.xconf"), Utils.GetTempDirectory());
                }
                
                ExtXmlDoc extXmlDoc = new ExtXmlDoc(tempXmlConfigFile);
                // The embedded config names a Windows font folder literally; replacing that text
                // points FOP at the folder computed above, e.g. /usr/share/fonts on Mono. The file
                // is then saved back because the configuration builder reads it from disk.
                extXmlDoc.InnerXml = extXmlDoc.InnerXml.Replace("C:/Windows/Fonts", baseConfigFontsPath);
                extXmlDoc.Save(tempXmlConfigFile);

                DefaultConfigurationBuilder confBuilder = new DefaultConfigurationBuilder();
                Configuration confOject = confBuilder.buildFromFile(tempXmlConfigFile);
                
                // init font for fop
		        fopFactory.setUserConfig(confOject);
		        Fop fop = fopFactory.newFop("application/pdf", foUserAgent, outputStream);

		        javax.xml.transform.TransformerFactory transFact = TransformerFactory.newInstance();
				// The resolver is set on the factory, so the includes and imports of the
				// stylesheet compiled below go through it.
				transFact.setURIResolver(new VgUriResolver(xmlToPdfInfo.Resolver, xmlToPdfInfo.IncludedDocsList));

				java.io.File xslFile = new java.io.File(xmlToPdfInfo.XslPath);
				StreamSource xslSource = new StreamSource(xslFile.getAbsoluteFile());
				Transformer xslTrans = transFact.newTransformer(xslSource);

				// Parameters are optional; each key is passed by its ToString text, and a value
				// the transformer rejects is printed to the console and skipped instead of
				// stopping the render.
				if (xmlToPdfInfo.Arguments != null) {
					IList arguments = xmlToPdfInfo.Arguments.GetKeyList();
					foreach (object key in arguments)
					{
						object value = xmlToPdfInfo.Arguments[key];
						try {
							xslTrans.setParameter(key.ToString(), value);
						} catch(System.Exception exception) {
							System.Console.WriteLine(exception.Message);
						}
					}
				}

				// The XML comes as a string, not a path; SAX events go straight into FOP's
				// handler, so no intermediate FO file is written.
				java.io.Reader stringReader = new java.io.StringReader(xmlToPdfInfo.Xml);
				{
					Source src = new StreamSource(stringReader);
					Result res = new SAXResult(fop.getDefaultHandler());
					xslTrans.transform(src, res);
				}


			} finally {
		        // Closing flushes the buffered PDF bytes into the caller's stream before the temp
		        // config is removed.
		        outputStream.close();	
		        Utils.TryToDeleteTempFile(tempXmlConfigFile);
		    }
		}

        // args 1: STREAM - stream to Read
        // ========================================
        public static byte[] ReadToEnd(Stream stream)
        {
            // The stream must be seekable. It is always read from position 0, and the original
            // position is restored afterwards, e.g. a 500-byte stream at position 100 returns all
            // 500 bytes and is left at 100.
            long originalPosition = stream.Position;
            stream.Position = 0;

            try
            {
            	MemoryStream readBuffer = new MemoryStream();
                
                byte[] buffer = new byte[4096];
                int read = 0;
                   
                // read ...                   
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    readBuffer.Write(buffer, 0, read);
                }
                return readBuffer.ToArray();
            }
            finally
            {
                stream.Position = originalPosition;
            }
        }
		
		/// <summary>
		/// Copies readStream into a new randomly named file in tempPath, which must already exist,
		/// and returns its absolute path. The source stream is closed here, so callers cannot reuse
		/// it.
		/// </summary>
		static public string WriteStreamToTemporaryFile(System.IO.Stream readStream, string tempPath)
		{		
		    // target file
		    string tempFilePath = Path.Combine(tempPath, Path.GetRandomFileName());
		    using(FileStream targetFile  = System.IO.File.OpenWrite(tempFilePath))
		    {
			    byte[] buffer = new byte[4096];
			    int bytesRead = 0;
			    while ((bytesRead = readStream.Read(buffer,0,buffer.Length)) > 0)
			    {
			        targetFile.Write(buffer,0,bytesRead);
			    }
				readStream.Close();
				targetFile.Close();
			}
			return Path.GetFullPath(tempFilePath);
		}

		/// <summary>
		/// set a xml-document in a xml-object
		/// </summary>
		/// <param name="xmlFile">path of the xml-file</param>
		/// <returns>xml-object</returns>
		public static XmlDocument GetXml(string xmlFile) {
			XmlDocument returnValue = new XmlDocument();
			returnValue.Load(xmlFile);
			return returnValue;
		}

		/// <summary>
		/// set the xsl-file in a xsl-object
		/// </summary>
		/// <param name="xslFile">path of the xsl-file</param>
		/// <returns>xsl-object</returns>
		public static System.Xml.Xsl.XslCompiledTransform GetXsl(string xslFile) {
			System.Xml.Xsl.XslCompiledTransform xslCompiledTransform = new System.Xml.Xsl.XslCompiledTransform();
			xslCompiledTransform.Load(xslFile);
			return xslCompiledTransform;
		}

		/// <summary>
		/// set the fo-file in a string
		/// </summary>
		/// <param name="foFile">path of the fo-file</param>
		/// <returns>fo-object</returns>
		public static string GetFo(string foFile) {
			string returnValue;
			using(StreamReader streamReader = System.IO.File.OpenText(foFile))
			{
				returnValue = streamReader.ReadToEnd();
			}
			return returnValue;
		}

        /// <summary>
        /// Validation runs first, so an empty buffer or a bad target writes nothing;
        /// FileMode.Create then replaces any existing file.
        /// </summary>
        public static void CreateFile(byte[] buffer, string path)
        {
            CheckBuffer(buffer);
            CheckFile(path);
            

            FileStream targetFile  = new FileStream(path, FileMode.Create, FileAccess.Write);	
		    // Disposing the writer also closes targetFile, which is why the FileStream has no
		    // using block of its own.
		    using (BinaryWriter outStream = new BinaryWriter(targetFile))
		    {
			    outStream.Write(buffer);
			    outStream.Flush();			
		    }
		}

        private const string NO_DATA_WRITTEN_FILE_NOT_SPECIFIED = "No data will be written, target file name is not specified";

        /// <summary>
        /// Same rule as the byte[] overload, applied to signed byte arrays.
        /// </summary>
        public static void CheckBuffer(sbyte[] buffer)
        {
            if (buffer == null || buffer.Length == 0)
                throw new System.ArgumentException("No data will be written , output buffer is empty");
        }

        public static void CheckBuffer(byte[] buffer)
        {
            if (buffer == null || buffer.Length == 0)
                throw new System.ArgumentException("No data will be written , output buffer is empty");
        }

        /// <summary>
        /// A path that does not exist yet passes. Only null, empty or whitespace-only paths and
        /// existing read-only files are refused, each with its own exception type.
        /// </summary>
        public static void CheckFile(string path)
        {
            if (path == null)
                throw new System.ArgumentNullException(NO_DATA_WRITTEN_FILE_NOT_SPECIFIED);
            if (path == string.Empty)
                throw new System.ArgumentException(NO_DATA_WRITTEN_FILE_NOT_SPECIFIED);
            if (path.Trim() == string.Empty)
                throw new System.ArgumentException(NO_DATA_WRITTEN_FILE_NOT_SPECIFIED);
            if (System.IO.File.Exists(path) && new System.IO.FileInfo(path).IsReadOnly)
                throw new System.IO.IOException(string.Format("No data will be written, file {0} is read only", path));
        }

		// Definition = Version => X.Y.Z +> X.Y
		public static string GetVersionFromAssembly(Assembly assembly)
		{
			String version = assembly.GetName().Version.ToString();
			return version.Substring(0,version.LastIndexOf('.'));
		}
		
		// expl.: "\\\\Mac\\home\\Documents"
		// expl.: "//Mac//home//Documents"
		public static bool IsPathRelativ(string path)
		{
			// A path counts as absolute only when its second to fourth characters contain a colon
			// followed by a slash or backslash, or when it starts with two backslashes or two
			// slashes. Anything else is treated as relative, including "C:" alone and "/home".
			bool returnValue = true;
			// Paths shorter than four characters are padded with blanks; a drive path like "C:/x"
			// or a UNC prefix counts as absolute.
			string driveSeparator = path.PadRight(4).Substring(1,3);
			string uncPrefix = path.PadRight(4).Substring(0,2);
			returnValue = returnValue && !driveSeparator.Contains(":/");
			returnValue = returnValue && !driveSeparator.Contains(":\\");
			returnValue = returnValue && !uncPrefix.Equals("\\\\");
			returnValue = returnValue && !uncPrefix.Equals("//");
			return returnValue;
		}
		
		public static string SlashToBackslash(string inStr) {
			try {
				// Turns every backslash into a forward slash, e.g. a\b gives a/b; a null input
				// throws inside and yields an empty string.
				return inStr.Replace("\\", "/");
			}
			catch(System.Exception) {
				return "";
			}
		}
		
		public static string BackslashToSlash(string inStr) {
			try {
				// Turns every forward slash into a backslash, e.g. a/b gives a\b; a null input
				// yields an empty string.
				return inStr.Replace("/", "\\");
			}
			catch(System.Exception) {
				return "";
			}
		}
		
        /// <summary>
        /// An IOException on one file is swallowed, so the remaining files are still tried; other
        /// exception types stop the loop.
        /// </summary>
        public static void TryToDeleteTempFiles(List<String> tempFiles) { 
            foreach(String tempFile in tempFiles) {
                TryToDeleteTempFile(tempFile);
            }
        }
        
        private static void TryToDeleteTempFile(String tempFile) {
            try {
                // Missing files are skipped, and any file named console.log is kept, so a log in
                // the temp directory survives cleanup.
                if(System.IO.File.Exists(tempFile) && (!"console.log".Equals(Path.GetFileName(tempFile)))) {
                   System.IO.File.Delete(tempFile);   
                }
            }
            catch (System.IO.IOException) {}        
        }
        
        /// <summary>
        /// Deletes every file directly inside the viewer temp directory but leaves subdirectories
        /// alone; any error is printed and swallowed.
        /// </summary>
        public static void TryToDeleteTempFiles() {
        	try {        		
	        	String tempDir = GetTempDirectory();
            	if(Directory.Exists(tempDir)) {
	            	String[] sDateien = Directory.GetFiles(tempDir);
	            	List<String> tempFiles = new List<String>(sDateien);
	            	TryToDeleteTempFiles(tempFiles);
	            }
	        } catch(Exception exception) {
	            System.Console.WriteLine(exception.Message);	        
	        }
        }

		public static String GetTempDirectory() {        
			// Plain concatenation: any separator between the application data folder and the
			// subfolder has to come from the constant.
			return System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData)+Constants.VIEWGEN_TEMP_DIR;	
		}

        /// <summary>
        /// Falls back to standard error when no writer is given, so callers can always log.
        /// </summary>
        public static TextWriter GetLoggingObject(TextWriter logger) {
            if (logger != null)
                return logger;

            return System.Console.Error;
        }
        
        /// <summary>
        /// Each transform gets its own resolver with the resolver and included list of its call.
        /// </summary>
        public class VgUriResolver:URIResolver {
            private XmlResourceResolver resolver;
            /// <summary>
            /// Maps a start name (the key) to a resource file name (the value); when this is null,
            /// every href is left to the transformer.
            /// </summary>
            private SortedList includedDocsList;

            public VgUriResolver(XmlResourceResolver resolver, SortedList includedDocsList)
            {
                this.resolver = resolver;
                this.includedDocsList = includedDocsList;
            }

            /// <summary>
            /// Takes entries in the list's sorted key order and stops at the first one whose value
            /// or key equals href exactly. Either match loads the resource named by the value, e.g.
            /// an entry main.xsl -&gt; main_v4.xsl resolves href main.xsl to the main_v4.xsl
            /// resource.
            /// </summary>
            public Source resolve(String href, String baseUri)
            {
                if (includedDocsList != null)
                {
                    IList keyList = includedDocsList.GetKeyList();
                    foreach (object key in keyList)
                    {
                        string fileName = (string)includedDocsList[key];
                        string startName = (string)key;
                        try
                        {
                            if (fileName.Equals(href))
                            {
                                byte[] source = Utils.ReadToEnd(resolver.GetManifestResourceStream(fileName));
                                return new StreamSource(new ByteArrayInputStream(source));
                            }
                            if (startName.Equals(href))
                            {
                                byte[] source = Utils.ReadToEnd(resolver.GetManifestResourceStream(fileName));
                                return new StreamSource(new ByteArrayInputStream(source));
                            }
                        }
                        catch (System.Exception)
                        {
                            // exception only possible in combination with GetResourceStream
                            // @see - GetEntity (StatusCode=ResourceStream||Exception)
                            MemoryStream memoryStream = new MemoryStream();
                            // Any exception in the lookup, such as a resource that cannot be
                            // found, switches to reading href as a file path. If that file also
                            // cannot be opened, the exception leaves resolve.
                            try
                            {
                                using (FileStream fileStream = new FileStream(href, FileMode.Open, FileAccess.Read))
                                {
                                    byte[] source = new byte[fileStream.Length];
                                    fileStream.Read(source, 0, (int)fileStream.Length);
                                    memoryStream.Write(source, 0, (int)fileStream.Length);
                                }
                                return new StreamSource(new ByteArrayInputStream(memoryStream.ToArray()));
                            }
                            finally
                            {
                                if (memoryStream != null)
                                {
                                    memoryStream.Dispose();
                                }
                            }
                        }
                    }
                }
                // Unresolved hrefs are left to the transformer, which loads them relative to the base.
                return null;
            }
        }
    }
}
