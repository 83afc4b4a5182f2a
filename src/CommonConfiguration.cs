namespace SharedNetExam
{  
    public abstract class CommonConfiguration
    {
        private const string PackagePath = "pack://application:,,,/SharedNetExam;component";

        public static string ThemeStyleName
        {
            get
            {
                // Changing this name changes the folder that every image URI points to.
                return "EmeraldStyle";
            }
        }

        private static string PicsPath
        {
            get
            {
                return PackagePath + "/Pics/" + ThemeStyleName;
            }
        }

        public static string DefaultImageUri
        {
            get
            {
                return PicsPath + "/default_pic_big.png";
            }
        }

        public static string DefaultPreviewImageUri
        {
            get
            {
                return PicsPath + "/default_pic_preview.png";
            }
        }
    }
}
