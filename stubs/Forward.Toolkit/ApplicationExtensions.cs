// Stand-in for the maker's Forward.Toolkit WPF extensions, which no registry serves:
// only the one extension method that SharedNetExam calls, doing its work with WPF itself.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Forward.Toolkit.WPF.Extensions
{
    public static class ApplicationExtensions
    {
        /// <summary>
        /// Загружает словарь ресурсов и добавляет его в ресурсы приложения.
        /// </summary>
        /// <param name="path">Путь к словарю в вызывающей сборке (например "/Themes/Generic.xaml")</param>
        /// <param name="flag">Флаг инструментария; SharedNetExam передаёт false, заглушка его не использует</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RegisterResource(this Application application, string path, bool flag)
        {
            string uri = "pack://application:,,,/" + Assembly.GetCallingAssembly().GetName().Name + ";component" + path;
            application.Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri(uri, UriKind.Absolute) });
        }
    }
}
