using System;
using System.IO;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.DataObjects.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DocuBoard.WPF.Implementations.LocalInformationStorage
{
    /// <summary>
    /// Keeps the local information in one file beside the program: one record per type, stored
    /// under the type's full name. The Windows service gets a copy of the same file in its own
    /// directory, so it reads the same records.
    /// </summary>
    public class LocalInformationStorageService : ILocalInformationStorageService
    {
        public static string LocalStorageFilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalInformationStorage.json");

        private readonly object _fileLock = new object();

        /// <summary>
        /// A type never stored gives a new, empty record, so callers can fill and save it.
        /// An unreadable file throws, which the start-up reads as "storage not accessible".
        /// </summary>
        public T LoadLocalInformation<T>() where T : ILocalInformation, new()
        {
            lock (_fileLock)
            {
                var record = ReadStore()[typeof(T).FullName];
                return record == null || record.Type == JTokenType.Null ? new T() : record.ToObject<T>();
            }
        }

        public void SaveLocalInformation<T>(T localInformation) where T : ILocalInformation, new()
        {
            lock (_fileLock)
            {
                var store = ReadStore();
                store[typeof(T).FullName] = localInformation == null ? JValue.CreateNull() : JToken.FromObject(localInformation);
                WriteStore(store);
            }
        }

        public void DeleteLocalInformation<T>() where T : ILocalInformation
        {
            lock (_fileLock)
            {
                var store = ReadStore();
                if (store.Remove(typeof(T).FullName))
                {
                    WriteStore(store);
                }
            }
        }

        private static JObject ReadStore()
        {
            if (!File.Exists(LocalStorageFilePath))
            {
                return new JObject();
            }

            var text = File.ReadAllText(LocalStorageFilePath);
            return string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
        }

        /// <summary>
        /// Written to a temporary file first and then moved over the store, so a failed write
        /// never leaves half a file behind.
        /// </summary>
        private static void WriteStore(JObject store)
        {
            var temporaryPath = LocalStorageFilePath + ".tmp";
            File.WriteAllText(temporaryPath, store.ToString(Formatting.Indented));
            if (File.Exists(LocalStorageFilePath))
            {
                File.Replace(temporaryPath, LocalStorageFilePath, null);
            }
            else
            {
                File.Move(temporaryPath, LocalStorageFilePath);
            }
        }
    }
}
