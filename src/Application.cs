/*
 * Adds two shared images to the WPF application. InitializeAdditionalResources registers the theme
 * dictionary and merges a dictionary of bitmaps loaded from CommonConfiguration URIs. The getters
 * read those bitmaps back by key, and the as cast yields null if no ImageSource is stored under a
 * key.
 */
using System.Windows;
using Forward.Toolkit.WPF.Extensions;

namespace SharedNetExam
{
    public class Application : System.Windows.Application
    {
        public System.Windows.Media.ImageSource DefaultImage
        {
            get { return Resources["DefaultImage"] as System.Windows.Media.ImageSource; }
        }

        public System.Windows.Media.ImageSource DefaultPreviewImage
        {
            get { return Resources["DefaultPreviewImage"] as System.Windows.Media.ImageSource; }
        }

        protected void InitializeAdditionalResources()
        {                    
            this.RegisterResource("/Themes/Generic.xaml", false);
            // The keys here must match the strings the getters use, and each bitmap loads from an
            // absolute pack URI.
            this.Resources.MergedDictionaries.Add(new ResourceDictionary { 
                { "DefaultImage", new System.Windows.Media.Imaging.BitmapImage(new System.Uri(CommonConfiguration.DefaultImageUri, System.UriKind.Absolute)) },
                { "DefaultPreviewImage", new System.Windows.Media.Imaging.BitmapImage(new System.Uri(CommonConfiguration.DefaultPreviewImageUri, System.UriKind.Absolute)) }
            });
        }
    }
}
