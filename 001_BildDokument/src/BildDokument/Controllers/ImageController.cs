/*
 * Produces image files and image paths for articles. ResizeImage scales a picture file to fit
 * given bounds and returns the result. The GetImageLocationFor overloads return an ordered list of
 * candidate image paths for an article, following the order of the image priority setting. Each
 * priority entry either adds a path taken from the article itself or names a folder. For a folder,
 * GetFileCandidatesFromFolder forms one path per configured image extension from the article field
 * that the profile selects. The paths are not checked for existence.
 */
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
            // This using block disposes only the source image; the returned Bitmap is a separate
            // object that the caller must dispose.
            using (var orgImage = Image.FromFile(originalFile))
            {
                // Two half-turns leave the picture as it was, but the rotation makes GDI+ drop any
                // thumbnail embedded in the file, which GetThumbnailImage would otherwise be free
                // to scale from.
                orgImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                orgImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                if (onlyResizeIfWider)
                {
                    // When the image already fits the width, the target width becomes its own
                    // width so it is not enlarged; the height check below can still shrink it.
                    if (orgImage.Width <= maxWidth)
                    {
                        maxWidth = orgImage.Width;
                    }
                }

                var newWidth = maxWidth;

                // Height follows the aspect ratio with integer division, so a 1000x500 image
                // fitted to a width of 400 gets a height of 500*400/1000 = 200.
                int newHeight = (orgImage.Height * newWidth) / orgImage.Width;

                // For a 500x1000 image in a 400x300 box, the first pass gives a height of 800, so
                // the width becomes 500*300/1000 = 150 and the height 300.
                if (newHeight > maxHeight)
                {
                    // Resize with height instead
                    newWidth = (orgImage.Width * maxHeight) / orgImage.Height;
                    newHeight = maxHeight;
                }

                var newImage = (Bitmap)orgImage.GetThumbnailImage(newWidth, newHeight, null, System.IntPtr.Zero);

                // A resolution setting of 0 counts as unset and falls back to 96 DPI;
                // SetResolution changes only the stored DPI, not the pixel size.
                var resize = Settings.Default.ResizeResolution == 0 ? 96 : Settings.Default.ResizeResolution;

                newImage.SetResolution(resize, resize);

                return newImage;
            }
        }


        /// <summary>
        /// The list can hold several paths per priority entry, with earlier entries first, and can
        /// be empty.
        /// </summary>
        public static List<string> GetImageLocationFor(Article article, BildDokument.DataTypes.Profile profile, bool useShortName = false)
        {
            var result = new List<string>();
            var imageFolderPath = Path.Combine(Globals.Instance.Settings.CompanyPath, "bilder");

            foreach (var fp in Globals.Instance.Settings.ImagePriority)
            {
                // The priority list is read only up to its first entry that is not in use; entries
                // after it are ignored even if they are marked in use.
                if (fp.InUse == false)
                {
                    break;
                }

                var folder = string.Empty;

                switch (fp.Type)
                {
                    case DataTypes.FolderItemType.VismaArtnrDocument:
                        // Visma artnr bild
                        var p = imageFolderPath;

                        // Path.Combine throws on a null image path or on invalid characters, and
                        // then this source adds nothing.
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
                        // The document path is used only when its extension appears in the
                        // ImageFormats setting, in the form Path.GetExtension returns it, dot
                        // included.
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

                // Only the two folder sources set folder, so an empty default folder or profile
                // path skips this entry.
                if (string.IsNullOrEmpty(folder) == false)
                {
                    // The profile decides which article field names the file; for example, article
                    // number 1001 gives 1001 followed by each extension.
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

        /// <summary>
        /// Takes the same steps as the Article overload and reads the same fields from the plain
        /// ArticleModel copy, so it works after the register record is disposed.
        /// </summary>
        public static List<string> GetImageLocationFor(Models.ArticleModel article, BildDokument.DataTypes.Profile profile, bool useShortName = false)
        {
            var result = new List<string>();
            var imageFolderPath = Path.Combine(Globals.Instance.Settings.CompanyPath, "bilder");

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
                        var p = imageFolderPath;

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


        /// <summary>
        /// Appends each format to the folder path joined with header. Folder C:\img, header "1001"
        /// and formats ".jpg" and ".png" give C:\img\1001.jpg and C:\img\1001.png, so the formats
        /// carry their own dot.
        /// </summary>
        private static void GetFileCandidatesFromFolder(string header, List<string> files, string path)
        {
            try
            {
                // Path.Combine throws on a null header, for example for an article without a short
                // name, and the catch below then leaves files unchanged.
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
