/*
 * Builds a two-question ticket in memory and treats each command-line argument as the chosen
 * answer number for the question at the same position, passing it to AcceptAnswer. It then prints,
 * per question, whether an answer was committed and whether it was graded correct, followed by the
 * ticket's error count.
 */
using System;
using SharedNetExam;

namespace Example
{
    /// <summary>
    /// Пример клиента: билет из двух вопросов, номера выбранных ответов берутся из аргументов.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var ticket = new TicketContract();
            // The fourth argument is the 1-based number of the correct answer, so answer 2 is
            // correct here and answer 1 is correct for question 2.
            AddQuestion(ticket, 1, "Разрешён ли обгон на пешеходном переходе?", 2, "Разрешён", "Запрещён", "Разрешён днём");
            AddQuestion(ticket, 2, "Какой знак предупреждает о железнодорожном переезде?", 1, "Знак 1.1", "Знак 2.4", "Знак 3.1");

            for (int i = 0; i < ticket.Questions.Count; i++)
            {
                int num;
                // Arguments beyond the question count are ignored, and a missing or non-numeric
                // argument leaves that question unanswered; with arguments "2 1" both picks match
                // the correct answers set above.
                if (i < args.Length && int.TryParse(args[i], out num))
                    ticket.AcceptAnswer(new[] { new AnswerContract { QuestionID = ticket.Questions[i].ID, Num = num, IsUserSelected = true } });
            }

            foreach (var question in ticket.Questions)
                Console.WriteLine("Вопрос {0}: {1}, {2}", question.Num,
                    question.IsUserCommited ? "ответ дан" : "без ответа",
                    question.IsCorrectAnswered ? "верно" : "неверно");
            Console.WriteLine("Ошибок: {0}", ticket.ErrorCount);
        }

        private static void AddQuestion(TicketContract ticket, int num, string text, int correct, params string[] answers)
        {
            var question = new QuestionContract { ID = Guid.NewGuid(), Num = num, QuestionText = text };
            for (int i = 0; i < answers.Length; i++)
                question.Answers.Add(new AnswerContract { Num = i + 1, AnswerText = answers[i], IsCurrect = i + 1 == correct, QuestionID = question.ID });
            ticket.Questions.Add(question);
        }
    }
}
