/*
 * Wraps an Article for list display, turning its fields into localized label strings, and converts
 * whole collections between articles and their wrappers in both directions.
 */
using System.Collections.ObjectModel;
using Framework.Portable.CP.Models;
using BRIVETO.CP.Auftrag.ResourceFiles;
using BRIVETO.CP.Auftrag.Util;

using Xamarin.Forms;

namespace BRIVETO.CP.Auftrag.ViewModels
{
    class ArticleViewModel
    {

        /// <summary>
        /// Leaves Article null, so Article must be set before any display property is read.
        /// </summary>
        public ArticleViewModel()
        {

        }

        public ArticleViewModel(Article bArticle)
        {
            Article = bArticle;
        }

        public Article Article { get; set; }

        public string ShowPackUnit2
        {
            get
            {
                // Builds "label: value" from the localized label and the raw field.
                return AppResources.PackUnit + ": " + Article.pack_unit_2;
            }
        }
        public string ShowCurrentPositionAmount
        {
            get
            {
                return AppResources.Amount + ": " + Article.Amount;
            }
        }
        public string ShowIs99
        {
            get
            {
                // Maps the flag to the localized yes or no word.
                if (Article.is99)
                {
                    return AppResources.Yes;
                }
                else
                {
                    return AppResources.No;
                }
            }
        }
        /// <summary>
        /// A non-empty substitute article text always wins; only when it is missing does the status
        /// code choose a label.
        /// </summary>
        public string SubstArticle
        {
            get
            {
                // Codes other than "1", "2" and "3" keep this empty default, so the property
                // returns "".
                string output = "";

                if (string.IsNullOrEmpty(Article.subst_article))
                {
                    switch (Article.z_art_status_cd)
                    {
                        case "1":
                            output = AppResources.Locked;
                            break;
                        case "2":
                            output = AppResources.Discontinued;
                            break;
                        case "3":
                            output = AppResources.NewArticle;
                            break;
                    }
                }
                else
                {
                    output = Article.subst_article;
                }

                return output;
            }
        }

        /// <summary>
        /// Builds a new collection in the same order, one wrapper per article; later changes to the
        /// input collection are not reflected here, but each wrapper shares its Article instance.
        /// </summary>
        public static ObservableCollection<ArticleViewModel> GetOCFromBArticles(ObservableCollection<Article> articles)
        {
            var outputCollection = new ObservableCollection<ArticleViewModel>();

            foreach (var article in articles)
            {
                outputCollection.Add(new ArticleViewModel(article));
            }

            return outputCollection;
        }
        /// <summary>
        /// Returns the wrapped Article instances themselves, so edits made through the wrappers
        /// show in the result.
        /// </summary>
        public static ObservableCollection<Article> GetOCFromArticleViewModel(ObservableCollection<ArticleViewModel> articleViewModelList)
        {
            var output = new ObservableCollection<Article>();

            foreach (var articleVM in articleViewModelList)
            {
                output.Add(articleVM.Article);
            }

            return output;
        }

    }
}
