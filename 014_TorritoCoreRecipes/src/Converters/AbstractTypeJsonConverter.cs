/*
 * Turns a JSON object into an instance of one concrete subclass of an abstract type, chosen by the
 * object's "type" property. ReadJson buffers the whole object into a JObject, then hands it to
 * GetTargetType, which reads the "type" value as TTypeEnum and looks it up in the Mappings
 * supplied by a subclass. The chosen type is created through its parameterless constructor and
 * then filled from a second reader over the same buffered JObject. Only reading is handled here.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Torrito.Core.Recipes.Extensions;
using Torrito.Core.Extensions;

namespace Torrito.Core.Recipes.Converters
{
    public abstract class AbstractTypeJsonConverter<TAbstractType, TTypeEnum> : JsonConverter
        where TAbstractType : class
        where TTypeEnum : struct
    {
        private const string TypeParameterName = "type";

        /// <summary>
        /// Read on every ReadJson call and every GetTargetType lookup; each enum value used in the
        /// JSON needs an entry, and each mapped type must be a concrete subclass of TAbstractType
        /// with a public parameterless constructor.
        /// </summary>
        protected abstract IDictionary<TTypeEnum, Type> Mappings { get; }

        public override bool CanConvert(Type objectType)
        {
            if (objectType == null)
            {
                throw new ArgumentNullException("objectType");
            }
            // Delegates to the IsAssignableTo extension with TAbstractType, so the converter
            // offers itself for the abstract type and for the types derived from it.
            return objectType.IsAssignableTo<TAbstractType>();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Checked before the reader is touched, so a missing table fails without consuming any
            // tokens.
            if (Mappings == null)
            {
                throw new InvalidOperationException("Mappings hasn't been initialized yet");
            }

            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            // Loading into a JObject reads the entire object, so the "type" property can be found
            // whatever its position and the same content can then be read a second time for
            // population.
            var jobject = JObject.Load(reader);
            if (jobject == null || !jobject.HasValues)
            {
                throw new JsonException("Failed to parse json: " + reader);
            }
            // The cast succeeds only if the mapped type derives from TAbstractType; otherwise an
            // InvalidCastException is thrown here.
            var target = (TAbstractType) Activator.CreateInstance(GetTargetType(jobject, serializer, reader));
            using (var newReader = jobject.CreateReaderWithSettingsFrom(reader))
            {
                // Populate fills the instance that already exists instead of deserializing from
                // scratch, so the converter is not asked again to choose a type for this root
                // object; the "type" property is read as well, so a matching property on the
                // target receives it.
                serializer.Populate(newReader, target);
            }
            return target;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }

        protected virtual Type GetTargetType(JObject jobject, JsonSerializer serializer, JsonReader originalReader)
        {
            if (jobject == null)
            {
                throw new ArgumentNullException("jobject");
            }
            if (serializer == null)
            {
                throw new ArgumentNullException("serializer");
            }
            if (originalReader == null)
            {
                throw new ArgumentNullException("originalReader");
            }
            // Matching ignores case, so a key spelled "Type" or "TYPE" is found just as "type" is.
            var type = jobject.GetValue(TypeParameterName, StringComparison.OrdinalIgnoreCase);
            if (type == null)
            {
                throw new ArgumentException("Given JObject does not contain any type-Attribute");
            }
            using (var reader = type.CreateReaderWithSettingsFrom(originalReader))
            {
                // The value goes through the caller's serializer, so its settings decide how a
                // string or number becomes TTypeEnum.
                var typeEnum = serializer.Deserialize<TTypeEnum>(reader);
                if (!Mappings.ContainsKey(typeEnum))
                {
                    throw new InvalidOperationException(string.Format("Could not find implemented type for {0}!", type));
                }

                return Mappings[typeEnum];
            }
        }
    }
}
