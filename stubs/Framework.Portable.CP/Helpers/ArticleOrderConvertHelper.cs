// Stand-in for the maker's Framework.Portable.CP (not served by any registry): turns an article
// into a new order position.
using Framework.Portable.CP.Models;

namespace Framework.Portable.CP.Helpers
{
    public static class ArticleOrderConvertHelper
    {
        public static OrderPos ConvertArticle2OrderPos(this Article article)
        {
            return new OrderPos
            {
                ArtNo = article.art_no,
                Ean = article.ean_no_1,
                Menge = article.Amount,
                desc_1 = article.desc_1,
                desc_2 = article.desc_2,
                Calc_Desc_1 = article.desc_1,
                Calc_Desc_2 = article.desc_2,
                subst_article = article.subst_article,
                z_art_status_cd = article.z_art_status_cd,
                pack_unit_1 = article.pack_unit_1,
                pack_unit_2 = article.pack_unit_2,
                z_pack_unit = article.z_pack_unit,
                color_code = article.color_code,
                is99 = article.is99
            };
        }
    }
}
