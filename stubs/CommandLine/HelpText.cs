// Stand-in for CommandLine.Text of CommandLineParser 1.x: the help screen, a heading, a copyright
// line and one line for each option of an options object.
using System;
using System.Reflection;
using System.Text;

namespace CommandLine.Text
{
	public class CopyrightInfo
	{
		private readonly string author;
		private readonly int year;

		public CopyrightInfo(string author, int year)
		{
			this.author = author;
			this.year = year;
		}

		public override string ToString()
		{
			return "Copyright (C) " + year + " " + author;
		}
	}

	public class HelpText
	{
		private readonly string heading;
		private readonly StringBuilder options = new StringBuilder();

		public HelpText(string heading)
		{
			this.heading = heading;
		}

		public CopyrightInfo Copyright { get; set; }

		/// <summary>
		/// Adds a line for each [Option] field and the [HelpOption] method of the object.
		/// </summary>
		public void AddOptions(object options)
		{
			Type type = options.GetType();
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				var option = (OptionAttribute)Attribute.GetCustomAttribute(field, typeof(OptionAttribute));
				if (option != null)
					AddLine(option.ShortName, option.LongName, (option.Required ? "Required. " : "") + option.HelpText);
			}
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
			{
				var help = (HelpOptionAttribute)Attribute.GetCustomAttribute(method, typeof(HelpOptionAttribute));
				if (help != null)
					AddLine(help.ShortName, help.LongName, help.HelpText);
			}
		}

		private void AddLine(string shortName, string longName, string text)
		{
			string names = string.IsNullOrEmpty(shortName) ? "--" + longName : "-" + shortName + ", --" + longName;
			options.AppendLine("  " + names.PadRight(22) + " " + text);
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.AppendLine(heading);
			if (Copyright != null)
				sb.AppendLine(Copyright.ToString());
			sb.AppendLine();
			sb.Append(options);
			return sb.ToString();
		}

		public static implicit operator string(HelpText text)
		{
			return text.ToString();
		}
	}
}
