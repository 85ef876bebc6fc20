// Stand-in for the maker's Framework.Portable.CP (not served by any registry): an article of the
// downloaded master data.
using SQLite;
using Xamarin.Forms;

namespace Framework.Portable.CP.Models
{
    public class Article
    {
        [PrimaryKey]
        public string art_no { get; set; }
        public string desc_1 { get; set; }
        public string desc_2 { get; set; }
        public string ean_no_1 { get; set; }
        public string subst_article { get; set; }
        /// <summary>"1" locked, "2" discontinued, "3" new.</summary>
        public string z_art_status_cd { get; set; }
        public int pack_unit_1 { get; set; }
        public int pack_unit_2 { get; set; }
        public int z_pack_unit { get; set; }
        /// <summary>Hex colour of the strip beside the article, empty for none.</summary>
        public string color_code { get; set; }

        [Ignore]
        public int Amount { get; set; }

        [Ignore]
        public bool is99 { get; set; }

        [Ignore]
        public Color ShowColorCode => ColorOf(color_code);

        [Ignore]
        public Color GetLabelTextColor => TextColorOf(z_art_status_cd);

        public Article Copy()
        {
            return (Article)MemberwiseClone();
        }

        internal static Color ColorOf(string colorCode)
        {
            return string.IsNullOrEmpty(colorCode) ? Color.Transparent : Color.FromHex(colorCode);
        }

        // Locked and discontinued articles show their number in red.
        internal static Color TextColorOf(string statusCode)
        {
            return statusCode == "1" || statusCode == "2" ? Color.Red : Color.Black;
        }
    }
}
