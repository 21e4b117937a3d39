/*
 * Splits supplier article-number strings into parts. GetBaseArticleNo drops the last
 * space-separated token. GetTDData fills a NormeFenData with brand, base number and colour by
 * trying a regex layout, then a fixed 10-character layout, then fixed offsets. Fields of
 * NormeFenData stay null unless a branch sets them.
 */
using System;
using System.Text.RegularExpressions;

namespace BildDokument.Helpers
{
    public class NormeFenHelper
    {
        public static string GetBaseArticleNo(string str)
        {
            if (String.IsNullOrWhiteSpace(str))
                return String.Empty;

            // Cuts at the last space: "ab12 05" gives "AB12" and "a b c" gives "A B". With no
            // space, the whole string is upper-cased.
            int pos = str.LastIndexOf(' ');

            if (-1 == pos)
            {
                return str.ToUpper();
            }

            return str.Substring(0, pos).ToUpper();
        }

        public static NormeFenData GetTDData(string str)
        {
            NormeFenData ret = new NormeFenData();

            if (String.IsNullOrWhiteSpace(str))
                return ret;

            // Needs a final whitespace-separated token that ends in digits. Group 1 is everything
            // before that last separator.
            Regex regEx = new Regex(@"(((\w[\w|\d]*)\s)?([\w|\d\S]+))\s(\w*\d+)");

            if (regEx.IsMatch(str))
            {
                Match m1 = regEx.Match(str);
                // Brand is the fixed value "850" in both matched layouts.
                ret.Brand = "850";
                ret.BaseArticleNo = m1.Groups[1].Value??String.Empty;
                ret.Colour = GetArticleColor(m1.Groups, str);
            }
            else if (str.Length == 10)
            {
                ret.Brand = "850";
                ret.BaseArticleNo = str.Substring(0, 4);
                ret.Colour = str.Substring(5, 2);
            }
            else
            {
                // Each cut has its own catch so a short string keeps the fields that fit. Length 3
                // to 7 sets only Brand, 8 to 11 also sets BaseArticleNo, 12 or more also sets
                // Colour, and under 3 sets nothing.
                try
                {
                    ret.Brand = str.Substring(0, 3);
                }
                catch { }

                try
                {
                    ret.BaseArticleNo = str.Substring(0, 8);
                }
                catch { }

                try
                {
                    ret.Colour = str.Substring(9, 3);
                }
                catch { }
            }

            return ret;
        }

        private static string GetArticleColor(GroupCollection groups, string str)
        {
            // Split() with no separator splits on any whitespace, and runs of spaces yield empty
            // entries that count toward the length. Four or more parts return the third and
            // exactly three return the second, so "A B C D" gives "C".
            string[] split = str.Split();
            

            if (split.Length >= 4)
            {
                return split[2];
            }
            else if (split.Length == 3)
            {
                return split[1];
            }

            return String.Empty;
        }
    }

    public class NormeFenData
    {
        public string BaseArticleNo { get; set; }
        public string Brand { get; set; }
        public string Colour { get; set; }
    }
}
