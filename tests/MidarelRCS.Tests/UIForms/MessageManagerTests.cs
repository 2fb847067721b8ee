/*
 * Writes a small culture XML file, deserializes it into a CultureEntity and hands its
 * MessageResource to a MessageManager, then checks lookups by message id. GetMessage is expected
 * to find an entry by its Control value and fill {0}-style placeholders from its extra arguments.
 * It returns an empty string for an unknown id, or when no resource is set.
 */
using System.IO;
using VALRIVIA.Framework.Globalization.Localizer;
using VALRIVIA.Framework.Serialization;
using VALRIVIA.Framework.UI.Forms.Control;
using Xunit;

namespace MidarelRCS.Tests.UIForms
{
    public class MessageManagerTests
    {
        private static MessageManager LoadFromCultureFile()
        {
            var path = Path.Combine(TestFolder.Create(), "culture.xml");
            File.WriteAllText(path,
                "<CultureEntity><MessageResource>" +
                "<ResourceEntity Window=\"Message\" Control=\"9\"><Text>Exit the program?</Text></ResourceEntity>" +
                "<ResourceEntity Window=\"Message\" Control=\"1601\"><Text>Copy {0} to {1}?</Text></ResourceEntity>" +
                "</MessageResource></CultureEntity>");
            var culture = new XmlFileSerializer<CultureEntity>().Deserialize(path);
            return new MessageManager { Resource = culture.MessageResource };
        }

        [Fact]
        public void GivesTheTextOfAMessageIdFromTheCultureFile()
        {
            var manager = LoadFromCultureFile();

            Assert.Equal("Exit the program?", manager.GetMessage(9));
            Assert.Equal("Copy E:\\DATA to Building A?", manager.GetMessage(1601, "E:\\DATA", "Building A"));
        }

        [Fact]
        public void AMissingIdGivesAnEmptyText()
        {
            Assert.Equal(string.Empty, LoadFromCultureFile().GetMessage(702));
            // A manager with no Resource assigned must not throw here; it also gives an empty
            // string.
            Assert.Equal(string.Empty, new MessageManager().GetMessage(9));
        }
    }
}
