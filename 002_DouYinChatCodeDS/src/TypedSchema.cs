namespace DouYinChat.Code.DS {
    
    /// <summary>
    ///The schema that the typed caches hand to XmlSerializer: any content, which the cache itself
    ///reads and writes through its own ReadXml and WriteXml.
    ///</summary>
    internal static class TypedSchema {
        internal static global::System.Xml.Schema.XmlSchemaComplexType AnyContent() {
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            sequence.Items.Add(new global::System.Xml.Schema.XmlSchemaAny());
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            type.Particle = sequence;
            return type;
        }
    }
}
