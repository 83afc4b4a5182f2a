/*
 * Carries one theory article over WCF and presents it through ILessonSubItemContract, so it can be
 * shown with questions: MainText maps to Text and AdditionalText maps to Title. The
 * auto-properties raise no events themselves. UpdateState raises PropertyChanged for every public
 * property except the two image arrays, so bindings re-read the values.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace SharedNetExam
{
    [DataContract]
    public class TheoryArticleContract : ILessonSubItemContract, INotifyPropertyChanged
    {
        #region Свойства

        [DataMember]
        public Guid ID { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public bool IsViewNow { get; set; }

        [DataMember]
        public byte[] Image { get; set; }

        [DataMember]
        public byte[] BigImage { get; set; }

        [DataMember]
        public string ChapterName { get; set; }

        #endregion

        #region INotifyPropertyChange Impl

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Выполняет событие PropertyChanged для указанного ствойства
        /// </summary>
        /// <param name="prop">string - имя свойства</param>
        private void ExecutePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        public void UpdateState()
        {
            string[] ignorProperties = new string[]
            {
                "Image",
                "BigImage"
            };

            foreach (var prop in this.GetType().GetProperties())
            {
                // This uses the LINQ Contains on the array and compares names case-sensitively, so
                // only properties named exactly Image and BigImage are skipped.
                if (ignorProperties.Contains(prop.Name))
                    continue;

                ExecutePropertyChanged(prop.Name);
            }
        }

        #endregion

        #region ILessonSubItemContract Implementation

        /// <summary>
        /// These are fixed values: an article belongs to no block (0), never reports a user answer
        /// and always reports itself as correctly answered.
        /// </summary>
        public int BlockNum { get { return 0; } }
        public bool IsUserCommited { get { return false; } }
        public bool IsCorrectAnswered { get { return true; } }
        public string MainText { get {return this.Text;}}        
        public string AdditionalText { get {return this.Title;}}
        public ILessonItemContract LessonItem { get { return null;}}

        #endregion
 
    }
}
