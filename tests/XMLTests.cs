/*
 * Tests XML's XPath-based Read, Insert, Update and Delete on a fresh temporary file for each test,
 * written in the constructor and removed in Dispose. Read takes an attribute name, or null or
 * empty for the node's inner text. It returns an empty string for a missing file, node or
 * attribute. Update on a missing node leaves the file text exactly as it was.
 */
using System;
using System.IO;
using RenroNex.Helper;
using Xunit;

namespace RenroNex.Tests
{
    public class XMLTests : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "XMLTests" + Guid.NewGuid().ToString("N") + ".xml");

        public XMLTests()
        {
            File.WriteAllText(path, "<root><item id=\"1\">one</item></root>");
        }

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public void ReadsInsertsUpdatesAndDeletes()
        {
            Assert.Equal("one", XML.Read(path, "/root/item", null));
            Assert.Equal("1", XML.Read(path, "/root/item", "id"));
            // Given an element name, Insert adds a new child under the matched node, here a second
            // item, and sets the attribute on it to the value.
            XML.Insert(path, "/root", "item", "id", "2");
            Assert.Equal("2", XML.Read(path, "/root/item[2]", "id"));
            // An empty attribute name makes Update set the node's text.
            XML.Update(path, "/root/item[1]", "", "uno");
            Assert.Equal("uno", XML.Read(path, "/root/item[1]", ""));
            // With an attribute name, Delete removes just that attribute. With null it removes the
            // node itself, so the second item then reads as empty.
            XML.Delete(path, "/root/item[1]", "id");
            Assert.Equal("", XML.Read(path, "/root/item[1]", "id"));
            XML.Delete(path, "/root/item[2]", null);
            Assert.Equal("", XML.Read(path, "/root/item[2]", null));
            Assert.Equal("uno", XML.Read(path, "/root/item[1]", null));
        }

        [Fact]
        public void MissingFileNodeOrAttributeReadsEmpty()
        {
            Assert.Equal("", XML.Read(path + ".missing", "/root/item", "id"));
            Assert.Equal("", XML.Read(path, "/root/none", null));
            Assert.Equal("", XML.Read(path, "/root/item", "name"));
            XML.Update(path, "/root/none", "id", "9");
            Assert.Equal("<root><item id=\"1\">one</item></root>", File.ReadAllText(path));
        }

        [Fact]
        public void InsertWithoutElementOrAttribute()
        {
            // With a null element name, Insert sets the attribute on the matched node itself. With
            // a null attribute name, it adds a child element whose text is the value.
            XML.Insert(path, "/root/item", null, "name", "n");
            XML.Insert(path, "/root", "note", null, "text");
            Assert.Equal("n", XML.Read(path, "/root/item", "name"));
            Assert.Equal("text", XML.Read(path, "/root/note", null));
        }
    }
}
