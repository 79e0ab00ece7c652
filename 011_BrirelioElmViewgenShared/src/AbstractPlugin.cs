/*
 * Base for plugins that run on a ViewgenDocument. Subclasses supply the name, usage text,
 * supported schema version and both Invoke forms, and the version string is read here from an
 * assembly.
 */
using System.IO;
using System.Reflection;
using CommandLine;
using CommandLine.Text;

using java.io;

using javax.xml.transform;
using javax.xml.transform.sax;
using javax.xml.transform.stream;

using org.apache.fop.apps;

using org.xml.sax;

using System;
using System.Drawing.Imaging;
namespace Brirelio.Elm.Viewgen.Shared
{
    public abstract class AbstractPlugin : IPlugin
    {
        public abstract string GetName();

        public abstract string GetUsageString();

        public abstract Version GetSupportedVersion();

        public string GetVersion()
        {
            // GetExecutingAssembly is the assembly holding this base class, so every subclass
            // reports this same version, wherever the subclass is compiled.
            return Utils.GetVersionFromAssembly(Assembly.GetExecutingAssembly());
        }
        public abstract void Invoke(ViewgenDocument vd, string[] args, System.IO.TextWriter writer, System.Drawing.Imaging.ImageFormat imageFormat);
        public abstract void Invoke(ViewgenDocument vd, string[] args, System.IO.Stream outputStream);
    }
}
