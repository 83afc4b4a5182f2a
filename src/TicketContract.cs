/*
 * Holds a ticket's questions and applies a user's answer selections to them. AcceptAnswer takes a
 * batch of answers for one question and matches it by question ID, then each answer by number. It
 * writes IsUserSelected only after every item has matched, so a partly invalid batch changes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SharedNetExam
{
    /// <summary>
    /// Объект билет
    /// </summary>
    [DataContract]
    public class TicketContract : ILessonItemContract
    {
        public TicketContract()
        {
            Questions = new ObservableCollection<QuestionContract>();
        }

        [DataMember]
        public ObservableCollection<QuestionContract> Questions { get; set; }

        public void AcceptAnswer(IEnumerable<AnswerContract> answers)
        {
            if (answers == null || Questions == null)
                return;

            List<AnswerContract> answs = answers.ToList();
            if (answs.Count == 0)
                return;
            var questionId = answs[0].QuestionID;

            // Все ответы должны быть на один и тот же вопрос
            if (answs.Any(answer => answer.QuestionID != questionId))
                return;

            var question = Questions.FirstOrDefault(a => a.ID == questionId);
            if (question == null || question.Answers == null)
                return;

            // The matches are stored first so that validation finishes before any answer is
            // modified. If two stored answers share a Num, the first one found is used.
            var updates = answs.Select(answer => 
                new {
                    Answer = question.Answers.FirstOrDefault(a => a.Num == answer.Num),
                    IsUserSelected = answer.IsUserSelected 
                }).ToList();

            // Все ответы должны найтись, иначе присходит огибка
            if (updates.Any(update => update.Answer == null))
                return;

            foreach (var update in updates)
            {
                update.Answer.IsUserSelected = update.IsUserSelected;
            }
        }

        /// <summary>
        /// Количество ошибок в билете
        /// </summary>
        public int ErrorCount
        {
            // A question counts as an error unless exactly one selected answer is correct, so
            // picking nothing, or picking two correct answers, adds one.
            get { return this.Questions.Count(q => !q.IsAnswersCurrected); }
        }

        #region ILessonItemContract Members

        public IEnumerable<ILessonSubItemContract> SubItems
        {
            get { return this.Questions; }
        }

        #endregion
    }
}
