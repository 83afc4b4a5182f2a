using System.Runtime.Serialization;

namespace SharedNetExam
{
    /// <summary>
    /// Members are serialized by name, so renaming one breaks communication between peers built
    /// from different code. New members should be added to both ends at once.
    /// </summary>
    [DataContract]
    public enum ClientTestiongStatus
    {
        /// <summary>
        /// Неопределённое состояние
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// Сообщение клиенту, что прошла аутентификация 
        /// на сервере, это его сервер и нужно ждать..
        /// </summary>
        [EnumMember]
        WaitItIsYou,
        
        /// <summary>
        /// Сообщение клиенту, что нужно просто посмотреть
        /// на информацию о студенте (которая была уже отправлена) и нажать кнопку старт.
        /// </summary>
        [EnumMember]
        ViewInfo,

        /// <summary>
        /// Сообщение клиенту, что идёт процесс
        /// проверки ответов на тест.
        /// </summary>
        [EnumMember]
        ProcessingTicket,

        /// <summary>
        /// Сдал тест
        /// </summary>
        [EnumMember]
        Success,

        /// <summary>
        /// Не сдал
        /// </summary>
        [EnumMember]
        Fail,
 
        /// <summary>
        /// Но не сдал тест, данный тест идёт в зачёт сдачи (для дополнительного тренинга!!!)
        /// </summary>
        [EnumMember]
        ProcessingTicketBonus,

        [EnumMember]
        ViewErrors,

        [EnumMember]
        ReadTheoryArticles,

        [EnumMember]
        WithoutMark
    }

    /// <summary>
    /// ContentCategoriesEx.ToBoolean maps Standart to true and User_Generated to false.
    /// </summary>
    [DataContract]
    public enum ContentCategories
    {
        [EnumMember]
        Standart,

        [EnumMember]
        User_Generated
    }
}
