using System.IO;
using System.Runtime.Serialization;

namespace CylaLin
{
    /// <summary>
    /// Writes [Serializable] data to a file and reads it back.
    /// </summary>
    public static class Serializer
    {
        public static void Serialize<T>(T data, string path)
        {
            using (FileStream stream = File.Create(path))
            {
                new DataContractSerializer(typeof(T)).WriteObject(stream, data);
            }
        }

        /// <summary>
        /// Gives the default (null for a class) when nothing is saved at that path.
        /// </summary>
        public static T Deserialize<T>(string path)
        {
            if (!File.Exists(path)) return default(T);
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }
}
