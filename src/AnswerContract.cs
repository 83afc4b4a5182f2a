using System;
using System.Runtime.Serialization;

namespace SharedNetExam
{
    /// <summary>
    /// Объект ответа
    /// </summary>
    [DataContract]
    public class AnswerContract
    {
        /// <summary>
        /// Порядковый номер ответа
        /// </summary>
        [DataMember]
        public int Num { get; set; }

        /// <summary>
        /// Текст ответа
        /// </summary>
        [DataMember]
        public string AnswerText { get; set; }

        /// <summary>
        /// является ли ответ правильным (только на стороне сервера, заполняется пустым)
        /// </summary>
        [DataMember]
        public bool IsCurrect { get; set; }

        /// <summary>
        /// Choice made by the user. TicketContract.AcceptAnswer copies only this flag into the
        /// ticket, and QuestionContract reads it for IsUserCommited and IsAnswersCurrected.
        /// </summary>
        [DataMember]
        public bool IsUserSelected { get; set; }

        /// <summary>
        /// Id вопроса, к которому относится ответ
        /// </summary>
        [DataMember]
        public Guid QuestionID { get; set; }
    }
}
