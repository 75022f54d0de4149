using System.IO;
using Newtonsoft.Json;

namespace Obsalin
{
    /// <summary>
    /// Settings of type T, read once from T's name + ".json" beside the assembly; the defaults of T when that file is missing.
    /// </summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        private static T current;

        public static T Current => current ?? (current = Load());

        private static T Load()
        {
            var file = Path.Combine(Path.GetDirectoryName(typeof(T).Assembly.Location), typeof(T).Name + ".json");
            return File.Exists(file) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(file)) : new T();
        }
    }
}
