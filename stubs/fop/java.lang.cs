// Stand-in for the java.lang classes of IKVM's Java runtime that the project calls: system
// properties, exit, standard error, stack traces, and the class loader chain of iceFoX.
using System.Collections.Generic;

namespace java.lang
{
	public class Object
	{
		public Class getClass()
		{
			return new Class(GetType());
		}
	}

	public class Class
	{
		private readonly global::System.Type type;

		internal Class(global::System.Type type)
		{
			this.type = type;
		}

		public ClassLoader getClassLoader()
		{
			return new ClassLoader(type.Assembly);
		}
	}

	/// <summary>
	/// The assembly that classes are loaded from.
	/// </summary>
	public class ClassLoader
	{
		internal readonly global::System.Reflection.Assembly assembly;

		internal ClassLoader(global::System.Reflection.Assembly assembly)
		{
			this.assembly = assembly;
		}
	}

	public class Thread
	{
		private static readonly Thread current = new Thread();
		private ClassLoader contextClassLoader;

		public static Thread currentThread()
		{
			return current;
		}

		public void setContextClassLoader(ClassLoader cl)
		{
			contextClassLoader = cl;
		}
	}

	public class System
	{
		private static readonly Dictionary<string, string> properties = new Dictionary<string, string>();

		public static readonly java.io.PrintStream err = new java.io.PrintStream(global::System.Console.Error);

		public static string setProperty(string key, string value)
		{
			string old;
			properties.TryGetValue(key, out old);
			properties[key] = value;
			return old;
		}

		/// <summary>
		/// Ends the process with the given status, as Java's System.exit does.
		/// </summary>
		public static void exit(int status)
		{
			global::System.Environment.Exit(status);
		}
	}

	public class Throwable
	{
		public static void instancehelper_printStackTrace(global::System.Exception ex)
		{
			instancehelper_printStackTrace(ex, System.err);
		}

		public static void instancehelper_printStackTrace(global::System.Exception ex, java.io.PrintStream s)
		{
			s.writer.WriteLine(ex);
		}
	}

	public class NullPointerException : global::System.Exception
	{
		public NullPointerException(string s) : base(s)
		{
		}
	}
}
