// Part of the server stand-in (stubs/Server): reads a request the way the app's RestSharp 106
// client sends it - a JSON body, a BSON body (the app's post format), an XML body, form fields
// (with file parts) or a query string.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Http;

namespace Stubs.Server
{
    /// <summary>
    /// One request payload, whatever its wire format, with case-insensitive typed lookups. Enums
    /// may come as numbers (JSON) or names (XML, form fields); bools as true/false or 1/0.
    /// </summary>
    public class Payload
    {
        private static readonly JsonNodeOptions Options = new JsonNodeOptions { PropertyNameCaseInsensitive = true };

        private readonly JsonNode _node;

        public IFormFile File { get; private set; }

        public Payload(JsonNode node)
        {
            _node = node;
        }

        public bool IsEmpty => _node == null;

        public static async Task<Payload> Read(HttpRequest request)
        {
            var fields = new JsonObject(Options);
            foreach (var q in request.Query)
            {
                fields[q.Key] = q.Value.ToString();
            }
            if (request.HasFormContentType)
            {
                var form = await request.ReadFormAsync();
                foreach (var f in form)
                {
                    fields[f.Key] = f.Value.ToString();
                }
                return new Payload(fields) { File = form.Files.FirstOrDefault() };
            }

            if (request.ContentType != null && request.ContentType.StartsWith("application/bson", StringComparison.OrdinalIgnoreCase))
            {
                // A BSON document read as the JSON it encodes.
                using (var buffer = new MemoryStream())
                {
                    await request.Body.CopyToAsync(buffer);
                    buffer.Position = 0;
                    using (var bson = new Newtonsoft.Json.Bson.BsonDataReader(buffer))
                    {
                        return new Payload(JsonNode.Parse(Newtonsoft.Json.Linq.JToken.ReadFrom(bson).ToString(Newtonsoft.Json.Formatting.None), Options));
                    }
                }
            }

            string body;
            using (var reader = new StreamReader(request.Body))
            {
                body = await reader.ReadToEndAsync();
            }
            var text = body.Trim();
            if (text.StartsWith("{") || text.StartsWith("[") || text == "null")
            {
                return new Payload(JsonNode.Parse(text, Options));
            }
            if (text.StartsWith("<"))
            {
                return new Payload(FromXml(XDocument.Parse(text).Root));
            }
            return new Payload(fields.Count > 0 ? fields : null);
        }

        /// <summary>
        /// RestSharp's XML serializer writes one element per property; an element whose children
        /// all share one name is a list.
        /// </summary>
        private static JsonNode FromXml(XElement element)
        {
            if (!element.HasElements)
            {
                return JsonValue.Create(element.Value);
            }
            var children = element.Elements().ToList();
            if (children.Count > 1 && children.All(c => c.Name == children[0].Name))
            {
                return new JsonArray(children.Select(FromXml).ToArray());
            }
            var obj = new JsonObject(Options);
            foreach (var child in children)
            {
                obj[child.Name.LocalName] = FromXml(child);
            }
            return obj;
        }

        private JsonNode Node(string name)
        {
            return _node is JsonObject obj && obj.TryGetPropertyValue(name, out var value) ? value : null;
        }

        private static string Text(JsonNode node)
        {
            if (node == null)
            {
                return null;
            }
            var kind = node.GetValueKind();
            return kind == JsonValueKind.String ? node.GetValue<string>() : kind == JsonValueKind.Null ? null : node.ToJsonString();
        }

        public bool Has(string name) => Node(name) != null;

        public string Str(string name) => Text(Node(name));

        public Payload Obj(string name)
        {
            var node = Node(name);
            return node is JsonObject || node is JsonArray ? new Payload(node) : new Payload(null);
        }

        public IEnumerable<Payload> List(string name)
        {
            var node = Node(name);
            if (node is JsonArray array)
            {
                return array.Select(n => new Payload(n)).ToList();
            }
            if (node is JsonObject obj)
            {
                // A one-item list in XML: <Categories><Item>..</Item></Categories>.
                return obj.Count == 1 && obj.First().Value is JsonObject ? new[] { new Payload(obj.First().Value) } : new[] { new Payload(obj) };
            }
            return new Payload[0];
        }

        public decimal Dec(string name, decimal fallback = 0)
        {
            var s = Str(name);
            return decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var d) ? d
                : decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : fallback;
        }

        public long Long(string name, long fallback = 0) => (long)Dec(name, fallback);

        public int Int(string name, int fallback = 0) => (int)Dec(name, fallback);

        public bool Bool(string name)
        {
            var s = Str(name);
            return s != null && (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s == "1");
        }

        public DateTime Date(string name)
        {
            var s = Str(name);
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var d) ? d
                : DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out d) ? d : DateTime.MinValue;
        }

        /// <summary>An enum sent as its number or as its member name (names: member -> value).</summary>
        public int Enum(string name, IReadOnlyDictionary<string, int> names, int fallback = 0)
        {
            var s = Str(name);
            if (s == null)
            {
                return fallback;
            }
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n))
            {
                return n;
            }
            // Flags enums are written "A, B".
            var parts = s.Split(',').Select(p => p.Trim()).ToList();
            return parts.All(names.ContainsKey) ? parts.Aggregate(0, (acc, p) => acc | names[p]) : fallback;
        }
    }
}
