using Renbevio.Client.Transport;
using Renbevio.Client.User;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Public_Transport_Route = Renbevio.Client.User.Public_Transport_Route;

namespace Renbevio.Business.Services
{
    /// <summary>
    /// メッセージサービスに関する機能、管理者通報に関する機能、画面表示に関する機能を管理します。
    /// </summary>
    public interface IMessageService
    {
        /// <summary>
        /// タイトル付きのメッセージボックスを表示します。
        /// </summary>
        /// <param name="title">タイトル。</param>
        /// <param name="message">メッセージ。</param>
        Task Show(string title, string message);

        /// <summary>
        /// 任意でデリゲートを実行するインタフェース メッセージ ボックスを表示します。
        /// </summary>
        /// <param name="title">タイトル。</param>
        /// <param name="message">メッセージ。</param>
        /// <param name="additionalAction">任意で敷設するデリゲート。</param>
        void Show(string title, string message, Action additionalAction);

        /// <summary>
        /// 任意の手続きで OK / Cancel の選択に対応するメッセージボックスを表示します。
        /// Dialog with handling OK and cancel buttons.
        /// </summary>
        /// <param name="title">タイトル。</param>
        /// <param name="message">メッセージ。</param>
        /// <param name="positiveButtonTitle">肯定する処理を行うボタンのタイトル OK。</param>
        /// <param name="positiveAction">肯定する処理を行うボタンを押したときに動かすデリゲート。</param>
        /// <param name="negativeButtonTitle">否定する処理を行うボタンのタイトル Cancel。</param>
        /// <param name="negativeAction">否定する処理を行うボタンを押したときに動かすデリゲート。</param>
        void Show(string title, string message, string positiveButtonTitle, Action positiveAction, string negativeButtonTitle, Action negativeAction);

        /// <summary>
        /// 任意の手続きで OK / Cancel / 選択しないの選択に対応するメッセージボックスを表示します。
        /// Dialog with handling OK, cancel and never buttons.
        /// </summary>
        /// <param name="title">タイトル。</param>
        /// <param name="message">メッセージ。</param>
        /// <param name="positiveButtonTitle">肯定する処理を行うボタンのタイトル OK。</param>
        /// <param name="positiveAction">肯定する処理を行うボタンを押したときに動かすデリゲート。</param>
        /// <param name="negativeButtonTitle">否定する処理を行うボタンのタイトル Cancel。</param>
        /// <param name="negativeAction">否定する処理を行うボタンを押したときに動かすデリゲート。</param>
        /// <param name="neutralButtonTitle">中立する処理を行うボタンのタイトル 選択しない。</param>
        /// <param name="neutralAction">中立する処理を行うボタンを押したときに動かすデリゲート。</param>
        void Show(string title, string message, string positiveButtonTitle, Action positiveAction, string negativeButtonTitle, Action negativeAction, string neutralButtonTitle, Action neutralAction);

        /// <summary>
        /// 追加のボタンを含むメッセージボックスを表示します。
        /// Dialog with additional buttons. Which close the dialog as default.
        /// </summary>
        /// <param name="title">タイトル。</param>
        /// <param name="message">メッセージ。</param>
        /// <param name="additionalButton">追加で付加する手続きボタン。</param>
        void Show(string title, string message, List<KeyValuePair<string, Action>> additionalButton);

        /// <summary>
        /// 業務システムに関する停留所別の情報を表す画面を表示します。
        /// Alert popover on stop info screen.
        /// </summary>
        /// <param name="num">系統番号。</param>
        /// <param name="sign">系統符号。</param>
        /// <param name="stops">停留所名称。</param>
        void ShowStops(string num, string sign, Dictionary<string, Action> stops);

        /// <summary>
        /// 時刻表を表す画面を表示します。
        /// Alert popover with route around.
        /// </summary>
        /// <param name="scheduleList">日付を基準とした期限。</param>
        /// <param name="routeAround">経路図周辺。</param>
        void ShowSchedule(Dictionary<DateTime, List<DateTime>> scheduleList, Public_Transport_Route routeAround);

        /// <summary>
        /// 運行情報の警報画面を表示します。
        /// Alert popover on service info screen.
        /// </summary>
        /// <param name="title">警報の原因のタイトル。</param>
        /// <param name="content">警報の主題</param>
        /// <param name="goHome">押下後、遷移先。</param>
        void ShowService(string title, string content, Action goHome);

        /// <summary>
        /// 確認通知画面を表示します。
        /// </summary>
        /// <param name="title">確認の名称のタイトル。</param>
        /// <param name="content">確認の主題</param>
        void ShowConfirmation(string title, string content);

        /// <summary>
        /// 業務システムに関する全体・選択された運行会社の情報を表す画面を表示します。
        /// Alert popover on agencies.
        /// </summary>
        /// <param name="allAgencies">全ての 運行会社 情報。</param>
        /// <param name="selectedAgencies">選択された 運行会社 情報。</param>
        /// <returns>運行会社の集計。</returns>
        Task<List<Agency>> ShowAgencies(List<Agency> allAgencies, List<Agency> selectedAgencies);

        /// <summary>
        /// 業務システムに関する停留所別の警報を表す画面を表示します。
        /// Alert popover on stop alerts passing other activities.
        /// </summary>
        /// <param name="num">系統番号。</param>
        /// <param name="sign">系統符号。</param>
        /// <param name="lstAlerts">あらかじめ定義された交通手段利用者の気付き 警報。</param>
        void ShowStopAlerts(string num, string sign, List<string> lstAlerts);

        /// <summary>
        /// Show report result dialog.
        /// </summary>
        Task<Questionnaire_Response> SendReport();

        /// <summary>
        /// 画面を閉じます。Close the dialog.
        /// </summary>
        void ShowClose();

        /// <summary>
        /// 警報を引き起こす画面を表示します。Alert popover with alert.
        /// </summary>
        /// <param name="message">システム警報。</param>
        void ShowAlert(string message);

        /// <summary>
        /// 行の部品を組み換えて、表示される組み 入力欄 の変更を呼び出し側に通報します。
        /// </summary>
        void NotifyRowCellChange();
    }
}
