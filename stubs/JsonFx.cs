// Stand-in for JsonFx.Json, which no registry serves here: hands the work to System.Text.Json,
// fields included.
using System.Text.Json;

namespace JsonFx.Json {
	public static class JsonReader {
		public static T Deserialize<T>(string json) {
			return JsonSerializer.Deserialize<T>(json, JsonWriter.options);
		}
	}

	public static class JsonWriter {
		internal static JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static string Serialize(object value) {
			return JsonSerializer.Serialize(value, value.GetType(), options);
		}
	}
}
