using System.Collections.Generic;
using System.Windows;

namespace SharedNetExam
{
    /// <summary>
    /// Элемент занятия (тест, билет, тема)
    /// </summary>
    public interface ILessonItemContract
    {
        /// <summary>
        /// Подэлементы текущего элемента
        /// </summary>
        IEnumerable<ILessonSubItemContract> SubItems { get; }
    }
}
