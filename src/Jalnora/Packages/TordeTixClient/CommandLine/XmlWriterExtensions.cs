/*
 * Lets callers wrap an XML element in a using block. WriteElement writes the start tag and returns
 * an object whose Dispose writes the matching end tag.
 */
using System;
using System.Xml;

namespace Jalnora.Packages.TordeTixClient.CommandLine
{
    static class XmlWriterExtensions
    {
        public static IDisposable WriteElement(this XmlWriter writer, string element)
        {
            writer.WriteStartElement(element);
            return new CloseElement(writer);
        }

        class CloseElement : IDisposable
        {
            private readonly XmlWriter m_Writer;

            public CloseElement(XmlWriter writer)
            {
                m_Writer = writer;
            }

            public void Dispose()
            {
                // Each Dispose call writes one end element, so it must run exactly once per
                // WriteElement.
                m_Writer.WriteEndElement();
            }
        }
    }
}
