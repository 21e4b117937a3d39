/*
 * Turns saved print profiles into jobs and runs them. CreateJobFromName clones the profile whose
 * name matches into a job of the matching kind. RunJob then dispatches on the job's runtime type
 * to one overload per document kind. Each overload loads articles or document rows, attaches an
 * image or image paths per article, loads a report template, registers the data under fixed source
 * names and passes the report to ExecuteJob, which opens the designer or prepares the report and
 * then previews, prints, exports a PDF or sends e-mail as the job settings ask. All overloads read
 * Globals.Instance.Settings and reconnect first, so settings must be loaded before any job runs.
 */
namespace BildDokument.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Media;
    using System.Reflection;
    using System.Windows.Forms;

    using BildDokument.DataTypes;
    using BildDokument.Helpers;
    using BildDokument.Models;

    using BELNOLIO.Adk;

    using BELNOLIO.Adk.Models;

    using FastReport;
    using FastReport.Export.Email;
    using FastReport.Export.Pdf;

    using log4net;

    /// <summary>
    /// The application controller.
    /// </summary>
    public static class ApplicationController
    {
        /// <summary>
        /// The logger.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///  Controlls if we are supposed to display GUI
        /// </summary>
        private static bool suppressGui = false;

        /// <summary>
        /// Gets the application model.
        /// </summary>
        public static ApplicationModel ApplicationModel
        {
            get
            {
                // Created on first read and reused on every later read; the backing store is the
                // private AppModel property declared below, so nothing else needs to initialise
                // it.
                if (AppModel == null)
                {
                    AppModel = new ApplicationModel();
                }

                return AppModel;
            }
        }

        /// <summary>
        /// Wraps the static suppressGui flag, so the value is shared by every job run in the
        /// process; ExecuteJob reads it to hide the print dialog even for jobs started from the
        /// GUI.
        /// </summary>
        public static bool DisableGui
        {
            get
            {
                return suppressGui;
            }

            set
            {
                suppressGui = value;
            }
        }

        /// <summary>
        /// Gets or sets the application model instance.
        /// </summary>
        private static ApplicationModel AppModel { get; set; }

        /// <summary>
        /// Creates a job from task name.
        /// </summary>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <returns>
        /// Returns the created job, if name exists in settings.
        /// </returns>
        public static Job CreateJobFromName(string name)
        {
            // Stays null when the matched profile is of a type none of the branches below handles,
            // and RunJob then rejects that null with an exception.
            Job job = null;
            // Names are compared after ToUpper on both sides, so "offer" and "OFFER" select the
            // same profile. No match returns null instead of throwing. A null name throws here as
            // soon as Templates holds at least one profile, because the lambda calls ToUpper on
            // it.
            if (!Globals.Instance.Settings.Templates.Any(m => m.ProfileName.ToUpper() == name.ToUpper()))
            {
                return null;
            }

            // First is used, so when two profiles have names that differ only by case, the one
            // earlier in Templates is the one that runs.
            Profile task = Globals.Instance.Settings.Templates.First(m => m.ProfileName.ToUpper() == name.ToUpper());
            // The checks run in this order and the first one that matches wins. Each branch stores
            // the result of task.Clone() in the job, not the stored profile itself, so ExecuteJob
            // writing PdfFilename into job.Settings later does not go through the Templates entry
            // directly.
            if (typeof(ArticleSettings).IsInstanceOfType(task))
            {
                job = new ArticleJob();
                job.Settings = (ArticleSettings)task.Clone();
            }
            else if (typeof(ArticleSettingsCustom1).IsInstanceOfType(task))
            {
                job = new ArticleCustom1Job();
                job.Settings = (ArticleSettingsCustom1)task.Clone();
                
            }
            else if (typeof(BookingSettings).IsInstanceOfType(task))
            {
                job = new BookingJob();
                job.Settings = (BookingSettings)task.Clone();
            }
            else if (typeof(OrderSettings).IsInstanceOfType(task))
            {
                job = new OrderJob();
                job.Settings = (OrderSettings)task.Clone();
            }
            else if (typeof(OfferSettings).IsInstanceOfType(task))
            {
                job = new OfferJob();
                job.Settings = (OfferSettings)task.Clone();
            }
            else if (typeof(OfferCustom1Settings).IsInstanceOfType(task))
            {
                job = new OfferCustom1Job();
                job.Settings = (OfferCustom1Settings)task.Clone();
            }
            else if (typeof(PriceListJobSettings).IsInstanceOfType(task))
            {
                job = new PriceListJob();
                job.Settings = (PriceListJobSettings)task.Clone();
            }

            return job;
        }

        /// <summary>
        /// Runs the given job.
        /// </summary>
        /// <param name="job">
        /// The job.
        /// </param>
        public static void RunJob(Job job)
        {
            // A null job is what CreateJobFromName returns for an unknown name or an unhandled
            // profile type, so this is where such a name surfaces as an error.
            if (job == null)
            {
                throw new Exception("Job has not been properly initialized.");
            }

            // sometimes when running from commandline we get Adk-not connected errors.
            Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);

            // The first matching check wins. OfferCustom1Job is tested before OfferJob and
            // ArticleCustom1Job before ArticleJob, so an instance that would pass both checks goes
            // to the custom overload. Each cast selects the overload for that static type at
            // compile time.
            if (typeof(OrderJob).IsInstanceOfType(job))
            {
                RunJob((OrderJob)job);
            }
            else if (typeof(OfferCustom1Job).IsInstanceOfType(job))
            {
                RunJob((OfferCustom1Job)job);
            }
            else if (typeof(OfferJob).IsInstanceOfType(job))
            {
                RunJob((OfferJob)job);
            }
            else if (typeof(ArticleCustom1Job).IsInstanceOfType(job))
            {
                RunJob((ArticleCustom1Job)job);
            }
            else if (typeof(ArticleJob).IsInstanceOfType(job))
            {
                RunJob((ArticleJob)job);
            }
            else if (typeof(BookingJob).IsInstanceOfType(job))
            {
                RunJob((BookingJob)job);
            }
            else if (typeof(PriceListJob).IsInstanceOfType(job))
            {
                RunJob((PriceListJob)job);
            }
            else
            {
                // Any other Job type ends here. A new job kind needs a branch here, a branch in
                // CreateJobFromName and its own RunJob overload.
                throw new NotImplementedException("Failed to locate method for Job: " + job.GetType().ToString());
            }
        }

        /// <summary>
        /// Runs the given job.
        /// </summary>
        /// <param name="job">
        /// The job.
        /// </param>
        public static void RunJob(ArticleJob job)
        {
            // Every exception in this overload is logged through ItemError and swallowed, so the
            // caller sees no exception. The offer, order, booking and price list overloads rethrow
            // instead.
            try
            {
                // sometimes when running from commandline we get Adk-not connected errors.
                Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);

                // add articles to report adapter
                ArticleController ctrl = new ArticleController();
                // No search filter is built for this job kind. GetArticleNumbers receives only the
                // profile settings and a null query, and its result is copied into an array before
                // the loops start.
                SearchArticleQuery query = null;
                string[] articles = ctrl.GetArticleNumbers(job.Settings as ArticleSettings, query).ToArray();
                // The company parameters are wrapped in a one-item list because RegisterData takes
                // a collection. The template reads them as the CompanySettings source.
                PrmController pc = new PrmController();
                var settings = new List<Prm>();
                settings.Add(pc.Get());

                // Get the articles
                List<ImageDocumentArticle> qaList = new List<ImageDocumentArticle>();
                // Progress runs in two passes, each bracketed by Begin and Stop. The first
                // advances one step per article while articles load, and the second one step per
                // article while images load.
                LogController.Instance.ProgressEventBegin(articles.Count());
                foreach (string artno in articles)
                {
                    LogController.Instance.ProgressEventStep(1);
                    LogController.Instance.ProgressStatusEvent("Artnr: " + artno);
                    ImageDocumentArticle doc = new ImageDocumentArticle();
                    // Each article is fetched separately by its number, so the number of lookups
                    // equals the number of articles returned by the search.
                    doc.Article = ArticleController.GetArticle_FromVismaModel(artno);
                    qaList.Add(doc);
                }

                LogController.Instance.ProgressEventStop();
                LogController.Instance.ProgressEventBegin(qaList.Count());

                foreach (var doc in qaList)
                {
                    LogController.Instance.ProgressEventStep(1);
                    LogController.Instance.ProgressStatusEvent("Laddar bilder: " + doc.Article.ArticleNumber);
                    // Candidate paths are tried in order and the first file that exists and loads
                    // wins; the break stops the search. A path that throws is logged at debug
                    // level and the next one is tried. When DefaultMaxWidth and DefaultMaxHeight
                    // are both 0, the file is loaded at full size. Any other pair goes through
                    // ResizeImage: for example, width 800 and height 0 sum to 800, so the image is
                    // resized.
                    List<string> images = ImageController.GetImageLocationFor(doc.Article, job.Settings, false);
                    Image defaultimage = null;
                    foreach (string path in images)
                    {
                        try
                        {
                            if (File.Exists(path))
                            {
                                if (Globals.Instance.Settings.DefaultMaxWidth + Globals.Instance.Settings.DefaultMaxHeight == 0)
                                {
                                    defaultimage = Image.FromFile(path);
                                }
                                else
                                {
                                    defaultimage = ImageController.ResizeImage(path, string.Empty, Globals.Instance.Settings.DefaultMaxWidth, Globals.Instance.Settings.DefaultMaxHeight, true);
                                }

                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogController.Log.Debug("Misslyckades med : " + path, ex);
                        }
                    }

                    // Stays null when no candidate exists or every one failed, and the report then
                    // receives that article with no image.
                    doc.Image = defaultimage;
                }

                LogController.Instance.NewMessage("Artiklar och bilder hämtade, förbereder utskrift");
                using (Report frx = new Report())
                {
                    frx.Clear();
                    // Lets the report engine keep prepared pages in a file cache instead of only
                    // in memory while the article list is laid out.
                    frx.UseFileCache = true;
                    string filename = job.Settings.ReportTemplate;
                    try
                    {
                        // An empty template setting falls back to the default article template. A
                        // path that is set but missing is logged and thrown, so it reaches the
                        // catch below like any other load error.
                        if (string.IsNullOrEmpty(filename))
                        {
                            // use local template from alias
                            filename = FilesystemHelper.GetDefaultTemplateFilename(TemplateFilesHelper.TemplateFiles.ArticleTemplate);
                        }
                        else if (!File.Exists(filename))
                        {
                            LogController.Instance.ItemError("Utskriftsmall kunde inte hittas: " + filename);
                            throw new Exception("Ingen utskriftsmall vald");
                        }

                        LogController.Instance.NewMessage("Laddar rapport: " + filename);
                        frx.Load(filename);
                    }
                    catch (Exception ex)
                    {
                        LogController.Log.Debug("Failed to start report", ex);
                        // A load failure is tolerated only when the StartDesigner setting is on.
                        // The report then carries on unloaded, so ExecuteJob can open the designer
                        // on it. Otherwise the error is rethrown to the outer catch. This overload
                        // does not consult job.Settings.Design here.
                        if (!Properties.Settings.Default.StartDesigner)
                        {
                            throw;
                        }
                    }

                    LogController.Instance.NewMessage("Skriver ut rapport");
                    // The template refers to the data by the names Articles and CompanySettings,
                    // so renaming either source breaks its binding in existing templates.
                    frx.RegisterData(qaList, "Articles");
                    frx.RegisterData(settings, "CompanySettings");
                    ExecuteJob(job, frx);
                }

                // Each article document is disposed and the list emptied once the report block has
                // finished. Only the successful path reaches these lines.
                qaList.ForEach(d => d.Dispose());
                qaList.Clear();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError(ex.Message, ex);
            }
            finally
            {
                // Forcing a collection in finally means it runs after both a finished job and a
                // logged failure, so the large image and report objects built above are reclaimed
                // before the next job.
                GC.Collect();
            }
        }

        /// <summary>
        /// Runs the given job.
        /// </summary>
        /// <param name="job">
        /// The job.
        /// </param>
        public static void RunJob(ArticleCustom1Job job)
        {
            // Builds the article list from the filter fields of job.Input and adds stock, booking,
            // brand, colour and optional price data to each article. It stores candidate image
            // paths rather than loaded images, then prints. Errors are logged and not rethrown.
            try
            {
                // ReportInfo holds exactly one item carrying the chosen price list. Later steps
                // fill in its name and currency through reportInfo.First(), and the template reads
                // it as the ReportInfo source.
                var reportInfo = new List<ArticleCustom1Data>();
                reportInfo.Add(
                    new ArticleCustom1Data()
                    {
                        Pricelist = job.Input.PriceList
                    });

                // sometimes when running from commandline we get Adk-not connected errors.
                Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);

                // add articles to report adapter
                ArticleController ctrl = new ArticleController();
                // The range, group and name-prefix fields from the job input become a search
                // query. job.Settings is passed with the as operator, which yields null when the
                // settings are not ArticleSettings.
                SearchArticleHelper query = new SearchArticleHelper();
                query.ArticleFrom = job.Input.ArticleFrom;
                query.ArticleTo = job.Input.ArticleTo;
                query.ArticleGroupFrom = job.Input.ArtGroupFrom;
                query.ArticleGroupTo = job.Input.ArtGroupTo;
                query.NameStartsWith = job.Input.Name;
                // IncludeBookings is set to true here, so both booking steps below always run for
                // this job kind, whatever the flag held before.
                job.IncludeBookings = true;

                SearchArticleQuery filters = query.CreateQuery();
                string[] articles = ctrl.GetArticleNumbers(job.Settings as ArticleSettings, filters).ToArray();
                PrmController pc = new PrmController();
                var settings = new List<Prm>();
                settings.Add(pc.Get());

                try
                {
                    List<NormeFenStockModel> qaList = new List<NormeFenStockModel>();
                    try
                    {
                        LogController.Instance.ProgressEventBegin(articles.Count());
                        // Progress moves every tenth article by 10 steps. A list of 25 articles
                        // therefore advances 20 steps in this loop, at articles 10 and 20.
                        int counter = 0;

                        LogController.Instance.ItemDebug(string.Format("Starting foreach article, via apiet {0} ", DateTime.Now));
                        foreach (string artno in articles)
                        {
                            counter++;
                            if (counter % 10 == 0)
                            {
                                LogController.Instance.ProgressEventStep(10);
                                LogController.Instance.ProgressStatusEvent("Artnr: " + artno);
                            }

                            NormeFenStockModel doc = new NormeFenStockModel();
                            doc.Article = ArticleController.GetArticle_FromVismaModel(artno);
                            qaList.Add(doc);
                        }

                        LogController.Instance.ItemDebug(string.Format("Stop foreach article, via apiet :{0} ", DateTime.Now));
                        if (job.IncludeBookings)
                        {
                            LogController.Instance.ProgressStatusEvent("Hämtar bestinfo: ");
                            BookingHelper bb = new BookingHelper();
                            // Load runs once, before the loop, and each Get call afterwards passes
                            // the article number and the available quantity.
                            bb.Load();
                            foreach (var doc in qaList)
                            {
                                // The quantity passed is stock minus reserved. For example, 12 in
                                // stock with 5 reserved passes 7. The result is copied into an
                                // array so the padding step below can index it.
                                doc.BookData = bb.Get(doc.Article.ArticleNumber, (doc.Article.Quantity_in_stock - doc.Article.Quantity_reserved)).ToArray();
                            }
                        }

                        foreach (var doc in qaList)
                        {
                            // GetTDData is called once per article, and its Brand, Colour and
                            // BaseArticleNo are copied straight onto the row. A null result would
                            // throw on these lines and end the whole job through the outer catch.
                            NormeFenData tdd = NormeFenHelper.GetTDData(doc.Article.ArticleNumber);
                            doc.Brand = tdd.Brand;
                            doc.Colour = tdd.Colour;
                            doc.BaseArticleNo = tdd.BaseArticleNo;
                            // Available uses the same stock-minus-reserved figure as the booking
                            // lookup. InStock and Reserved keep the raw values, so the template
                            // can show all three.
                            doc.Available = doc.Article.Quantity_in_stock - doc.Article.Quantity_reserved;
                            doc.InStock = doc.Article.Quantity_in_stock;
                            doc.Reserved = doc.Article.Quantity_reserved;

                            if (job.IncludeBookings)
                            {
                                // After this step every row has at least three BookingInfo
                                // entries. With none, three zero-quantity entries dated today with
                                // the available stock are created. With one or two, the real
                                // entries are kept and blanks are appended that copy the last
                                // entry's date and QtyInStock. For example, one booking with
                                // QtyInStock 4 becomes that booking plus two blanks with
                                // QtyInStock 4. Three or more are left unchanged.
                                if (doc.BookData == null || doc.BookData.Count() == 0)
                                {
                                    doc.BookData = new BookingInfo[]
                                                                    {
                                                                        new BookingInfo { BookingNo = 0, Date = DateTime.Today, Qty = 0, QtyInStock = (decimal)doc.Available },
                                                                        new BookingInfo { BookingNo = 0, Date = DateTime.Today, Qty = 0, QtyInStock = (decimal)doc.Available },
                                                                        new BookingInfo { BookingNo = 0, Date = DateTime.Today, Qty = 0, QtyInStock = (decimal)doc.Available },
                                                                    };
                                }
                                else if (doc.BookData.Count() == 1)
                                {
                                    doc.BookData = new BookingInfo[] 
                                    { 
                                        doc.BookData[0],
                                        new BookingInfo { BookingNo = 0, Date = doc.BookData[0].Date, Qty = 0, QtyInStock = doc.BookData[0].QtyInStock }, 
                                        new BookingInfo { BookingNo = 0, Date = doc.BookData[0].Date, Qty = 0, QtyInStock = doc.BookData[0].QtyInStock }, 
                                    };
                                }
                                else if (doc.BookData.Count() == 2)
                                {
                                    doc.BookData = new BookingInfo[]
                                                                    {
                                                                        doc.BookData[0],
                                                                        doc.BookData[1],
                                                                        new BookingInfo { BookingNo = 0, Date = doc.BookData[1].Date, Qty = 0, QtyInStock = doc.BookData[1].QtyInStock }, 
                                                                    };
                                }
                            }
                        }

                        LogController.Instance.ProgressEventStop();

                        // set priceList, if available
                        LogController.Instance.ProgressStatusEvent("Hämtar priser");
                        // Prices are merged only when the input names a price list. Otherwise
                        // Price stays unset on every row and ReportInfo keeps only the list
                        // identifier from the start of the method.
                        if (!string.IsNullOrWhiteSpace(job.Input.PriceList))
                        {
                            using (PriceListController plc = new PriceListController())
                            {
                                reportInfo.First().PricelistName = plc.Get(job.Input.PriceList).Text;
                                reportInfo.First().Currency = plc.Get(job.Input.PriceList).Currency;
                                IEnumerable<PriceListItemCache> priceList;

                                // The cut-off counts rows. Up to 100 articles, only their distinct
                                // numbers are requested; 101 or more read the whole price list.
                                // Exactly 100 still uses the filtered request.
                                if (qaList.Count() > 100)
                                {
                                    // if more than 100 articles, just get them all - its more efficient
                                    priceList = plc.GetAllArticlesInPriceList(job.Input.PriceList);
                                }
                                else
                                {
                                    // filter first. then scan table.
                                    var articlenos = qaList.Select(x => x.Article.ArticleNumber).Distinct();
                                    priceList = plc.GetAllArticlesInPriceList(job.Input.PriceList, articlenos.ToArray());
                                }

                                // dictionary of Article+pricelist.
                                var prices = priceList.GroupBy(x => x.ArticleNo).Select(y => y.First()).ToDictionary(w => w.ArticleNo.ToUpper());

                                foreach (var s in qaList)
                                {
                                    // And merge the prices
                                    if (prices.ContainsKey(s.Article.ArticleNumber.ToUpper()))
                                    {
                                        var item = prices[s.Article.ArticleNumber.ToUpper()];
                                        s.Price = item.Price;
                                    }
                                }
                            }
                        }
                        LogController.Instance.ProgressEventStop();

                        // Load the images.
                        LogController.Instance.ProgressEventBegin(qaList.Count());
                        LogController.Instance.ProgressStatusEvent("Laddar bilder: ");
                        // Progress moves by 25 on every 25th article, then by 100 once the loop
                        // ends, whatever the count.
                        int sidx = 0;
                        if (qaList.Count > 0)
                        {
                            foreach (var doc in qaList)
                            {
                                sidx++;
                                if (sidx % 25 == 0)
                                {
                                    LogController.Instance.ProgressEventStep(25);
                                }

                                // Only the list of candidate paths is stored on the row. Unlike
                                // the other overloads, no file is opened or resized here.
                                List<string> images = ImageController.GetImageLocationFor(doc.Article, job.Settings, false);
                                doc.ImageFiles = images;
                            }
                        }

                        LogController.Instance.ProgressEventStep(100);
                        LogController.Instance.ProgressStatusEvent("Klar. ");

                        LogController.Instance.NewMessage("Artiklar och bilder hämtade, förbereder utskrift");
                        using (Report frx = new Report())
                        {
                            frx.Clear();
                            frx.UseFileCache = true;
                            string filename = job.Settings.ReportTemplate;
                            try
                            {
                                // Uses the same fallback as the plain article job, including the
                                // default article template, with a missing explicit path treated
                                // as an error.
                                if (string.IsNullOrEmpty(filename))
                                {
                                    // use local template from alias
                                    filename = FilesystemHelper.GetDefaultTemplateFilename(TemplateFilesHelper.TemplateFiles.ArticleTemplate);
                                }
                                else if (!File.Exists(filename))
                                {
                                    LogController.Instance.ItemError("Utskriftsmall kunde inte hittas: " + filename);
                                    throw new Exception("Ingen utskriftsmall vald");
                                }

                                LogController.Instance.NewMessage("Laddar rapport: " + filename);
                                frx.Load(filename);
                            }
                            catch (Exception ex)
                            {
                                LogController.Log.Debug("Failed to start report", ex);
                                if (!Properties.Settings.Default.StartDesigner)
                                {
                                    throw;
                                }
                            }

                            LogController.Instance.NewMessage("Skriver ut rapport");
                            // The row list is registered as an array, together with company
                            // settings and the single ReportInfo item, under the names the
                            // template expects.
                            frx.RegisterData(qaList.ToArray(), "Articles");
                            frx.RegisterData(settings, "CompanySettings");
                            frx.RegisterData(reportInfo, "ReportInfo");
                            ExecuteJob(job, frx);
                        }
                    }
                    finally
                    {
                        // This inner finally disposes the rows even when the report fails. The
                        // outer finally below disposes the single Prm in settings on every path
                        // once the list exists.
                        qaList.ForEach(w => w.Dispose());
                        qaList.Clear();
                    }
                }
                finally
                {
                    settings.First().Dispose();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, as in the plain article overload, so a
                // command-line caller gets no exception from this job kind.
                LogController.Instance.ItemError(ex.Message, ex);
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Runs the given job.
        /// </summary>
        /// <param name="job">
        /// The job.
        /// </param>
        public static void RunJob(OfferCustom1Job job)
        {
            // Builds the offer's rows, loads one image per article row, then regroups article rows
            // under their base article number before printing. Errors are logged and rethrown.
            try
            {
                // sometimes when running from commandline we get Adk-not connected errors.
                Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);

                ArticleController actrl = new ArticleController();
                OfferController octr = new OfferController();
                var articles = new List<Article>();
                PrmController pc = new PrmController();
                var settings = new List<Prm>();
                settings.Add(pc.Get());

                // The offer is disposed when this block ends, after the report, so it stays
                // available to the Document source for the whole report run.
                using (var doc = octr.GetOffer(job.Offerno))
                {
                    doc.LoadRows();

                    var rows = new List<BildDocumentOfferRowCustom1>();

                    foreach (var row in doc.rows)
                    {
                        BildDocumentOfferRowCustom1 textRow = new BildDocumentOfferRowCustom1();
                        textRow.Row = row;

                        // Only article rows with a non-empty article number get an Article and an
                        // image. Other rows keep just the offer row.
                        if (row.IsArticleRow && row.Article_number != string.Empty)
                        {
                            textRow.Article = actrl.GetArticle(row.Article_number);

                            List<string> images = ImageController.GetImageLocationFor(textRow.Article, job.Settings, false);
                            Image defaultimage = null;
                            foreach (string path in images)
                            {
                                try
                                {
                                    if (File.Exists(path))
                                    {
                                        if (Globals.Instance.Settings.DefaultMaxWidth + Globals.Instance.Settings.DefaultMaxHeight == 0)
                                        {
                                            defaultimage = Image.FromFile(path);
                                        }
                                        else
                                        {
                                            defaultimage = ImageController.ResizeImage(path, string.Empty, Globals.Instance.Settings.DefaultMaxWidth, Globals.Instance.Settings.DefaultMaxHeight, true);
                                        }

                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogController.Log.Debug("Misslyckades med : " + path, ex);
                                }
                            }

                            textRow.Image = defaultimage;
                        }

                        rows.Add(textRow);
                    }

                    // Article rows are taken out of rows, leaving only the non-article rows, which
                    // are flagged IsTextRow. The article rows are regrouped below and appended
                    // after them.
                    var articlerows = rows.Where(x => x.Row.IsArticleRow).ToList();
                    articlerows.ToList().ForEach(w => rows.Remove(w));
                    rows.ForEach(w => w.IsTextRow = true);
                    var dic = new Dictionary<string, BildDocumentOfferRowCustom1>();

                    foreach (var row in articlerows.ToArray())
                    {
                        // Rows are grouped by base article number. The first row with a given base
                        // creates a summary row that takes its image, name, short name, price,
                        // discount and discount flag. Every row with that base, the first
                        // included, goes into the summary's SubItems. For example, two rows whose
                        // numbers map to base A give one summary row with two sub-items, priced
                        // from the first.
                        string baseartno = NormeFenHelper.GetBaseArticleNo(row.Article.ArticleNumber);
                        if (dic.ContainsKey(baseartno))
                        {
                            dic[baseartno].SubItems.Add(row);
                        }
                        else
                        {
                            BildDocumentOfferRowCustom1 newrow = new BildDocumentOfferRowCustom1()
                            {
                                Image = row.Image == null ? null : (Image)row.Image.Clone(),
                                Article = null,
                                IsTextRow = false,
                                ArticleNo = baseartno,
                                Name = row.Article.Name,
                                ShortName = row.Article.Short_name,
                                Price = row.Row.Price_each_current_currency,
                                Discount = row.Row.Discount,
                                Amount_discount_flag = row.Row.Amount_discount_flag
                            };

                            dic.Add(baseartno, newrow);
                            dic[baseartno].SubItems.Add(row);
                        }
                    }

                    // Groups are appended in ascending base-number order after all text rows. The
                    // report therefore lists text rows first, wherever they stood in the offer.
                    dic.ToList().OrderBy(w => w.Key).ToList().ForEach(w => rows.Add(w.Value));

                    LogController.Log.Debug("Skapar report");
                    using (Report frx = new Report())
                    {
                        string customerTpl = job.Settings.ReportTemplate;

                        try
                        {
                            if (string.IsNullOrEmpty(customerTpl))
                            {
                                // use local template from alias
                                customerTpl = FilesystemHelper.GetDefaultTemplateFilename(TemplateFilesHelper.TemplateFiles.OfferTemplate);
                            }
                            else if (!File.Exists(customerTpl))
                            {
                                LogController.Instance.ItemError("Utskriftsmall kunde inte hittas: " + customerTpl);
                                throw new Exception("Ingen utskriftsmall vald");
                            }

                            LogController.Log.Debug("Laddar utskriftsmall");
                            frx.Load(customerTpl);
                        }
                        catch (Exception)
                        {
                            // A failed template load is tolerated only when the StartDesigner
                            // setting is on. job.Settings.Design is not consulted here.
                            if (!Properties.Settings.Default.StartDesigner)
                            {
                                throw;
                            }
                        }

                        try
                        {
                            LogController.Log.Debug("Registerar data");
                            // The source names Articles, CompanySettings, Document and
                            // DocumentRows are the ones the offer template binds to. Document is a
                            // one-item array holding the offer itself.
                            frx.RegisterData(articles, "Articles");
                            frx.RegisterData(settings, "CompanySettings");
                            frx.RegisterData(new Offer[] { doc }, "Document");
                            frx.RegisterData(rows, "DocumentRows");
                            ExecuteJob(job, frx);
                        }
                        finally
                        {
                            // The rows, article list and settings are disposed even if the report
                            // throws, before the using block disposes the report and then the
                            // offer.
                            rows.ToList().ForEach(w => w.Dispose());
                            articles.ToList().ForEach(w => w.Dispose());
                            settings.ToList().ForEach(w => w.Dispose());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError(ex.Message, ex);
                throw;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Runs the given job.
        /// </summary>
        /// <param name="job">
        /// The job.
        /// </param>
        public static void RunJob(OfferJob job)
        {
            // Prints an offer with its rows in their original order and no grouping. Text and
            // article rows both reach DocumentRows, each article row with its first loadable
            // image.
            try
            {
                // sometimes when running from commandline we get Adk-not connected errors.
                Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);
                ArticleController actrl = new ArticleController();
                OfferController octr = new OfferController();
                var articles = new List<Article>();
                PrmController pc = new PrmController();
                var settings = new List<Prm>();
                settings.Add(pc.Get());
                // Here the offer is not in a using block; it is disposed in the finally after the
                // report, together with rows, articles and settings.
                var doc = octr.GetOffer(job.Offerno);
                doc.LoadRows();

                var rows = new List<BildDokumentOfferRow>();

                foreach (var row in doc.rows)
                {
                    BildDokumentOfferRow textRow = new BildDokumentOfferRow();
                    textRow.Row = row;

                    if (row.IsArticleRow && row.Article_number != string.Empty)
                    {
                        textRow.Article = actrl.GetArticle(row.Article_number);

                        List<string> images = ImageController.GetImageLocationFor(textRow.Article, job.Settings, false);
                        Image defaultimage = null;
                        foreach (string path in images)
                        {
                            try
                            {
                                if (File.Exists(path))
                                {
                                    if (Globals.Instance.Settings.DefaultMaxWidth + Globals.Instance.Settings.DefaultMaxHeight == 0)
                                    {
                                        defaultimage = Image.FromFile(path);
                                    }
                                    else
                                    {
                                        defaultimage = ImageController.ResizeImage(path, string.Empty, Globals.Instance.Settings.DefaultMaxWidth, Globals.Instance.Settings.DefaultMaxHeight, true);
                                    }

                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                LogController.Log.Debug("Misslyckades med : " + path, ex);
                            }
                        }

                        textRow.Image = defaultimage;
                    }

                    rows.Add(textRow);
                }

                LogController.Log.Debug("Skapar report");
                using (Report offerReport = new Report())
                {
                    string templateCustomer = job.Settings.ReportTemplate;

                    try
                    {
                        if (string.IsNullOrEmpty(templateCustomer))
                        {
                            // use local template from alias
                            templateCustomer = FilesystemHelper.GetDefaultTemplateFilename(TemplateFilesHelper.TemplateFiles.OfferTemplate);
                        }
                        else if (!File.Exists(templateCustomer))
                        {
                            LogController.Instance.ItemError("Utskriftsmall kunde inte hittas: " + templateCustomer);
                            throw new Exception("Ingen utskriftsmall vald");
                        }

                        LogController.Log.Debug("Laddar utskriftsmall");
                        offerReport.Load(templateCustomer);
                    }
                    catch (Exception)
                    {
                        // A failed template load is tolerated only when the StartDesigner setting
                        // is on, so the designer can open on an empty report.
                        if (!Properties.Settings.Default.StartDesigner)
                        {
                            throw;
                        }
                    }

                    try
                    {
                        LogController.Log.Debug("Registerar data");
                        offerReport.RegisterData(articles, "Articles");
                        offerReport.RegisterData(settings, "CompanySettings");
                        offerReport.RegisterData(new Offer[] { doc }, "Document");
                        offerReport.RegisterData(rows, "DocumentRows");
                        ExecuteJob(job, offerReport);
                    }
                    finally
                    {
                        rows.ToList().ForEach(w => w.Dispose());
                        articles.ToList().ForEach(w => w.Dispose());
                        settings.ToList().ForEach(w => w.Dispose());
                        doc.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError(ex.Message, ex);
                throw;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Runs the given job.
        /// </summary>
        /// <param name="job">
        /// The job.
        /// </param>
        public static void RunJob(OrderJob job)
        {
            // Prints an order the same way as the plain offer job: one wrapper per order row, an
            // image for each article row with a number, then the order template.
            try
            {
                // sometimes when running from commandline we get Adk-not connected errors.
                Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);

                ArticleController actrl = new ArticleController();
                OrderController octr = new OrderController();
                var articles = new List<Article>();
                PrmController pc = new PrmController();
                var settings = new List<Prm>();
                settings.Add(pc.Get());
                var doc = octr.GetOrder(job.Ordernr);
                doc.LoadRows();

                var rows = new List<BildDokumentOrderRow>();
                // The try wraps row building as well as the report, so the finally below disposes
                // whatever rows were created even if an image or article lookup throws.
                try
                {
                    foreach (var row in doc.rows)
                    {
                        BildDokumentOrderRow textRow = new BildDokumentOrderRow();
                        textRow.Row = row;

                        if (row.IsArticleRow && row.Article_number != string.Empty)
                        {
                            textRow.Article = actrl.GetArticle(row.Article_number);
                            List<string> images = ImageController.GetImageLocationFor(textRow.Article, job.Settings, false);
                            Image defaultimage = null;
                            foreach (string path in images)
                            {
                                try
                                {
                                    if (File.Exists(path))
                                    {
                                        if (Globals.Instance.Settings.DefaultMaxWidth + Globals.Instance.Settings.DefaultMaxHeight == 0)
                                        {
                                            defaultimage = Image.FromFile(path);
                                        }
                                        else
                                        {
                                            defaultimage = ImageController.ResizeImage(path, string.Empty, Globals.Instance.Settings.DefaultMaxWidth, Globals.Instance.Settings.DefaultMaxHeight, true);
                                        }

                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogController.Log.Debug("Misslyckades med : " + path, ex);
                                }
                            }

                            textRow.Image = defaultimage;
                        }

                        rows.Add(textRow);
                    }

                    using (Report orderReport = new Report())
                    {
                        string templateCustomer = job.Settings.ReportTemplate;

                        try
                        {
                            if (string.IsNullOrEmpty(templateCustomer))
                            {
                                // use local template from alias
                                templateCustomer = FilesystemHelper.GetDefaultTemplateFilename(TemplateFilesHelper.TemplateFiles.OrderTemplate);
                            }
                            else if (!File.Exists(templateCustomer))
                            {
                                LogController.Instance.ItemError("Utskriftsmall kunde inte hittas: " + templateCustomer);
                                throw new Exception("Ingen utskriftsmall vald");
                            }

                            orderReport.Load(templateCustomer);
                        }
                        catch (Exception)
                        {
                            // A failed load is tolerated when either the StartDesigner setting or
                            // the profile's own Design flag is on. Both lead ExecuteJob into the
                            // designer instead of printing.
                            if (!Properties.Settings.Default.StartDesigner && !job.Settings.Design)
                            {
                                throw;
                            }
                        }

                        orderReport.RegisterData(articles, "Articles");
                        orderReport.RegisterData(settings, "CompanySettings");
                        orderReport.RegisterData(new Order[] { doc }, "Document");
                        orderReport.RegisterData(rows, "DocumentRows");
                        // The report is prepared here once its data is registered. ExecuteJob
                        // prepares it again unless it opens the designer.
                        orderReport.Prepare();
                        ExecuteJob(job, orderReport);
                    }
                }
                finally
                {
                    // The Count checks keep First from throwing on an empty list. Only the first
                    // Prm and the first Article are disposed, and the order document last.
                    rows.ToList().ForEach(w => w.Dispose());
                    if (settings.Count > 0)
                    {
                        settings.First().Dispose();
                    }

                    if (articles.Count() > 0)
                    {
                        articles.First().Dispose();
                    }

                    doc.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError(ex.Message, ex);
                throw;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Runs the given job.
        /// </summary>
        /// <param name="job">
        /// The job.
        /// </param>
        public static void RunJob(BookingJob job)
        {
            // Prints a booking document with the same row, image and template steps as the order
            // job, using the booking template as the fallback.
            try
            {
                // sometimes when running from commandline we get Adk-not connected errors.
                Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);

                ArticleController actrl = new ArticleController();
                BookingController booking = new BookingController();
                var articles = new List<Article>();
                PrmController pc = new PrmController();
                var settings = new List<Prm>();
                settings.Add(pc.Get());
                var doc = booking.Get(job.BookingNo);
                doc.LoadRows();

                var rows = new List<BildDokumentBookingRow>();
                try
                {
                    foreach (var row in doc.rows)
                    {
                        BildDokumentBookingRow textRow = new BildDokumentBookingRow();
                        textRow.Row = row;

                        if (row.IsArticleRow && row.Article_number != string.Empty)
                        {
                            textRow.Article = actrl.GetArticle(row.Article_number);
                            List<string> images = ImageController.GetImageLocationFor(textRow.Article, job.Settings, false);
                            Image defaultimage = null;
                            foreach (string path in images)
                            {
                                try
                                {
                                    if (File.Exists(path))
                                    {
                                        if (Globals.Instance.Settings.DefaultMaxWidth + Globals.Instance.Settings.DefaultMaxHeight == 0)
                                        {
                                            defaultimage = Image.FromFile(path);
                                        }
                                        else
                                        {
                                            defaultimage = ImageController.ResizeImage(path, string.Empty, Globals.Instance.Settings.DefaultMaxWidth, Globals.Instance.Settings.DefaultMaxHeight, true);
                                        }

                                        break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogController.Log.Debug("Misslyckades med: " + path, ex);
                                }
                            }

                            textRow.Image = defaultimage;
                        }

                        rows.Add(textRow);
                    }

                    using (Report bookingReport = new Report())
                    {
                        string templateCustomer = job.Settings.ReportTemplate;

                        try
                        {
                            if (string.IsNullOrEmpty(templateCustomer))
                            {
                                // use local template from alias
                                templateCustomer = FilesystemHelper.GetDefaultTemplateFilename(TemplateFilesHelper.TemplateFiles.BookingTemplate);
                            }
                            else if (!File.Exists(templateCustomer))
                            {
                                LogController.Instance.ItemError("Utskriftsmall kunde inte hittas: " + templateCustomer);
                                throw new Exception("Ingen utskriftsmall vald");
                            }

                            bookingReport.Load(templateCustomer);
                        }
                        catch (Exception ex)
                        {
                            // A failed template load is logged, then tolerated only when
                            // StartDesigner is on. The profile's Design flag is not checked here.
                            LogController.Log.Debug("Failed to start reporttool", ex);
                            if (!Properties.Settings.Default.StartDesigner)
                            {
                                throw;
                            }
                        }

                        bookingReport.RegisterData(articles, "Articles");
                        bookingReport.RegisterData(settings, "CompanySettings");
                        // Registration order does not matter here; the sources are looked up by
                        // name, and DocumentRows is registered before Document.
                        bookingReport.RegisterData(rows, "DocumentRows");
                        bookingReport.RegisterData(new Booking[] { doc }, "Document");
                        ExecuteJob(job, bookingReport);
                    }
                }
                finally
                {
                    rows.ToList().ForEach(w => w.Dispose());
                    if (settings.Count > 0)
                    {
                        settings.First().Dispose();
                    }

                    if (articles.Count() > 0)
                    {
                        articles.First().Dispose();
                    }

                    doc.Dispose();
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError(ex.Message, ex);
                throw;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Runs the given job.
        /// </summary>
        /// <param name="job">
        /// The job.
        /// </param>
        public static void RunJob(PriceListJob job)
        {
            // Prints a whole price list. It reads every entry, looks up each article, drops
            // closing or inactive articles when the profile asks, attaches the first loadable
            // image and its path, then prints sorted by article number. Errors are logged to both
            // loggers and rethrown.
            try
            {
                // sometimes when running from commandline we get Adk-not connected errors.
                Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);

                var actrl = new ArticleController();
                var pric = new PriceListController();
                PrmController pc = new PrmController();
                var rows = new List<PriceListItemModel>();
                var settings = new List<Prm>();
                var articles = new List<Article>();
                var pls = job.Settings as PriceListJobSettings;
                try
                {
                    settings.Add(pc.Get());
                    // Entries are sorted by upper-case article number, so the report order does
                    // not depend on letter case.
                    var data = (from num in pric.GetAllArticlesInPriceList(job.PriceList) orderby num.ArticleNo.ToUpper() select num).ToArray();

                    // Keeps the first entry for each exact ArticleNo and keys it by the upper-case
                    // number. Two entries differing only in case would collide here and throw on
                    // the duplicate key.
                    var entriesDict = data.GroupBy(x => x.ArticleNo).Select(y => y.First()).ToDictionary(w => w.ArticleNo.ToUpper());
                    // Each distinct upper-case number is handled once, and entriesDict is indexed
                    // with that same upper-case form, so the lookup below finds the entry.
                    foreach (string artno in (from x in data select x.ArticleNo.ToUpper()).Distinct().ToArray())
                    {
                        try
                        {
                            // A failure for one article, including a failed lookup, is logged by
                            // the catch below. That article is left out and the loop continues
                            // with the next number.
                            Article art = actrl.GetArticle(artno);
                            // Closing and inactive articles are skipped only when the matching
                            // mode is CheckValue. A skipped article is disposed at once because it
                            // joins neither list.
                            if (pls.ClosingArticleMode == ArticleFlagMode.CheckValue && art.Closing_flag)
                            {
                                art.Dispose();
                                continue;
                            }

                            if (pls.InactiveArticlesMode == ArticleFlagMode.CheckValue && art.Inactive)
                            {
                                art.Dispose();
                                continue;
                            }

                            articles.Add(art);

                            PriceListItemModel textRow = new PriceListItemModel();
                            textRow.Article = art;
                            textRow.PriceItem = entriesDict[artno];
                            rows.Add(textRow);
                        }
                        catch (Exception ex)
                        {
                            LogController.Log.Debug("Misslyckades", ex);
                        }
                    }

                    var grouprows = new List<PriceListItemModel>();
                    try
                    {
                        grouprows.AddRange(rows);
                        // Images are loaded in upper-case article order. The private
                        // GetDefaultImage returns the file path along with the image, so each row
                        // can carry both.
                        foreach (var row in (from w in grouprows orderby w.Article.ArticleNumber.ToUpper() select w))
                        {
                            var image = GetDefaultImage(ImageController.GetImageLocationFor(row.Article, job.Settings, false));
                            // A row with no loadable image gets a null image and an empty path
                            // rather than a null path, so the template always receives a string.
                            if (image != null)
                            {
                                row.Image = image.Image;
                                row.ImagePath = image.Filename;
                            }
                            else
                            {
                                row.Image = null;
                                row.ImagePath = string.Empty;
                            }
                        }

                        using (Report report = new Report())
                        {
                            string templateCustomer = job.Settings.ReportTemplate;

                            try
                            {
                                if (string.IsNullOrEmpty(templateCustomer))
                                {
                                    // use local template from alias
                                    templateCustomer = FilesystemHelper.GetDefaultTemplateFilename(TemplateFilesHelper.TemplateFiles.ArticleTemplate);
                                }
                                else if (!File.Exists(templateCustomer))
                                {
                                    LogController.Instance.ItemError("Utskriftsmall kunde inte hittas: " + templateCustomer);
                                    throw new Exception("Ingen utskriftsmall vald");
                                }

                                report.Load(templateCustomer);
                            }
                            catch (Exception ex)
                            {
                                LogController.Log.Debug("Failed", ex);
                                // As in the order job, either StartDesigner or the profile's
                                // Design flag lets a failed load continue to the designer.
                                if (!Properties.Settings.Default.StartDesigner && !job.Settings.Design)
                                {
                                    throw;
                                }
                            }

                            report.RegisterData(grouprows.ToArray(), "Articles");
                            report.RegisterData(settings, "CompanySettings");
                            report.Prepare();
                            ExecuteJob(job, report);
                        }
                    }
                    finally
                    {
                        // Rows are disposed in the inner finally. The outer finally then disposes
                        // the settings and every Article kept in articles.
                        foreach (var rel in grouprows)
                        {
                            rel.Dispose();
                        }
                    }
                }
                finally
                {
                    foreach (var rel in settings)
                    {
                        rel.Dispose();
                    }

                    foreach (var art in articles)
                    {
                        art.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are written both to this class's log4net logger and to the application
                // log before being rethrown.
                logger.Error("Utskrift misslyckades ", ex);
                LogController.Instance.ItemError(ex.Message, ex);
                throw;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Returns a cached PNG for the article when one already exists in the image cache folder;
        /// for example, article number 1001 is looked up as 1001.png there. Otherwise candidates
        /// are tried in order like the job overloads. Only a resized image is written to the cache,
        /// so with both size limits at 0 nothing is cached and the original file is loaded on every
        /// call.
        /// </summary>
        public static Image GetDefaultImage(List<string> images, string articleno)
        {
            Image image = null;
            string cacheLocation = FilesystemHelper.GetApplicationFolder(Defs.ApplicationFolders.ImageCache);
            string imageLocation = Path.Combine(cacheLocation, articleno + ".png");
            if (File.Exists(imageLocation))
            {
                // Image.FromFile keeps the file open until the returned image is disposed, so the
                // caller owns the result and must dispose it.
                return Image.FromFile(imageLocation);
            }

            if (images != null)
            {
                foreach (string path in images)
                {
                    try
                    {
                        if (File.Exists(path))
                        {
                            if (Globals.Instance.Settings.DefaultMaxWidth + Globals.Instance.Settings.DefaultMaxHeight == 0)
                            {
                                image = Image.FromFile(path);
                            }
                            else
                            {
                                image = ImageController.ResizeImage(path, string.Empty, Globals.Instance.Settings.DefaultMaxWidth, Globals.Instance.Settings.DefaultMaxHeight, true);
                                // The resized image is saved under the article's cache name. If
                                // Save throws, the break is skipped and later candidates are still
                                // tried.
                                image.Save(imageLocation, System.Drawing.Imaging.ImageFormat.Png);
                            }

                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogController.Log.Debug("Misslyckades med : " + path, ex);
                    }
                }
            }

            return image;
        }

        /// <summary>
        /// Applies the same first-existing-file rule as the public overload, but with no cache. It
        /// returns the chosen path together with the image, or null when the list is null or no
        /// candidate loads.
        /// </summary>
        private static ImagePath GetDefaultImage(List<string> images)
        {
            ImagePath path = null;
            Image image = null;

            if (images == null)
            {
                logger.Warn("No images");
                return path;
            }

            foreach (string imgpath in images)
            {
                try
                {
                    logger.Debug("searching for " + imgpath);
                    if (File.Exists(imgpath))
                    {
                        if (Globals.Instance.Settings.DefaultMaxWidth + Globals.Instance.Settings.DefaultMaxHeight == 0)
                        {
                            image = Image.FromFile(imgpath);
                            path = new ImagePath();
                            path.Filename = imgpath;
                            path.Image = image;
                        }
                        else
                        {
                            image = ImageController.ResizeImage(imgpath, string.Empty, Globals.Instance.Settings.DefaultMaxWidth, Globals.Instance.Settings.DefaultMaxHeight, true);
                            path = new ImagePath();
                            path.Filename = imgpath;
                            path.Image = image;
                        }

                        break;
                    }
                }
                catch (Exception ex)
                {
                    LogController.Log.Debug("Misslyckades med : " + imgpath, ex);
                }
            }

            return path;
        }

        /// <summary>
        /// Pairs a loaded image with the file it came from, as returned by the private
        /// GetDefaultImage for price list rows.
        /// </summary>
        public class ImagePath
        {
            public string Filename { get; set; }

            public Image Image { get; set; }
        }

        /// <summary>
        /// Executes job
        /// </summary>
        /// <param name="job">
        /// The job.
        /// </param>
        /// <param name="frx">
        /// The frx.
        /// </param>
        private static void ExecuteJob(Job job, Report frx)
        {
            // Processes pending window messages first, so progress text logged during loading can
            // be drawn before the long prepare and print steps.
            Application.DoEvents();

            // Design mode replaces all output. When the profile's Design flag or the StartDesigner
            // setting is on, the designer opens modally, and the method returns without preview,
            // print, PDF or e-mail. A designer failure is only logged.
            if (job.Settings.Design || Properties.Settings.Default.StartDesigner)
            {
                LogController.Instance.NewMessage("Startar designer ...");
                try
                {
                    frx.Design(true);
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Design misslyckades: " + ex.Message);
                }

                return;
            }

            LogController.Instance.NewMessage("Förbereder utskrift");
            // Preparing once serves every output below. Preview, print, PDF and e-mail each check
            // their own flag, so a profile can ask for any combination.
            frx.Prepare();
            LogController.Instance.NewMessage("Förberedelse kvar");
            if (job.Settings.Preview)
            {
                // The prepared report is shown modally with the main form as owner before any
                // printing starts.
                frx.ShowPrepared(true, MainForm.Instance);
            }

            if (job.Settings.Print)
            {
                LogController.Instance.NewMessage("Skriver ut ...");
                try
                {
                    // An empty printer name leaves the report's own printer setting unchanged.
                    if (!string.IsNullOrEmpty(job.Settings.PrinterName))
                    {
                        // set the printer as the job states
                        frx.PrintSettings.Printer = job.Settings.PrinterName;
                    }

                    // The print dialog is hidden when the GUI is disabled or the job came from the
                    // command line. The non-short-circuit | evaluates both operands, which gives
                    // the same result as || for these two bools.
                    if (DisableGui | job.CommandLineJob)
                    {
                        LogController.Instance.NewMessage("Döljer uskriftsdialog");
                        frx.PrintSettings.ShowDialog = false;
                    }

                    LogController.Instance.NewMessage("Skriver ut. Stannar applikationen här kan det vara för att utskriftsrutan inte får fokus.");
                    SystemSounds.Beep.Play();
                    // Print errors are caught and logged, so a failed print does not stop the PDF
                    // and e-mail steps below.
                    frx.PrintPrepared();
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Print misslyckades: " + ex.Message, ex);
                }
            }

            if (job.Settings.Pdf)
            {
                LogController.Instance.NewMessage("Exporterar PDF");
                try
                {
                    PDFExport pdfExport = new PDFExport();
                    pdfExport.EmbeddingFonts = job.Settings.EmbeddedFonts;
                    pdfExport.Compressed = job.Settings.Compressed;
                    // The computed PDF name is written back into the job's settings before use, so
                    // it stays on the job after this call.
                    job.Settings.PdfFilename = job.GetPDFFilename();
                    var filePath = System.IO.Path.GetDirectoryName(job.Settings.PdfFilename);
                    var filename = job.Settings.PdfFilename;
                    // A bare file name with no directory is placed in the application's Pdf
                    // folder. For example, offer.pdf becomes that folder combined with offer.pdf,
                    // while a name that already has a directory keeps it.
                    if (String.IsNullOrEmpty(filePath))
                    {
                        filePath = FilesystemHelper.GetApplicationFolder(Defs.ApplicationFolders.Pdf);
                        filename = Path.Combine(filePath, job.Settings.PdfFilename);
                    }

                    filePath = System.IO.Path.GetDirectoryName(filename);
                    // The target directory is created when missing, so exporting to a new folder
                    // does not fail.
                    if (!System.IO.Directory.Exists(filePath))
                    {
                        System.IO.Directory.CreateDirectory(filePath);
                    }

                    frx.Export(pdfExport, filename);
                    LogController.Instance.NewMessage(string.Format("Exporterade: {0}", filename));
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Pdf misslyckades: " + ex.Message, ex);
                }
            }

            // The e-mail always attaches a PDF built by this separate export with default options.
            // The EmbeddedFonts and Compressed settings used for the file export above are not
            // applied to it.
            PDFExport pdf = new PDFExport();
            EmailExport email = new EmailExport();
            if (job.Settings.Email)
            {
                LogController.Instance.NewMessage("Skickar e-post");
                // A command-line job with no recipient stops here. From the GUI, an empty
                // recipient instead opens the export dialog below, and the mail is sent only if
                // the user confirms with OK.
                if (job.CommandLineJob && string.IsNullOrEmpty(job.Settings.EmailRecipient))
                {
                    LogController.Instance.NewMessage("Kan inte skicka e-post, ingen mottagare angiven");
                    return;
                }

                try
                {
                    // Sender account, credentials, host and SSL all come from the global settings,
                    // while the recipient comes from the job's profile.
                    email.Account.Address = Globals.Instance.Settings.EmailSenderEmail;
                    email.Account.UserName = Globals.Instance.Settings.EmailUsername;
                    email.Account.Password = Globals.Instance.Settings.EmailPassword;
                    email.Account.Host = Globals.Instance.Settings.EmailHostname;
                    email.Account.Name = Globals.Instance.Settings.EmailSenderName;
                    email.Account.EnableSSL = Globals.Instance.Settings.EmailUseSSL;
                    email.Address = job.Settings.EmailRecipient;
                    email.Subject = "Bifogar dokument";
                    email.MessageBody = "Hej. Bifogar ett dokument till er.";
                    email.Export = pdf;
                    if (string.IsNullOrEmpty(job.Settings.EmailRecipient))
                    {
                        // let the user choose, then send
                        if (email.ShowDialog() == DialogResult.OK)
                            email.SendEmail(frx);
                    }
                    else
                    {
                        email.SendEmail(frx);
                    }
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Epost misslyckades: " + ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Loads only price lists, and only when the request asks for them. A failure leaves
        /// PriceLists null instead of throwing, so callers must handle null as well as an empty
        /// result.
        /// </summary>
        internal static DataLoaderResult LoadData(DataLoaderRequest request)
        {
            var res = new DataLoaderResult();

            Globals.CheckAndConnectAdk(Globals.Instance.Settings.CompanyPath);

            if (request.LoadPriceList)
            {
                using (var pc = new PriceListController())
                {
                    try
                    {
                        res.PriceLists = pc.GetAllPriceLists();
                    }
                    catch (Exception ex)
                    {
                        LogController.Log.Debug("Misslyckades att hämta prislistor", ex);
                        res.PriceLists = null;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Returns a path instead of an image. It gives the cached PNG if present, the original
        /// file when both size limits are 0, or a freshly resized PNG written to the cache. It
        /// returns an empty string when the list is null, nothing exists or every candidate fails.
        /// </summary>
        internal static string GetDefaultImageLocation(List<string> images, string articleno)
        {
            string cacheLocation = FilesystemHelper.GetApplicationFolder(Defs.ApplicationFolders.ImageCache);
            string imageLocation = Path.Combine(cacheLocation, articleno + ".png");
            if (File.Exists(imageLocation))
            {
                return imageLocation;
            }

            if (images == null)
            {
                return string.Empty;
            }

            foreach (string path in images)
            {
                try
                {
                    if (File.Exists(path))
                    {
                        if (Globals.Instance.Settings.DefaultMaxWidth + Globals.Instance.Settings.DefaultMaxHeight == 0)
                        {
                            return path;
                        }
                        else
                        {
                            // The resized image is disposed right after saving, so only the cached
                            // file remains, and its path is returned.
                            using (Image resized = ImageController.ResizeImage(path, string.Empty, Globals.Instance.Settings.DefaultMaxWidth, Globals.Instance.Settings.DefaultMaxHeight, true))
                            {
                                {
                                    resized.Save(imageLocation, System.Drawing.Imaging.ImageFormat.Png);
                                }
                            }

                            return imageLocation;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogController.Log.Debug("Misslyckades med : " + path, ex);
                }
            }

            return string.Empty;
        }
    }
}
