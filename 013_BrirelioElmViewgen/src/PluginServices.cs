/*
 * Finds plugins by loading every DLL in a folder and recording each public, non-abstract type that
 * implements the named interface. Each matching type is created once so its name and supported
 * version can be read. A record keeps only the assembly path and the full type name, so
 * CreateInstance reloads the assembly and builds a new instance whenever a plugin is needed,
 * including on each read of UsageString.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen {

	public class PluginServices
	{
		public struct AvailablePlugin
		{
			public string PluginName;
			public string AssemblyPath;
			public string FullName;
			public Shared.Version Version;

            public string UsageString
            {
                get
                {
                    // A new plugin instance is created on every read, and a failed creation gives
                    // an empty string.
                    var plugin = CreateInstance(this);

                    return plugin == null ? string.Empty : plugin.GetUsageString();
                }
            }
		}

		public static AvailablePlugin[] FindPlugins(string strPath, string strInterface)
		{
			ArrayList alPlugins = new ArrayList();
			string[] strDLLs = Directory.GetFileSystemEntries(strPath, "*.dll");
			for (int i = 0; i < strDLLs.Length; i++)
			{
			    // Files whose path ends with these exact, case-sensitive suffixes are skipped
			    // without being loaded.
			    if (strDLLs[i].EndsWith("shared.dll") || strDLLs[i].EndsWith("vjsnativ.dll")) continue;
			    try
			    {
			        Assembly objDLL = Assembly.LoadFrom(strDLLs[i]);
			        ExamineAssembly(objDLL, strInterface, alPlugins);
			    }
			    catch(Exception ex)
			    {
			        // A DLL that fails to load or be examined is printed to the console, and the
			        // scan continues with the next file.
			        Console.WriteLine(ex.ToString());
			    }
			}

			AvailablePlugin[] plugins = new AvailablePlugin[alPlugins.Count];
			// When nothing is found, the method returns null rather than an empty array.
			if(alPlugins.Count > 0)
			{
				alPlugins.CopyTo(plugins);
				return plugins;
			}
			return null;
		}

		private static void ExamineAssembly(Assembly objDLL, string strInterface, IList plugins)
		{
		    try
		    { 
		        foreach (Type objSuspectType in objDLL.GetTypes())
		        {
		            if(!objSuspectType.IsPublic)
		                continue;			
		            if((objSuspectType.Attributes & TypeAttributes.Abstract) == TypeAttributes.Abstract)
		                continue;

		            // The interface is matched by name, ignoring case.
		            Type pluginInterface = objSuspectType.GetInterface(strInterface, true);
		            if (pluginInterface == null) continue;

		            IPlugin plugin = (IPlugin) objDLL.CreateInstance( objSuspectType.FullName ); 
		            if(plugin == null) continue;

		            AvailablePlugin item = new AvailablePlugin();
		            item.AssemblyPath			= objDLL.Location;
		            item.FullName				= objSuspectType.FullName;
		            item.PluginName				= plugin.GetName();
		            item.Version                = plugin.GetSupportedVersion();
                    plugins.Add(item);
		        }
		    }
		    catch (ReflectionTypeLoadException e)
		    {
		        // GetTypes throws this when some types cannot be loaded, so none of this
		        // assembly's types are examined; only the loader errors are printed.
		        var loaderExceptions = e.LoaderExceptions;
		        foreach (var loaderException in loaderExceptions)
		        {
		            Console.WriteLine(loaderException.InnerException);
		            Console.WriteLine(loaderException.StackTrace);
		        }
		    }
		}

		public static IPlugin CreateInstance(AvailablePlugin plugin)
		{
			Object instance;
		    try
			{
				Assembly assembly = Assembly.LoadFrom(plugin.AssemblyPath);
				instance = assembly.CreateInstance(plugin.FullName);
			}
			catch (Exception)
			{
				// A load or construction failure gives null; the cast below throws if the created
				// object is not an IPlugin.
				return null;
			}
			return (IPlugin) instance;
		}

	}
}
