using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;

namespace Renbevio.Client.Transport {
    
    /// <summary>
    /// The byte form of the *_Compressed operations' results: the value written by the data
    /// contract serializer, then gzipped. Client and server share it.
    /// </summary>
    public static class CompressedData {
        
        public static byte[] Pack<T>(T value) {
            using (var buffer = new MemoryStream()) {
                using (var zip = new GZipStream(buffer, CompressionLevel.Optimal)) {
                    new DataContractSerializer(typeof(T)).WriteObject(zip, value);
                }
                return buffer.ToArray();
            }
        }
        
        public static T Unpack<T>(byte[] data) {
            if (data == null || data.Length == 0) {
                return default(T);
            }
            using (var zip = new GZipStream(new MemoryStream(data), CompressionMode.Decompress)) {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(zip);
            }
        }
    }
}
