// Stand-in for the maker's Framework.Portable.CP (not served by any registry): one position of an
// order, with the display values the cart cells bind.
using System;
using SQLite;
using Xamarin.Forms;

namespace Framework.Portable.CP.Models
{
    public class OrderPos
    {
        public OrderPos()
        {
            ID = Guid.NewGuid();
        }

        [PrimaryKey]
        public Guid ID { get; set; }
        public Guid OrderID { get; set; }
        public int Pos { get; set; }
        public string ArticlePosIdentifier { get; set; }
        public string ArtNo { get; set; }
        public string Ean { get; set; }
        public int Menge { get; set; }
        public string desc_1 { get; set; }
        public string desc_2 { get; set; }
        public string Calc_Desc_1 { get; set; }
        public string Calc_Desc_2 { get; set; }
        public string subst_article { get; set; }
        public string z_art_status_cd { get; set; }
        public int pack_unit_1 { get; set; }
        public int pack_unit_2 { get; set; }
        public int z_pack_unit { get; set; }
        public string color_code { get; set; }
        public bool is99 { get; set; }

        [Ignore]
        public Color ShowColorCode => Article.ColorOf(color_code);

        [Ignore]
        public Color GetLabelTextColor => Article.TextColorOf(z_art_status_cd);

        [Ignore]
        public string ShowPackUnit2 => pack_unit_2.ToString();
    }
}
