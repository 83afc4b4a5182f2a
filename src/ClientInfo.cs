using System;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace SharedNetExam
{
    /// <summary>
    /// Информация о клиенте
    /// </summary>
    [DataContract]
    public class ClientInfo
    {
        #region Свойства
        
        /// <summary>
        /// Id сессии
        /// </summary>
        [DataMember]
        public string ID { get; set; }

        /// <summary>
        /// ФИО клиента
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Флаг успешности прохождения
        /// </summary>
        [DataMember]
        public bool IsOk { get; set; }

        /// <summary>
        /// Название категории (A,A1,B и т.д)
        /// </summary>
        [DataMember]
        public string CategoryName { get; set; }

        /// <summary>
        /// Название категории прав
        /// </summary>
        [DataMember]
        public string TicketCategory { get; set; }

        /// <summary>
        /// Процедура тестирования (параметры файла с билетами)
        /// </summary>
        [DataMember]
        public e_test_procedures TestProcedure { get; set; }

        /// <summary>
        /// Таймаут прохождения теста (на клиенте)
        /// </summary>
        [DataMember]
        public TimeSpan TimeOut { get; set; }

        /// <summary>
        /// Флаг, сообщающий нужно ли показывать на сервере отстальные данные и управление
        /// </summary>
        [DataMember]
        public bool ShowErrors { get; set; }

        /// <summary>
        /// Номер Id студента на сервере сведений
        /// </summary>
        [DataMember]
        public Guid StudentId { get; set; }

        /// <summary>
        /// Количество ошибок в последнем тесте.
        /// </summary>
        [DataMember]
        public int? ErrorCount { get; set; }

        /// <summary>
        /// Имя инспектора (если услуга оказывалась клиенту других городов присылается город нахождения клиента и месторасположение клиента)
        /// </summary>
        [DataMember]
        public string InspectorName { get; set; }

        [DataMember]
        public bool IsCanNewTicket { get; set; }

        /// <summary>
        /// Разрешает клиенту давать ответы на вопросы которые он еще не видел.
        /// </summary>
        [DataMember]
        public bool AllowAnswerAllQuestion { get; set; }

        [DataMember]
        public DateTime? Birthday { get; set; }

        /// <summary>
        /// Вид занятия (Проверка знаний или теория)
        /// </summary>
        [DataMember]
        public LessonKind LessonKind { get; set; }

        /// <summary>
        /// Название темы (если билети в группе то theme говорит о том какие билеты показывать в наборе)
        /// </summary>
        [DataMember]
        public string LessonItemName { get; set; }

        /// <summary>
        /// Флаг определяющий является ли клиент инспектором
        /// </summary>
        [DataMember]
        public bool IsInspector { get; set; }

        #endregion

        #region Общие методы --> ToString
          
        /// <summary>
        /// Стандартный метод для перевода класса в строку
        /// </summary>
        /// <returns>Результат в виде строки</returns>
        public override string ToString()
        {
            // Lists every public property as "Name=value;". A null value becomes an empty string,
            // so ID "7" with a null Name gives "ID=7;Name=;...".
            string result = string.Empty;
            // Property order comes from reflection and is not guaranteed. Any property added later
            // appears in the output automatically.
            foreach (var prop in this.GetType().GetProperties())
                result += string.Format("{0}={1};", prop.Name, (prop.GetValue(this, null) ?? string.Empty).ToString());
            // An instance with no properties would give an empty string, but this class always has
            // some, so the result always ends with ';'.
            return result;
        }

        #endregion
    }
}
