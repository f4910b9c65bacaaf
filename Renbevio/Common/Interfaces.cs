/*
 * Small service contracts for database download, speech output and mail sending, declared without
 * implementations.
 */
using System.Threading.Tasks;

namespace Renbevio.Common {
    public interface IDbDownloader {
        Task<bool> DownloadBase();
        Task<bool> CheckNewVersion();
    }

    public interface ITextToSpeechService {
        Task Speak(string text);
    }

    public interface IMailSender {
        void SendMail(string title, string msg);
    }
}
