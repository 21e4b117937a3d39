/*
 * Reads articles from the ADK register and the company database. GetArticleNumbers runs an OLE DB
 * query and returns its first column; the query is either the one stored in the article settings
 * or a parameterised search. GetArticle opens one register record. GetArticle_FromVismaModel
 * copies that record into a plain ArticleModel by matching property names, and
 * ConvertToBelnolioAdkArticle goes the other way, building a new record object from a model.
 */
using BildDokument.DataTypes;
using BildDokument.Helpers;
using BildDokument.Models;
using BELNOLIO.Adk;
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace BildDokument.Controllers
{
    public class ArticleController
    {
        public IEnumerable<string> GetArticleNumbers(ArticleSettings prefs)
        {
            // Passing a null query makes the other overload fall back to prefs.Query.
            return this.GetArticleNumbers(prefs, null);
        }

        /// <summary>
        /// Each result is the first column of a row turned into a string and trimmed, so a row
        /// holding "  1001 " yields "1001"; a query with no rows yields an empty array.
        /// </summary>
        public IEnumerable<string> GetArticleNumbers(ArticleSettings prefs, SearchArticleQuery query)
        {
            try
            {
                using (var cn = new OleDbConnection(Globals.GetAdminAdoConnectionString()))
                {
                    try
                    {
                        cn.Open();

                        OleDbCommand x;

                        if (query == null)
                        {
                            x = new OleDbCommand(prefs.Query, cn);
                        }
                        else
                        {
                            x = new OleDbCommand(query.Query, cn);

                            // OLE DB binds text-command parameters by position, not by name, so
                            // the order in which query.Parameters enumerates must match the order
                            // of the ? placeholders in query.Query.
                            foreach (var item in query.Parameters)
                            {
                                x.Parameters.AddWithValue(item.Key, item.Value);
                            }
                        }

                        var c = new OleDbDataAdapter(x);
                        var t = new DataTable("Articles");

                        c.Fill(t);
                        return t.Select().Select(row => row[0].ToString().Trim()).ToArray();
                    }
                    finally
                    {
                        // The connection is closed here and disposed again by the using block,
                        // which also covers failures from Open or Fill.
                        cn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at debug level and rethrown unchanged, so callers still see
                // the original exception.
                LogController.Log.Debug(nameof(GetArticleNumbers), ex);
                throw;
            }
        }

        /// <summary>
        /// The article's register record, which the caller disposes. An unknown number throws.
        /// </summary>
        public Article GetArticle(string articleNo)
        {
            var article = new Article();
            if (!article.AdkNavFind(articleNo, true, true))
            {
                // The record that was not found is disposed before throwing, because the caller
                // never receives it and so cannot dispose it.
                article.Dispose();
                throw new Exception("Hittade inte artikel " + articleNo);
            }

            return article;
        }

        /// <summary>
        /// A copy of the article that outlives its record: each ArticleModel property is read from
        /// the Article property of the same name.
        /// </summary>
        public static ArticleModel GetArticle_FromVismaModel(string articleNo)
        {
            using (var article = new ArticleController().GetArticle(articleNo))
            {
                var model = new ArticleModel();
                foreach (var property in typeof(ArticleModel).GetProperties())
                {
                    // Every ArticleModel property must exist on Article with a type that SetValue
                    // accepts. A missing name makes GetProperty return null and throws
                    // NullReferenceException, and a mismatched type throws from SetValue.
                    property.SetValue(model, typeof(Article).GetProperty(property.Name).GetValue(article, null), null);
                }

                // The model is returned while the using block disposes the record, so the copy
                // holds plain values only.
                return model;
            }
        }

        internal static Article ConvertToBelnolioAdkArticle(ArticleModel model)
        {
            // Only the properties listed here are copied, and any other Article property keeps its
            // default. The returned record is new and belongs to the caller.
            return new Article
            {
                Number = model.Number,
                Name = model.Name,
                Accounting_code = model.Accounting_code,
                Active = model.Active,
                ArticleName = model.ArticleName,
                ArticleNumber = model.ArticleNumber,
                BAKDAT = model.BAKDAT,
                Bar_code = model.Bar_code,
                Bar_code_type = model.Bar_code_type,
                Closing_flag = model.Closing_flag,
                Contribution_degree_last_year = model.Contribution_degree_last_year,
                Contribution_degree_parcel_last_year = model.Contribution_degree_parcel_last_year,
                Contribution_degree_parcel_this_year = model.Contribution_degree_parcel_this_year,
                Contribution_degree_this_year = model.Contribution_degree_this_year,
                Contribution_degree_total_last_year = model.Contribution_degree_total_last_year,
                Contribution_degree_total_this_year = model.Contribution_degree_total_this_year,
                Contribution_margin_last_year = model.Contribution_margin_last_year,
                Contribution_margin_parcel_last_year = model.Contribution_margin_parcel_last_year,
                Contribution_margin_parcel_this_year = model.Contribution_margin_parcel_this_year,
                Contribution_margin_this_year = model.Contribution_margin_this_year,
                Contribution_margin_total_last_year = model.Contribution_margin_total_last_year,
                Contribution_margin_total_this_year = model.Contribution_margin_total_this_year,
                Disposable_in_stock = model.Disposable_in_stock,
                Document_path = model.Document_path,
                Estimated_cargo_fee = model.Estimated_cargo_fee,
                Estimated_other = model.Estimated_other,
                Estimated_purchase_price = model.Estimated_purchase_price,
                Estimated_total_purchase_price = model.Estimated_total_purchase_price,
                Export_code = model.Export_code,
                Group = model.Group,
                Image_path = model.Image_path,
                Inactive = model.Inactive,
                INVFLG = model.INVFLG,
                Land_of_origin = model.Land_of_origin,
                Land_of_origin_code = model.Land_of_origin_code,
                Name_x = model.Name_x,
                Parcel = model.Parcel,
                Place_in_stock = model.Place_in_stock,
                Price = model.Price,
                Price_list = model.Price_list,
                PRISAENDAT = model.PRISAENDAT,
                Quantity_in_stock = model.Quantity_in_stock,
                Remark1 = model.Remark1,
                Remark2 = model.Remark2,
                Short_name = model.Short_name,
                Sort_order = model.Sort_order,
                Stock_goods = model.Stock_goods,
                Supplier_number = model.Supplier_number,
                Tax_reduction_types_id = model.Tax_reduction_types_id,
                Time_of_delivery = model.Time_of_delivery,
                TMPILAGER = model.TMPILAGER,
                TMPINVANT = model.TMPINVANT,
                TMPINVDAT = model.TMPINVDAT,
                Turnover_rate = model.Turnover_rate,
                Type = model.Type,
                Type_of_article = model.Type_of_article,
                Unit_code = model.Unit_code,
                Volume = model.Volume,
                Webshop = model.Webshop,
                Weight = model.Weight,
                Maximum_order = model.Maximum_order,
                Minimum_order = model.Minimum_order,
            };
        }
    }
}
