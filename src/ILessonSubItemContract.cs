using System.Windows;

namespace SharedNetExam
{
    /// <summary>
    /// Implemented by QuestionContract and TheoryArticleContract. TicketContract and
    /// TheoryChapterContract expose these objects through SubItems.
    /// </summary>
    public interface ILessonSubItemContract
    {
        /// <summary>
        /// Данные изображения.
        /// </summary>
        byte[] Image { get; set; }

        /// <summary>
        /// Both implementations leave Image and BigImage out of the notifications raised by
        /// UpdateState.
        /// </summary>
        byte[] BigImage { get; set; }

        /// <summary>
        /// Блок, к которому относится данный субэлемент (0 если это невозможно определить)
        /// </summary>
        int BlockNum { get; }

        /// <summary>
        /// Флаг пользовательского ответа на вопрос
        /// </summary>
        bool IsUserCommited { get; }

        /// <summary>
        /// Является ли ответ правильным
        /// </summary>
        bool IsCorrectAnswered { get; }

        /// <summary>
        /// ТЕКСТ В ОСНОВНОМ БЛОКЕ
        /// </summary>
        string MainText { get; }

        /// <summary>
        /// Текст в дополнительном блоке
        /// </summary>
        string AdditionalText { get; }

        /// <summary>
        /// Родительский элемент (или null если родителя нету)
        /// </summary>
        ILessonItemContract LessonItem { get; }
    }
}
