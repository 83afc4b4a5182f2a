/*
 * Groups theory articles into a chapter that acts as an ILessonItemContract, with SubItems
 * exposing the Articles collection as generic sub-items. ContentCategoriesEx turns a content
 * category into a flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SharedNetExam
{
    /// <summary>
    /// Содержит в себе информацию по теории.
    /// </summary>
    [DataContract]
    public class TheoryChapterContract : ILessonItemContract
    {
        [DataMember]
        public ContentCategories TheoryKind { get; set; }

        /// <summary>
        /// Статьи тему.
        /// </summary>
        [DataMember]
        public ObservableCollection<TheoryArticleContract> Articles { get; set; }

        public TheoryChapterContract()
        {
            this.Articles = new ObservableCollection<TheoryArticleContract>();
        }

        #region ILessonItemContract Members

        public IEnumerable<ILessonSubItemContract> SubItems
        {
            // This returns the current Articles instance itself, not a copy.
            get { return this.Articles; }
        }

        #endregion
    }

    public static class ContentCategoriesEx
    {
        public static bool ToBoolean(this ContentCategories cat)
        {
            // Standart gives true and User_Generated gives false.
            return cat == ContentCategories.Standart;
        }
    }
}
