/*
 * Declares the platform services the shared code relies on: value pickers, environment queries,
 * string serialization, template lookup, file access, progress display and a key-value cache. Only
 * the interfaces are here; each method's behaviour comes from whichever implementation is
 * supplied.
 */
namespace Renbevio.Common.Infrastructure {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading.Tasks;

    public enum DateType {
        Default,
        MonthYear,
        Time,
        Time24
    }

    public interface IPickerService {
        /// <summary>
        /// The result is nullable, so callers must handle null as well as a number.
        /// </summary>
        Task<int?> GetInt(int startValue, int minValue, int maxValue);
        Task<T> Show<T>(IEnumerable<T> pickFrom);
        Task<DateTime?> GetDate(DateTime startDate, DateType dateType);
    }

    public interface IEnvironmentService {
        string GetIMEI();
        string GetVersion();
        bool HasNetwork();
        Platform Platform { get; }
    }

    public interface ISerializer {
        T Deserialize<T>(string serialized);
        string Serialize(object item);
    }

    public interface ITemplateProvider {
        int GetTemplate<T>();
        int GetTemplate(object obj);
    }

    public interface IFileManager {
        bool FileExists(string path);
        bool DirectoryExists(string path);
        string Combine(params string[] paths);
        Task<string> Read(string path);
        Stream OpenRead(string path);
        Task Write(string path, string content);
        Task Write(string path, Stream content);
        Task DeleteFolder(string path, bool recursive = true);
        Task DeleteFile(string path);

        string PersonalFolder { get; }
    }

    public interface IProgressService {
        void Show(bool show);
        void ShowNonModal(bool show);
        IDisposable Show();
        /// <summary>
        /// Unlike the bool overloads, this one returns an IDisposable, so it can be used with a
        /// using block.
        /// </summary>
        IDisposable ShowNonModal();
    }

    public interface ICacheService {
        /// <summary>
        /// The optional fallback defaults to default(T), which is null for reference types and zero
        /// for numbers.
        /// </summary>
        Task<T> Get<T>(string key, T fallback = default(T));
        Task Set<T>(string key, T obj);
        Task Set<T>(string key, T obj, DateTime expiresAt);
        Task Remove(string key);
        Task ClearAll();
    }
}
