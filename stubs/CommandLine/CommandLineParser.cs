// Stand-in for the 1.x API of CommandLineParser (CommandLineParser, ICommandLineParser and the
// option attributes): binds "-x value" / "--name value" arguments to the public fields of an
// options object. Fields of type string take the next argument, bool fields are switches and
// enum fields take a member name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace CommandLine
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public class OptionAttribute : Attribute
	{
		public OptionAttribute(string shortName, string longName)
		{
			ShortName = shortName;
			LongName = longName;
		}

		internal string ShortName { get; private set; }
		internal string LongName { get; private set; }
		public bool Required { get; set; }
		public string HelpText { get; set; }

		internal bool Matches(string arg)
		{
			return (!string.IsNullOrEmpty(ShortName) && arg == "-" + ShortName)
				|| (!string.IsNullOrEmpty(LongName) && arg == "--" + LongName);
		}
	}

	/// <summary>
	/// Marks the method that returns the help text; it is called for "-h" or "--help".
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public class HelpOptionAttribute : Attribute
	{
		public HelpOptionAttribute()
		{
			ShortName = "h";
			LongName = "help";
		}

		internal string ShortName { get; private set; }
		internal string LongName { get; private set; }
		public string HelpText { get; set; }
	}

	public interface ICommandLineParser
	{
		bool ParseArguments(string[] args, object options);
		bool ParseArguments(string[] args, object options, TextWriter helpWriter);
	}

	public class CommandLineParser : ICommandLineParser
	{
		public bool ParseArguments(string[] args, object options)
		{
			return ParseArguments(args, options, null);
		}

		/// <summary>
		/// Binds what it knows and goes on past what it does not. Returns false for an unknown
		/// option, a missing value, a missing required option or the help option; then the help
		/// text, if the options have a help method, goes to helpWriter.
		/// </summary>
		public bool ParseArguments(string[] args, object options, TextWriter helpWriter)
		{
			Type type = options.GetType();
			MethodInfo helpMethod = null;
			HelpOptionAttribute help = null;
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				help = (HelpOptionAttribute)Attribute.GetCustomAttribute(method, typeof(HelpOptionAttribute));
				if (help != null)
				{
					helpMethod = method;
					break;
				}
			}

			bool ok = true;
			var seen = new List<OptionAttribute>();
			for (int i = 0; i < args.Length; i++)
			{
				string arg = args[i];
				if (help != null && (arg == "-" + help.ShortName || arg == "--" + help.LongName))
				{
					ok = false;
					continue;
				}
				if (!arg.StartsWith("-"))
					continue;
				FieldInfo field = null;
				OptionAttribute option = null;
				foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					var a = (OptionAttribute)Attribute.GetCustomAttribute(f, typeof(OptionAttribute));
					if (a != null && a.Matches(arg))
					{
						field = f;
						option = a;
						break;
					}
				}
				if (field == null)
				{
					ok = false;
					continue;
				}
				if (field.FieldType == typeof(bool))
				{
					field.SetValue(options, true);
				}
				else if (i + 1 < args.Length)
				{
					string value = args[++i];
					try
					{
						field.SetValue(options, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, value, true) : value);
					}
					catch (ArgumentException)
					{
						ok = false;
						continue;
					}
				}
				else
				{
					ok = false;
					continue;
				}
				seen.Add(option);
			}

			foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				var a = (OptionAttribute)Attribute.GetCustomAttribute(f, typeof(OptionAttribute));
				if (a != null && a.Required && !seen.Contains(a))
					ok = false;
			}

			if (!ok && helpMethod != null && helpWriter != null)
				helpWriter.Write(helpMethod.Invoke(options, null));
			return ok;
		}
	}
}
