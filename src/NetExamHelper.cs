using System.Threading;
using System;

namespace SharedNetExam
{
    /// <summary>
    /// Вспомогательный класс
    /// </summary>
    public class NetExamHelper
    {

        /// <summary>
        /// Выполняет функцию в другом потоке.
        /// </summary>
        /// <param name="action">Функция, которую нужно выполнить.</param>
        public static void callFunctionFromThread(Action action)
        {
            // Starts a new foreground thread for each call. The process stays alive until it ends,
            // and an unhandled exception there terminates the process.
            new Thread(new ThreadStart(action)).Start();
        }
    }
}
