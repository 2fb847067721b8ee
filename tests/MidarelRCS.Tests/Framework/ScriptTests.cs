/*
 * Reads script collections from XML through XmlFileSerializer. One test parses a hand-written
 * document rooted at ArrayOfScriptEntity and checks the fields of each action. The other shows
 * that a missing file and a malformed one both give null instead of throwing.
 */
using System.IO;
using VALRIVIA.Framework.Net.Scripts;
using VALRIVIA.Framework.Serialization;
using Xunit;

namespace MidarelRCS.Tests.Framework
{
    public class ScriptTests
    {
        [Fact]
        public void AScriptIsReadFromPlainXml()
        {
            var path = Path.Combine(TestFolder.Create(), "script.xml");
            // Each action sets only some of its elements, and the asserts show what an omitted one
            // becomes.
            File.WriteAllText(path,
                "<ArrayOfScriptEntity>" +
                "<ScriptEntity><Identifier>Download</Identifier><ActionCollection>" +
                "<ActionEntity><Service>Ping</Service><Retry>2</Retry><ExceptionMessage>301</ExceptionMessage></ActionEntity>" +
                "<ActionEntity><Identifier>Recognize</Identifier><Service>FileTransferProtocol</Service><Request>GET,KIOKU</Request></ActionEntity>" +
                "</ActionCollection></ScriptEntity>" +
                "</ArrayOfScriptEntity>");

            var scripts = new XmlFileSerializer<ScriptCollection>().Deserialize(path);

            var actions = scripts[0].ActionCollection;
            Assert.Equal("Download", scripts[0].Identifier);
            Assert.Equal(2, actions.Count);
            // The element text Ping is read as the matching Service member.
            Assert.Equal(Service.Ping, actions[0].Service);
            Assert.Equal(2, actions[0].Retry);
            Assert.Equal("301", actions[0].ExceptionMessage);
            Assert.Equal("Recognize", actions[1].Identifier);
            Assert.Equal("GET,KIOKU", actions[1].Request);
            // The second action has no Block element, so it reads as Block.None.
            Assert.Equal(Block.None, actions[1].Block);
        }

        [Fact]
        public void AMissingOrUnreadableScriptFileGivesNull()
        {
            var folder = TestFolder.Create();
            var broken = Path.Combine(folder, "broken.xml");
            // The elements are never closed, so this file is not well-formed XML.
            File.WriteAllText(broken, "<ArrayOfScriptEntity><ScriptEntity>");

            // Both the missing file and the broken one give null rather than an exception.
            Assert.Null(new XmlFileSerializer<ScriptCollection>().Deserialize(Path.Combine(folder, "missing.xml")));
            Assert.Null(new XmlFileSerializer<ScriptCollection>().Deserialize(broken));
        }
    }
}
