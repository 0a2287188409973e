/*
 * Pairs an entity name with the EntityInfo subclass it names, giving a typed key for dependencies.
 * It serializes itself by hand: the name is written as data-contract XML held in a string and the
 * type as its full name, and the serialization constructor reverses both steps. Equality and
 * hashing combine the name and the type.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Scope.Metadata.Contract
{
    [Serializable]
    public class DdlNameWithType : ISerializable
    {
        internal DdlName Name { get; private set; }

        internal Type Type { get; private set; }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            using (var tw = new StringWriter())
            using (var writer = new XmlTextWriter(tw))
            {
                var serializer = new DataContractSerializer(typeof(DdlName), MetadataUtilities.MetadataJobKnownEntityTypes);
                serializer.WriteObject(writer, Name);
                info.AddValue("Name", tw.ToString());
            }
            info.AddValue("Type", Type.FullName);
        }

        internal DdlNameWithType( SerializationInfo info, StreamingContext context)
        {
            string nameXml = info.GetValue("Name", typeof(string)) as string;
            using (var xmlReader = XmlReader.Create(new StringReader(nameXml)))
            {
                var serializer = new DataContractSerializer(typeof(DdlName), MetadataUtilities.MetadataJobKnownEntityTypes);
                Name = serializer.ReadObject(xmlReader) as DdlName;
            }
           
            // Type.GetType given a full name without an assembly name searches only the calling
            // assembly and mscorlib, so the stored type must be found in one of those.
            Type = Type.GetType( info.GetValue("Type", typeof(string)) as string);
        }

        internal DdlNameWithType(DdlName name, Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            // IsSubclassOf is strict, so EntityInfo itself is rejected and only derived types such
            // as CredentialInfo pass.
            if (!type.IsSubclassOf(typeof(EntityInfo)))
            {
                throw new ArgumentException("Invalid type:" + type);
            }
            Type = type;
            Name = name;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            var other = (DdlNameWithType)obj;
            // Types are compared by identity, so one name under two entity types gives two
            // distinct keys.
            return Name.Equals(other.Name) && Type == other.Type;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (Name.GetHashCode() * 397) ^ Type.GetHashCode();
            }
        }

        public static bool operator ==(DdlNameWithType left, DdlNameWithType right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(DdlNameWithType left, DdlNameWithType right)
        {
            return !Equals(left, right);
        }
    }
}
