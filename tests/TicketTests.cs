/*
 * Exercises the exam contract types. It covers grading through AcceptAnswer and the rejection of
 * invalid answer batches. It also covers how tickets and theory chapters expose sub-items,
 * BlockNum grouping, UpdateState notifications, DataContractSerializer round trips and the
 * ClientInfo.ToString format. MakeTicket builds the shared fixture, Choice builds a selection
 * message and Selections flattens every IsUserSelected flag so whole-ticket state can be compared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using SharedNetExam;
using Xunit;

namespace SharedNetExam.Tests
{
    public class TicketTests
    {
        // Билет из двух вопросов, по три ответа; правильный ответ вопроса 1 - №2, вопроса 2 - №3.
        private static TicketContract MakeTicket()
        {
            // The correct answer is the one with a == q + 1: answer 2 for question 1 and answer 3
            // for question 2.
            var ticket = new TicketContract();
            for (int q = 1; q <= 2; q++)
            {
                var question = new QuestionContract { ID = Guid.NewGuid(), Num = q, QuestionText = "Вопрос " + q };
                for (int a = 1; a <= 3; a++)
                    question.Answers.Add(new AnswerContract { Num = a, AnswerText = "Ответ " + a, IsCurrect = a == q + 1, QuestionID = question.ID });
                ticket.Questions.Add(question);
            }
            return ticket;
        }

        private static AnswerContract Choice(QuestionContract question, int num)
        {
            // Only the question ID and answer number identify the target answer; the text and
            // correctness are left unset.
            return new AnswerContract { QuestionID = question.ID, Num = num, IsUserSelected = true };
        }

        private static bool[] Selections(TicketContract ticket)
        {
            // Flags come in question order, then answer order, giving six values for the fixture.
            return ticket.Questions.SelectMany(q => q.Answers).Select(a => a.IsUserSelected).ToArray();
        }

        [Fact]
        public void AcceptAnswer_GradesTheTicket()
        {
            var ticket = MakeTicket();
            // Unanswered questions already count as errors, so a fresh two-question ticket has 2.
            Assert.Equal(2, ticket.ErrorCount);

            ticket.AcceptAnswer(new[] { Choice(ticket.Questions[0], 2) });
            // Answer 1 on question 2 is wrong, leaving one error after one right and one wrong
            // pick.
            ticket.AcceptAnswer(new[] { Choice(ticket.Questions[1], 1) });

            Assert.True(ticket.Questions[0].IsUserCommited);
            Assert.True(ticket.Questions[0].IsCorrectAnswered);
            Assert.True(ticket.Questions[1].IsUserCommited);
            Assert.False(ticket.Questions[1].IsCorrectAnswered);
            Assert.Equal(1, ticket.ErrorCount);

            // Ответ можно сменить: снять выбор с №1 и выбрать №3
            ticket.AcceptAnswer(new[] { new AnswerContract { QuestionID = ticket.Questions[1].ID, Num = 1 }, Choice(ticket.Questions[1], 3) });
            // The batch clears answer 1, since IsUserSelected defaults to false, and selects
            // answer 3, so both questions are now correct.
            Assert.Equal(0, ticket.ErrorCount);
        }

        [Fact]
        public void AcceptAnswer_IgnoresInvalidAnswers()
        {
            var ticket = MakeTicket();
            ticket.AcceptAnswer(new[] { Choice(ticket.Questions[0], 1) });
            // The snapshot is taken after one valid pick. Each following batch holds at least one
            // invalid element, and the test expects nothing from it to be applied, not even its
            // valid part.
            var before = Selections(ticket);

            // ответы на два вопроса сразу
            ticket.AcceptAnswer(new[] { Choice(ticket.Questions[0], 2), Choice(ticket.Questions[1], 3) });
            // номер ответа, которого у вопроса нет (вместе с верным)
            ticket.AcceptAnswer(new[] { Choice(ticket.Questions[1], 3), Choice(ticket.Questions[1], 4) });
            // неизвестный вопрос
            ticket.AcceptAnswer(new[] { new AnswerContract { QuestionID = Guid.NewGuid(), Num = 1, IsUserSelected = true } });

            Assert.Equal(before, Selections(ticket));
        }

        [Fact]
        public void LessonItems_ExposeTheirSubItems()
        {
            var ticket = MakeTicket();
            ticket.AcceptAnswer(new[] { Choice(ticket.Questions[0], 2) });
            // For a ticket, the sub-items are its questions, and both MainText and AdditionalText
            // return the question text.
            ILessonItemContract item = ticket;
            var subItems = item.SubItems.ToList();
            Assert.Equal(new[] { "Вопрос 1", "Вопрос 2" }, subItems.Select(s => s.MainText));
            Assert.Equal(new[] { "Вопрос 1", "Вопрос 2" }, subItems.Select(s => s.AdditionalText));
            Assert.Equal(new[] { true, false }, subItems.Select(s => s.IsUserCommited));
            Assert.Equal(new[] { true, false }, subItems.Select(s => s.IsCorrectAnswered));

            var chapter = new TheoryChapterContract();
            chapter.Articles.Add(new TheoryArticleContract { Title = "Заголовок", Text = "Текст статьи" });
            // For an article, MainText is the body and AdditionalText the title; an article is
            // never committed yet counts as correct.
            ILessonSubItemContract article = ((ILessonItemContract)chapter).SubItems.Single();
            Assert.Equal("Текст статьи", article.MainText);
            Assert.Equal("Заголовок", article.AdditionalText);
            Assert.False(article.IsUserCommited);
            Assert.True(article.IsCorrectAnswered);

            // ToBoolean maps Standart to true and User_Generated to false.
            Assert.True(ContentCategories.Standart.ToBoolean());
            Assert.False(ContentCategories.User_Generated.ToBoolean());
        }

        [Fact]
        public void BlockNum_GroupsQuestionsByFive()
        {
            var blocks = Enumerable.Range(1, 20).Select(n => new QuestionContract { Num = n }.BlockNum);
            // Questions 1–5 fall in block 1, 6–10 in block 2 and so on up to 20 in block 4;
            // numbers outside 1..20 give block 0.
            Assert.Equal(Enumerable.Range(1, 20).Select(n => (n + 4) / 5), blocks);
            Assert.Equal(0, new QuestionContract { Num = 0 }.BlockNum);
            Assert.Equal(0, new QuestionContract { Num = 21 }.BlockNum);
        }

        [Fact]
        public void UpdateState_NotifiesAllButImages()
        {
            var question = new QuestionContract();
            var article = new TheoryArticleContract();
            var raised = new List<string>();
            question.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            article.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            question.UpdateState();
            article.UpdateState();

            // Assert.Equal compares order, so UpdateState must raise one notification per property
            // in reflection order, the question's first and then the article's, skipping Image and
            // BigImage.
            var expected = typeof(QuestionContract).GetProperties().Concat(typeof(TheoryArticleContract).GetProperties())
                .Select(p => p.Name).Where(n => n != "Image" && n != "BigImage");
            Assert.Equal(expected, raised);
        }

        private static T RoundTrip<T>(T value)
        {
            // The stream is rewound before reading because the write leaves the position at the
            // end.
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void Contracts_SurviveTheWire()
        {
            var ticket = MakeTicket();
            ticket.AcceptAnswer(new[] { Choice(ticket.Questions[1], 3) });
            var ticketCopy = RoundTrip(ticket);
            Assert.Equal(ticket.Questions.Select(q => q.ID), ticketCopy.Questions.Select(q => q.ID));
            Assert.Equal(Selections(ticket), Selections(ticketCopy));
            // After the round trip, question 2 is correct and question 1 is unanswered, so one
            // error remains.
            Assert.Equal(1, ticketCopy.ErrorCount);

            var client = new ClientInfo
            {
                Name = "Иванов И. И.",
                TestProcedure = e_test_procedures.p_dopog_class7,
                TimeOut = TimeSpan.FromMinutes(20),
                ErrorCount = 2,
                Birthday = new DateTime(1990, 5, 17),
                LessonKind = LessonKind.Theory
            };
            var clientCopy = RoundTrip(client);
            // ToString lists every property, so equal strings show that all ClientInfo fields
            // survived.
            Assert.Equal(client.ToString(), clientCopy.ToString());

            var chapter = new TheoryChapterContract { TheoryKind = ContentCategories.User_Generated };
            chapter.Articles.Add(new TheoryArticleContract { Title = "Заголовок", Image = new byte[] { 1, 2, 3 } });
            var chapterCopy = RoundTrip(chapter);
            Assert.Equal(ContentCategories.User_Generated, chapterCopy.TheoryKind);
            Assert.Equal("Заголовок", chapterCopy.Articles.Single().Title);
            // The byte-array image survives serialization byte for byte.
            Assert.Equal(new byte[] { 1, 2, 3 }, chapterCopy.Articles.Single().Image);
        }

        [Fact]
        public void ClientInfo_ToStringListsEveryProperty()
        {
            // ToString writes "Name=value;" for each property, starting with ID, Name, IsOk and
            // CategoryName. Unset values, such as CategoryName or Birthday, print as empty text.
            var client = new ClientInfo { ID = "s1", Name = "Петров", ErrorCount = 3 };
            string text = client.ToString();

            foreach (var prop in typeof(ClientInfo).GetProperties())
                Assert.Contains(prop.Name + "=", text);
            Assert.StartsWith("ID=s1;Name=Петров;IsOk=False;CategoryName=;", text);
            Assert.Contains(";ErrorCount=3;", text);
            Assert.Contains(";Birthday=;", text);
            Assert.EndsWith(";", text);
        }
    }
}
