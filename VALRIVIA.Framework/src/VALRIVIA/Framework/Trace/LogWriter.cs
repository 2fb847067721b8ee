using System;
using System.IO;
using System.Text;

namespace VALRIVIA.Framework.Trace
{
	/// <summary>
	/// Appends text to a daily log file named after Name in the folder Location.
	/// </summary>
	public class LogWriter
	{
		private static readonly object SyncObject = new object();

		public LogWriter()
		{
			this.Name = string.Empty;
			this.Location = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
		}

		public string Name { get; set; }

		public string Location { get; set; }

		public void Write(string text)
		{
			var fileName = string.IsNullOrEmpty(this.Name)
				? DateTime.Now.ToString("yyyyMMdd") + ".log"
				: this.Name + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
			lock (SyncObject)
			{
				Directory.CreateDirectory(this.Location);
				File.AppendAllText(Path.Combine(this.Location, fileName), text, Encoding.UTF8);
			}
		}
	}
}
