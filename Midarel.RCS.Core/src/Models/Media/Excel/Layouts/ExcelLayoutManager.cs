/*
 * Loads a sheet layout collection from an XML file with the framework's XML file serializer, then
 * casts the result to the collection type.
 */
using VALRIVIA.Framework.Serialization;

namespace Midarel.RCS.Models.Media.Excel.Layouts
{
	/// <summary>
	/// Excel格式设置管理器。
	/// </summary>
	public class ExcelLayoutManager
	{
		/// <summary>
		/// 读取Excel布局。
		/// </summary>
		public SheetLayoutCollection Read(string filePath)
		{
			XmlFileSerializer<SheetLayoutCollection> serializer = new XmlFileSerializer<SheetLayoutCollection>();
			return (SheetLayoutCollection)serializer.Deserialize(filePath);
		}
	}
}
