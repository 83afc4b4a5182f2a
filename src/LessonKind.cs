using System.Windows;

namespace SharedNetExam
{
    /// <summary>
    /// Undefined is 0, so a ClientInfo with no kind set has Undefined.
    /// </summary>
    public enum LessonKind
    {
        /// <summary>
        /// неопределено
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Проверка знаний
        /// </summary>
        Test = 1,

        /// <summary>
        /// Теоретическое занятие
        /// </summary>
        Theory = 2
    }
}
