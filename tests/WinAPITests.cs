/*
 * Shows a WinForms window with a unique title and pumps messages so that it appears. It then
 * checks that ExistWindow finds that title and does not find an unused one.
 */
using System;
using System.Windows.Forms;
using SharedNetExam;
using Xunit;

namespace SharedNetExam.Tests
{
    public class WinAPITests
    {
        [Fact]
        public void ExistWindow_FindsAnOpenWindowByTitle()
        {
            string title = "Экзамен " + Guid.NewGuid();
            using (var form = new Form { Text = title })
            {
                form.Show();
                System.Windows.Forms.Application.DoEvents();

                Assert.True(WinAPI.ExistWindow(title));
                Assert.False(WinAPI.ExistWindow("Нет такого окна " + Guid.NewGuid()));
            }
        }
    }
}
