using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;

namespace SharedNetExam
{
    /// <summary>
    /// The serializer does not run constructors. After deserialization, Answers holds whatever
    /// arrived in the payload.
    /// </summary>
    [DataContract]
    public class QuestionContract : ILessonSubItemContract, INotifyPropertyChanged
    {
        #region Конструктор (установка обёрток)

        public QuestionContract()
        {
            Answers = new ObservableCollection<AnswerContract>();            
        }

        #endregion

        #region INotifyPropertyChange

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Выполняет событие PropertyChanged для указанного свойства
        /// </summary>
        /// <param name="PropName">string - имя свойства</param>
        private void ExecutePropertyChanged(string PropName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropName));
        }

        /// <summary>
        /// Auto-properties raise no notifications. Call this after changing state, for example
        /// after TicketContract.AcceptAnswer, so bindings reread every property except Image and
        /// BigImage.
        /// </summary>
        public void UpdateState()
        {
            List<string> ignorProperties = new List<string>
            {
                "Image",
                "BigImage"
            };

            // Computed properties such as IsUserCommited and BlockNum are included, so bindings to
            // them refresh too.
            foreach (var prop in this.GetType().GetProperties())
            {
                if (ignorProperties.Contains(prop.Name))
                {
                    continue;
                }
                ExecutePropertyChanged(prop.Name);
            }
        }

        #endregion

        /// <summary>
        /// TicketContract.AcceptAnswer matches this against AnswerContract.QuestionID.
        /// </summary>
        [DataMember]
        public Guid ID { get; set; }

        /// <summary>
        /// Номер вопроса в данном билете
        /// </summary>
        [DataMember]
        public int Num { get; set; }

        /// <summary>
        /// Текст вопроса
        /// </summary>
        [DataMember]
        public string QuestionText { get; set; }

        /// <summary>
        /// Контракты ответов (чтобы не путать с ответами при построении)
        /// </summary>
        [DataMember]
        public ObservableCollection<AnswerContract> Answers { get; set; }

        /// <summary>
        /// Комментарии для сервера к ошибке
        /// </summary>
        [DataMember]
        public string Comments { get; set; }

        /// <summary>
        /// данные изображения(-ий) именно таким образом потому что у изображений нет поддержки сериализации
        /// </summary>
        [DataMember]
        public byte[] Image { get; set; }

        [DataMember]
        public byte[] BigImage { get; set; }

        [DataMember]
        public bool IsViewNow { get; set; }

        #region ILessonSubItemContract Members

        /// <summary>
        /// Проверка, выбран ли пользователем хотя бы один ответ
        /// </summary>
        public bool IsUserCommited
        {
            get 
            {
                // Throws if Answers is null. An empty list gives false.
                return this.Answers.Where(a => a.IsUserSelected).Count() > 0;
            }
        }

        /// <summary>
        /// Проверка правильно ли ответил ли студент
        /// </summary>
        public bool IsAnswersCurrected
        {
            get 
            {
                // True only when exactly one answer is both selected and marked correct. Selecting
                // nothing gives false.
                return this.Answers.Where(a => a.IsUserSelected && a.IsCurrect).Count() == 1;
            }
        }

        /// <summary>
        /// Блок, в котором находится данный вопрос (от 1 по 4, 0 если номер вне блоков)
        /// </summary>
        public int BlockNum
        {
            get 
            {
                // Blocks of five by Num. For example, Num 7 is in block 2, while Num 0 or 21 gives
                // 0.
                if (Num >= 1 && Num <=5)
                    return 1;
                if (Num >= 6 && Num <= 10)
                    return 2;
                if (Num >= 11 && Num <= 15)
                    return 3;
                if (Num >= 16 && Num <= 20)
                    return 4;

                return 0;
            }
        }

        /// <summary>
        /// Проверка правильно ли ответил ли студент
        /// </summary>
        public bool IsCorrectAnswered
        {
            get { return this.IsAnswersCurrected; }
        }

        /// <summary>
        /// Текст в главном TextBlock'e
        /// </summary>
        public string MainText 
        {
            get { return QuestionText; }
        }

        /// <summary>
        /// Текст в дополнительном TextBlock'e
        /// </summary>
        public string AdditionalText
        {
            get { return QuestionText; }
        }

        /// <summary>
        /// Родительский элемент вопроса (null)
        /// </summary>
        public ILessonItemContract LessonItem 
        {
            // Always null, even when the question belongs to a TicketContract.
            get { return null; }
        }

        #endregion
    }
}
