/*
 * A hierarchical object name made of a server plus up to three further parts, used as the identity
 * key of metadata entities. Each constructor chains to the shorter one, so a name built with a
 * third part always has non-empty first and second parts and a lower-cased server. Equality,
 * hashing and the == operators compare all four parts, and IsChildOf uses the trimmed copies from
 * AsOnePart and AsTwoParts to test direct parenthood.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Scope.Metadata.Contract
{
    [DataContract]
    [Serializable]
    public class DdlName : IEquatable<DdlName>
    {
        [DataMember(Order = 10)]
        public string Server { get; set; }

        [DataMember(Order = 20)]
        public string FirstPart { get; set; }

        /// <summary>
        /// A null second or third part is left out of the serialized form rather than written as an
        /// empty element.
        /// </summary>
        [DataMember(Order = 30, IsRequired = false, EmitDefaultValue = false)]
        public string SecondPart { get; set; }

        [DataMember(Order = 40, IsRequired = false, EmitDefaultValue = false)]
        public string ThirdPart { get; set; }

        internal DdlName(string server)
        {
            // Null and empty both raise ArgumentNullException, here and in each longer
            // constructor.
            if (string.IsNullOrEmpty(server))
            {
                throw new ArgumentNullException("server");
            }
            // Only the server is lower-cased, so "SRV" and "srv" build equal names while the other
            // parts stay case-sensitive in Equals.
            Server = server.ToLowerInvariant();
        }

        internal DdlName(string server, string firstPart)
            : this(server)
        {
            if (string.IsNullOrEmpty(firstPart))
            {
                throw new ArgumentNullException("firstPart");
            }
            FirstPart = firstPart;
        }

        internal DdlName(string server, string firstPart, string secondPart)
            : this(server, firstPart)
        {
            if (string.IsNullOrEmpty(secondPart))
            {
                throw new ArgumentNullException("secondPart");
            }
            SecondPart = secondPart;
        }

        internal DdlName(string server, string firstPart, string secondPart, string thirdPart)
            : this(server, firstPart, secondPart)
        {
            if (string.IsNullOrEmpty(thirdPart))
            {
                throw new ArgumentNullException("thirdPart");
            }
            ThirdPart = thirdPart;
        }

        public bool Equals(DdlName other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Ordinal, case-sensitive comparison of all four parts; two null parts count as equal.
            return string.Equals(Server, other.Server) && string.Equals(FirstPart, other.FirstPart) && string.Equals(SecondPart, other.SecondPart) && string.Equals(ThirdPart, other.ThirdPart);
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
            return Equals((DdlName)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Each part's hash is folded in with the multiplier 397, a null part counting as
                // 0; for a server-only name whose server hash is h the result is h*397*397*397
                // with unchecked wrap-around.
                var hashCode = (Server != null ? Server.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FirstPart != null ? FirstPart.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (SecondPart != null ? SecondPart.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ThirdPart != null ? ThirdPart.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(DdlName left, DdlName right)
        {
            // The static object.Equals treats two nulls as equal and one null as unequal before
            // reaching the Equals override.
            return Equals(left, right);
        }

        public static bool operator !=(DdlName left, DdlName right)
        {
            return !Equals(left, right);
        }

        public override string ToString()
        {
            // Builds JSON-like text by hand from the non-null parts: server "srv" with first part
            // "db" gives {"Server":"srv","FirstPart":"db"}.
            var sb = new StringBuilder();
            sb.Append('{');
            if (Server != null)
                sb.Append("\"Server\":\"").Append(Server).Append("\",");
            if (FirstPart != null)
                sb.Append("\"FirstPart\":\"").Append(FirstPart).Append("\",");
            if (SecondPart != null)
                sb.Append("\"SecondPart\":\"").Append(SecondPart).Append("\",");
            if (ThirdPart != null)
                sb.Append("\"ThirdPart\":\"").Append(ThirdPart).Append("\",");
            // Drops the comma after the last part; when every part is null the last character is
            // the opening brace, so the result is {}.
            if (sb[sb.Length - 1] == ',')
            {
                sb.Remove(sb.Length - 1, 1);
            }
            return sb.Append('}').ToString();
        }

        /// <summary>
        /// True only for a direct child: a two-part name's children are three-part names sharing
        /// its first two parts, a one-part name's children are two-part names sharing its first
        /// part, and a three-part name has none. For example srv.db.s.t is a child of srv.db.s but
        /// not of srv.db.
        /// </summary>
        internal bool IsChildOf(DdlName name)
        {
            if (name.HasThirdPart())
            {
                return false;
            }
            if (name.HasSecondPart())
            {
                return HasThirdPart() && AsTwoParts() == name;
            }
            return HasSecondPart() && !HasThirdPart() && AsOnePart() == name;
        }

        internal bool HasThirdPart()
        {
            return ThirdPart != null;
        }

        internal bool HasSecondPart()
        {
            return SecondPart != null;
        }

        internal bool HasFirstPart()
        {
            return FirstPart != null;
        }

        /// <summary>
        /// Built through the validating constructor, so this throws if the first or second part is
        /// null or empty.
        /// </summary>
        internal DdlName AsTwoParts()
        {
            return new DdlName(Server, FirstPart, SecondPart);
        }

        internal DdlName AsOnePart()
        {
            return new DdlName(Server, FirstPart);
        }
    }
}
