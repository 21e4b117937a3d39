using BildDokument.Dialogs;
using BildDokument.Properties;
using BELNOLIO.Adk.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace BildDokument.Controllers
{
    public class ImageController
    {
        public static Image ResizeImage(String originalFile, string newFile, int maxWidth, int maxHeight, bool onlyResizeIfWider)
        {
            using (var var_orgImage = Image.FromFile(originalFile))
            {
                var_orgImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                var_orgImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                if (onlyResizeIfWider)
                {
                    if (var_orgImage.Width <= maxWidth)
                    {
                        maxWidth = var_orgImage.Width;
                    }
                }

                var var_newWidth = maxWidth;

                int var_newHeight = (var_orgImage.Height * var_newWidth) / var_orgImage.Width;

                if (var_newHeight > maxHeight)
                {
                    // Resize with height instead
                    var_newWidth = (var_orgImage.Width * maxHeight) / var_orgImage.Height;
                    var_newHeight = maxHeight;
                }

                var var_newImage = (Bitmap)var_orgImage.GetThumbnailImage(var_newWidth, var_newHeight, null, System.IntPtr.Zero);

                var resize = Settings.Default.ResizeResolution == 0 ? 96 : Settings.Default.ResizeResolution;

                var_newImage.SetResolution(resize, resize);

                return var_newImage;
            }
        }


        public static List<string> GetImageLocationFor(Article article, BildDokument.DataTypes.Profile profile, bool useShortName = false)
        {
            var result = new List<string>();
            var magzPath = Path.Combine(Globals.Instance.Settings.CompanyPath, "bilder");

            foreach (var fp in Globals.Instance.Settings.ImagePriority)
            {
                if (fp.InUse == false)
                {
                    break;
                }

                var folder = string.Empty;

                switch (fp.Type)
                {
                    case DataTypes.FolderItemType.VismaArtnrDocument:
                        // Visma artnr bild
                        var p = magzPath;

                        try
                        {
                            p = Path.Combine(p, article.Image_path);
                            result.Add(p);
                        }
                        catch
                        {
                            // do nothing;
                        }
                        break;
                    case DataTypes.FolderItemType.DefaultImageFolder:
                        // default bild katalog
                        folder = Globals.Instance.Settings.DefaultImageFolder;
                        break;
                    case DataTypes.FolderItemType.ProfileImageFolder:
                        folder = profile.ImagePath;
                        break;
                    case DataTypes.FolderItemType.VismaArticleDocument:
                        if (string.IsNullOrEmpty(article.Document_path) == false)
                        {
                            try
                            {
                                var ext = Path.GetExtension(article.Document_path);

                                if (Settings.Default.ImageFormats.Contains(ext))
                                {
                                    result.Add(article.Document_path);
                                }
                            }
                            catch
                            {
                                // do nothing;
                            }
                        }
                        break;
                }

                if (string.IsNullOrEmpty(folder) == false)
                {
                    switch (profile.ImageField)
                    {
                        case ImageFields.ArticleNo:
                            GetFileCandidatesFromFolder(article.Number, result, folder);
                            break;
                        case ImageFields.Name:
                            GetFileCandidatesFromFolder(article.Name, result, folder);
                            break;
                        case ImageFields.Shortname:
                            GetFileCandidatesFromFolder(article.Short_name, result, folder);
                            break;
                    }
                }
            }

            return result;
        }

        public static List<string> GetImageLocationFor(Models.ArticleModel article, BildDokument.DataTypes.Profile profile, bool useShortName = false)
        {
            var result = new List<string>();
            var magzPath = Path.Combine(Globals.Instance.Settings.CompanyPath, "bilder");

            foreach (var fp in Globals.Instance.Settings.ImagePriority)
            {
                if (fp.InUse == false)
                {
                    break;
                }

                var folder = string.Empty;

                switch (fp.Type)
                {
                    case DataTypes.FolderItemType.VismaArtnrDocument:
                        // Visma artnr bild
                        var p = magzPath;

                        try
                        {
                            p = Path.Combine(p, article.Image_path);
                            result.Add(p);
                        }
                        catch
                        {
                            // do nothing;
                        }
                        break;
                    case DataTypes.FolderItemType.DefaultImageFolder:
                        // default bild katalog
                        folder = Globals.Instance.Settings.DefaultImageFolder;
                        break;
                    case DataTypes.FolderItemType.ProfileImageFolder:
                        folder = profile.ImagePath;
                        break;
                    case DataTypes.FolderItemType.VismaArticleDocument:
                        if (string.IsNullOrEmpty(article.Document_path) == false)
                        {
                            try
                            {
                                var ext = Path.GetExtension(article.Document_path);

                                if (Settings.Default.ImageFormats.Contains(ext))
                                {
                                    result.Add(article.Document_path);
                                }
                            }
                            catch
                            {
                                // do nothing;
                            }
                        }
                        break;
                }

                if (string.IsNullOrEmpty(folder) == false)
                {
                    switch (profile.ImageField)
                    {
                        case ImageFields.ArticleNo:
                            GetFileCandidatesFromFolder(article.Number, result, folder);
                            break;
                        case ImageFields.Name:
                            GetFileCandidatesFromFolder(article.Name, result, folder);
                            break;
                        case ImageFields.Shortname:
                            GetFileCandidatesFromFolder(article.Short_name, result, folder);
                            break;
                    }
                }
            }

            return result;
        }


        private static void GetFileCandidatesFromFolder(string header, List<string> files, string path)
        {
            try
            {
                var queryArticleNo = Path.Combine(path, header);

                foreach (var format in Settings.Default.ImageFormats)
                {
                    files.Add(queryArticleNo + format);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
