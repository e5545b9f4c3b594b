/*
 * Holds the program's fixed strings: the INI file name, the program name, the Russian texts of its
 * prompts and messages, and the captions for its message boxes. The prompts cover associating .CG
 * files with the program, checking for updates at start-up, update results and connection errors,
 * and a report of forbidden running processes. All values are public constants with no state or
 * behaviour, so other classes only read them. Some messages are joined from two literals, one per
 * intended line.
 */
namespace guViewerEx
{
    /// <summary>
    /// Keeps the texts in two regions: Common for prompts and status messages, and MessageBox for
    /// the short captions shown in the title bar of a message window.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Имя INI-файла
        /// </summary>
        public const string INIfile = "guViewerEx.ini";

        /// <summary>
        /// Имя программы
        /// </summary>
        public const string ProgramName = "guViewerEx";

        #region Common

        /// <summary>
        /// Метка, если не выбран элемент для отображения
        /// </summary>
        public const string LabelNoImage = "Нет элемента для отображения";

        /// <summary>
        /// Сообщение о запрещённых процессах
        /// </summary>
        public const string ProcessesError = "Обнаружены запрещённые процессы.\n" +
                                             "Закройте все приложения и повторите попытку.";

        /// <summary>
        /// Сообщение об ассоциировании типов файлов
        /// </summary>
        public const string AssociateMessage = "Ассоциировать файлы *.CG с программой?";

        /// <summary>
        /// Сообщение о прекращении опроса ассоциации типов
        /// </summary>
        public const string AssociateDontAsk = "Больше не спрашивать";

        /// <summary>
        /// Сообщение об обновлении
        /// </summary>
        public const string UpdateMessage = "Проверять обновления при запуске? (раз в неделю)";

        /// <summary>
        /// Сообщение об наличии обновлений
        /// </summary>
        public const string UpdateAvailable = "Обнаружена новая версия, выполнить обновление?";

        /// <summary>
        /// Сообщение о прекращении опроса обновлений
        /// </summary>
        public const string UpdateDontAsk = "Больше не проверять обновления";

        /// <summary>
        /// Сообщение об невозможности запуска программы обновления
        /// </summary>
        public const string UpdateStartFailed = "Не удалось запустить программу обновления.";

        /// <summary>
        /// Сообщение об ошибке сервера при обновлении
        /// </summary>
        public const string UpdateServerError = "Ошибка в ответе сервера.\n" +
                                                "Обратитесь к адмистратору.";

        /// <summary>
        /// Сообщение об невозможности подключения
        /// </summary>
        public const string UpdateConnectionError = "Не удалось подключиться к серверу.\n" +
                                                    "Проверьте настройки соединения и исключения фаервола.";

        /// <summary>
        /// Сообщение о превышении интервала ожидания ответа
        /// </summary>
        public const string UpdateTimeout = "Превышен интервал ожидания ответа сервера.\n" +
                                            "Проверьте настройки соединения и исключения фаервола.";

        /// <summary>
        /// Сообщение о завершении обновления
        /// </summary>
        public const string UpdateSuccess = "Обновление завершено.";

        #endregion

        #region MessageBox

        /// <summary>
        /// Message box caption, Russian for "Attention", used for notices rather than failures.
        /// </summary>
        public const string CommonAttention = "Внимание";

        /// <summary>
        /// Message box caption, Russian for "Error".
        /// </summary>
        public const string CommonError = "Ошибка";

        /// <summary>
        /// Message box caption, Russian for "Warning", separate from the error caption so a dialog
        /// can signal a lesser problem.
        /// </summary>
        public const string CommonWarning = "Предупреждение";

        #endregion
    }
}
