using System;
using System.IO;
using System.Xml.Serialization;

namespace VALRIVIA.Framework.Serialization
{
	/// <summary>
	/// Reads and writes an object as an XML file.
	/// </summary>
	public class XmlFileSerializer<T> where T : class
	{
		private static readonly object SyncObject = new object();

		/// <summary>
		/// Reads the file; a missing or unreadable file gives null.
		/// </summary>
		public T Deserialize(string path)
		{
			if (!File.Exists(path))
			{
				return null;
			}
			try
			{
				using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					return this.Deserialize(stream);
				}
			}
			catch (InvalidOperationException)
			{
				return null;
			}
			catch (IOException)
			{
				return null;
			}
		}

		public T Deserialize(Stream stream)
		{
			return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
		}

		/// <summary>
		/// Writes the file through a temporary file, so a failure leaves the old file as it was.
		/// </summary>
		public void Serialize(string path, T graph)
		{
			var serializer = new XmlSerializer(typeof(T));
			using (var memory = new MemoryStream())
			{
				serializer.Serialize(memory, graph);
				lock (SyncObject)
				{
					var temporaryFilePath = path + ".tmp";
					File.WriteAllBytes(temporaryFilePath, memory.ToArray());
					if (File.Exists(path))
					{
						File.Delete(path);
					}
					File.Move(temporaryFilePath, path);
				}
			}
		}
	}
}
