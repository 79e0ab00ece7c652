/*
 * A TextWriter that appends timestamped entries to a file, filtered by level. Each write checks
 * the message level against the logger's own, then rewrites the whole file with the new entry at
 * the end. The static WriteLine lets callers holding any TextWriter pass a level.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System;
namespace Brirelio.Elm.Viewgen.Shared
{
    public class Logger : TextWriter
    {
        private LogLevel logLevel;
        private string filename = "Viewgen.log";

        public Logger(string fname, LogLevel level)
            : base()
        {
            filename = fname;
            logLevel = level;
        }

        public override void Write(string message)
        {
            Write(message, logLevel);
        }

        /// <summary>
        /// A Logger at ERROR takes INFO and ERROR messages, one at INFO takes only INFO, and one at
        /// OFF takes nothing; OFF and any other message level are dropped.
        /// </summary>
        public void Write(string message, LogLevel aktLevel)
        {
            switch (aktLevel)
            {
                case LogLevel.OFF:
                    return;
                case LogLevel.INFO:
                    if (logLevel.Equals(LogLevel.OFF)) return;
                    break;
                case LogLevel.ERROR:
                    if (logLevel.Equals(LogLevel.INFO) || logLevel.Equals(LogLevel.OFF)) return;
                    break;
                default:
                    return;
            }

            var lines = new List<String>();
            // Existing lines are read into memory and written back before the new entry, and the
            // file is closed after each call, so no handle stays open between writes.
            if (File.Exists(filename))
            {
                var reader = new FileStream(filename, FileMode.Open);
                var inputStream = new StreamReader(reader);
                String line;
                while ((line = inputStream.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                inputStream.Close();
            }

            var writer = new FileStream(filename, FileMode.OpenOrCreate);
            var output = new StreamWriter(writer);
            
            foreach (var s in lines)
            {
                output.WriteLine(s);
            }

            output.WriteLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " : " + message);
            // WriteLine adds its own line break after "\n", so entries are separated by a blank
            // line.
            output.WriteLine("\n");
            output.Close();
        }

        /// <summary>
        /// Each line becomes its own timestamped entry at the logger's own level.
        /// </summary>
        public override void WriteLine(string value)
        {
            Write(value);
        }

        public void WriteLine(string value, LogLevel aktLevel)
        {
            Write(value, aktLevel);
        }

        /// <summary>
        /// Writes a message of the given level to any writer: a Logger filters it by level, the
        /// console and string writers take the text as it is. A call on a TextWriter variable
        /// would otherwise bind to TextWriter.WriteLine(format, arg) and drop the level.
        /// </summary>
        public static void WriteLine(TextWriter writer, string value, LogLevel aktLevel)
        {
            Logger logger = writer as Logger;
            if (logger != null)
            {
                logger.WriteLine(value, aktLevel);
            }
            else
            {
                writer.WriteLine(value);
            }
        }

        /// <summary>
        /// Only the message is logged; the type and inner exceptions are not.
        /// </summary>
        public void WriteLine(Exception exception, LogLevel aktLevel)
        {
            Write(exception.Message, aktLevel);
        }

        public override Encoding Encoding { get { return Encoding.Default; } }
    }
}
