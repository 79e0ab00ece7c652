// Stand-in for the java.io classes of IKVM's Java runtime that the project calls: byte streams over
// System.IO streams, a file name holder, a text reader and the exceptions it catches.
using System;
using System.IO;

namespace java.io
{
	public abstract class OutputStream
	{
		public void write(byte[] b)
		{
			write(b, 0, b.Length);
		}

		internal abstract void write(byte[] b, int off, int len);

		internal virtual void flush()
		{
		}

		public virtual void close()
		{
			flush();
		}
	}

	public class ByteArrayOutputStream : OutputStream
	{
		private readonly MemoryStream buffer = new MemoryStream();

		internal override void write(byte[] b, int off, int len)
		{
			buffer.Write(b, off, len);
		}

		public int size()
		{
			return (int)buffer.Length;
		}

		public byte[] toByteArray()
		{
			return buffer.ToArray();
		}
	}

	public class FileOutputStream : OutputStream
	{
		private readonly FileStream stream;

		public FileOutputStream(string name)
		{
			// A file that cannot be opened raises the .NET FileStream exceptions here, not
			// FileNotFoundException as in Java.
			stream = new FileStream(name, FileMode.Create, FileAccess.Write);
		}

		public FileOutputStream(File file) : this(file.getPath())
		{
		}

		internal override void write(byte[] b, int off, int len)
		{
			stream.Write(b, off, len);
		}

		internal override void flush()
		{
			stream.Flush();
		}

		public override void close()
		{
			stream.Close();
		}
	}

	/// <summary>
	/// Collects the bytes and hands them on to the wrapped stream on flush; close flushes and
	/// closes the wrapped stream.
	/// </summary>
	public class BufferedOutputStream : OutputStream
	{
		private readonly OutputStream output;
		private readonly MemoryStream buffer = new MemoryStream();

		public BufferedOutputStream(OutputStream output)
		{
			this.output = output;
		}

		/// <summary>
		/// Unlike Java, which writes to the wrapped stream whenever its fixed buffer (8192 bytes by
		/// default) fills, this stub holds every byte until flush or close.
		/// </summary>
		internal override void write(byte[] b, int off, int len)
		{
			buffer.Write(b, off, len);
		}

		internal override void flush()
		{
			output.write(buffer.GetBuffer(), 0, (int)buffer.Length);
			buffer.SetLength(0);
			output.flush();
		}

		public override void close()
		{
			flush();
			output.close();
		}
	}

	public abstract class InputStream
	{
		internal abstract Stream stream { get; }
	}

	public class ByteArrayInputStream : InputStream
	{
		private readonly MemoryStream bytes;

		public ByteArrayInputStream(byte[] buf)
		{
			bytes = new MemoryStream(buf, false);
		}

		internal override Stream stream
		{
			get { return bytes; }
		}
	}

	public abstract class Reader
	{
		internal abstract TextReader reader { get; }
	}

	public class StringReader : Reader
	{
		private readonly System.IO.StringReader text;

		public StringReader(string s)
		{
			text = new System.IO.StringReader(s);
		}

		internal override TextReader reader
		{
			get { return text; }
		}
	}

	public class File
	{
		private readonly string path;

		public File(string pathname)
		{
			path = pathname;
		}

		internal string getPath()
		{
			return path;
		}

		public File getAbsoluteFile()
		{
			return new File(Path.GetFullPath(path));
		}
	}

	public class PrintStream
	{
		internal readonly TextWriter writer;

		internal PrintStream(TextWriter writer)
		{
			this.writer = writer;
		}
	}

	/// <summary>
	/// Derives straight from System.Exception here, whereas Java's FileNotFoundException derives
	/// from IOException.
	/// </summary>
	public class FileNotFoundException : Exception
	{
		public FileNotFoundException(string message) : base(message)
		{
		}

		public void printStackTrace()
		{
			java.lang.Throwable.instancehelper_printStackTrace(this);
		}
	}
}
