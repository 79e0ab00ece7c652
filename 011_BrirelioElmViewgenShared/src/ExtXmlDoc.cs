/*
 * Loads an XML file by path, keeping whitespace and recording the path as the file name.
 */
namespace Brirelio.Elm.Viewgen.Shared
{
    public class ExtXmlDoc : ViewgenDocument
    {
        public ExtXmlDoc(string filename)
        {
            PreserveWhitespace = true;
            Load(filename);
            fName = filename;
        }
    }
}
