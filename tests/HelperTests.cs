/*
 * Checks three helpers. Logger writes lines of the form "timestamp: message" and writes a message
 * repeated twice in a row only once. A log path whose directory does not exist must not throw.
 * callFunctionFromThread runs a delegate on a thread other than the caller's. The default image
 * URIs and the theme are compiled into the assembly's WPF resources.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using SharedNetExam;
using Xunit;

namespace SharedNetExam.Tests
{
    public class HelperTests
    {
        [Fact]
        public void Logger_WritesTimestampedLinesOnce()
        {
            string file = Path.GetTempFileName();
            try
            {
                var logger = new Logger(file);
                logger.Write("Клиент подключён");
                logger.Write("Клиент подключён");
                logger.Write("Билет сдан");

                var lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                Assert.EndsWith(": Клиент подключён", lines[0]);
                Assert.EndsWith(": Билет сдан", lines[1]);
                // The timestamp is whatever precedes ": message"; it is parsed with the current
                // culture and must lie within one minute of now.
                DateTime stamp = DateTime.Parse(lines[0].Substring(0, lines[0].Length - ": Клиент подключён".Length));
                Assert.True(Math.Abs((DateTime.Now - stamp).TotalMinutes) < 1);
            }
            finally
            {
                File.Delete(file);
            }

            // Файл, который нельзя записать, не роняет программу
            new Logger(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "log.txt")).Write("сообщение");
        }

        [Fact]
        public void CallFunctionFromThread_RunsOnAnotherThread()
        {
            int caller = Thread.CurrentThread.ManagedThreadId;
            // worker starts equal to caller, so if the delegate never runs the final NotEqual
            // fails; the 10-second wait keeps a hung thread from blocking the test.
            int worker = caller;
            using (var done = new ManualResetEventSlim())
            {
                NetExamHelper.callFunctionFromThread(() => { worker = Thread.CurrentThread.ManagedThreadId; done.Set(); });
                Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
            }
            Assert.NotEqual(caller, worker);
        }

        [Fact]
        public void DefaultImagesAndTheme_AreBuiltIn()
        {
            var assembly = typeof(CommonConfiguration).Assembly;
            string[] keys;
            // The WPF build stores compiled XAML and resource files in the
            // "SharedNetExam.g.resources" manifest resource, keyed by relative path.
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("SharedNetExam.g.resources")))
                keys = reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToArray();

            const string component = "pack://application:,,,/SharedNetExam;component/";
            foreach (string uri in new[] { CommonConfiguration.DefaultImageUri, CommonConfiguration.DefaultPreviewImageUri })
            {
                Assert.StartsWith(component, uri);
                // The part of each pack URI after the component prefix, lowercased, must appear
                // among the resource keys.
                Assert.Contains(uri.Substring(component.Length).ToLowerInvariant(), keys);
            }
            // The compiled form of Themes/Generic.xaml must be present.
            Assert.Contains("themes/generic.baml", keys);
        }
    }
}
